using UnityEngine;

/// <summary>
/// Per-frame hook with no touch handling of its own.
/// </summary>
public class SoundTouchManager : MonoBehaviour 
{
	// Use this for initialization

	void Start () 
	{

	}
	// Update is called once per frame
	void Update ()
	{




	}


}
