using UnityEngine;

public class MouseButton2 : MonoBehaviour {
	/// <summary>
	/// Public with no parameters, so it can be wired to a UI event in the inspector.
	/// </summary>
	public void doThis()
	{
		Debug.Log("The mouse is pressed down on:" + this.name);
	}
	/// <summary>
	/// Unity calls this when the mouse is pressed over this object's collider; no collider, no
	/// call.
	/// </summary>
	public void OnMouseDown()
	{
		Debug.Log("The Mouse is Down on " + this.name);
	}
	public void OnMouseUp()
	{
		Debug.Log("The Mouse is up" + this.name);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
