using UnityEngine;

public class AudioManager : MonoBehaviour{

	AudioSource audio;
	// Use this for initialization
	public void Start () {

		// Start must run before play, or audio is still null.
		audio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Toggles music: stops if playing, otherwise starts from the beginning of the clip.
	/// </summary>
	public void play()
	{
		if (audio.isPlaying)
		{
			Debug.Log("isplaying = true");
			audio.Stop();
		}
		else
		{
			audio.Play();
			Debug.Log("isplaying = False");
		}
	}
}
