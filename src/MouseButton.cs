/*
 * Holds one empty private handler, so the component adds no behavior.
 */
using UnityEngine;

public class MouseButton : MonoBehaviour {

	private void OnMousedown()
	{
		
	}
}
