/*
 * Swaps the clip on the scene object tagged AudioSource and keeps the replaced clip's name, which
 * test1 later writes into a Text component, so ChangeSound must run before test1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class ChangeAudioClip : MonoBehaviour 
{
	private string oldClipName;

	private void onLoad()
	{

	}


	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void ChangeSound(AudioClip audioclipChange)
	{



		GameObject oldbackgroundSound = GameObject.FindGameObjectWithTag ("AudioSource");
		AudioSource audiosource =	   oldbackgroundSound.GetComponent<AudioSource>();


		AudioClip clip = audiosource.clip;
		Debug.Log (clip.name);
		// Saved before the new clip is assigned, while the source still holds the old one.
		this.oldClipName = clip.name;
		audiosource.clip = audioclipChange;
	}


	public void test1 (GameObject gameobject)
	{

		string default_text = gameobject.GetComponent<Text>().text;
		// Until ChangeSound has run, oldClipName is still null.
		gameobject.GetComponent<Text> ().text = oldClipName;
		Debug.Log (default_text);



	}




}
