using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class SoundTextSetter : MonoBehaviour {
	// Use this for initialization
	void Start()
	{

		// Index zero assumes the Button has at least one persistent onClick listener set in the
		// inspector.
		Debug.Log(GetComponent<Button>().onClick.GetPersistentTarget(0));
		Debug.Log(GetComponent<Button>().onClick.GetPersistentMethodName(0));
	}
	// Update is called once per frame
	void Update () {
		
	}
}
