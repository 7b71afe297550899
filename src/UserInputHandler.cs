using UnityEngine;

public class UserInputHandler : MonoBehaviour
{

	/// <summary>
	/// Subscribers get the lifting touch, so they can read its position.
	/// </summary>
	public delegate void TapAction(Touch t);
	public static event TapAction OnTap;

	// how much finger movement to "forgive" in tap (prevent swipes being recognised as taps)
	public float tapMaxMovement = 50;

	// how much your finger has moved since first touching the screen
	Vector2 movement;

	// if this is true, the next finger-up will not be a tap
	bool tapGestureFailed;

	void Start()
	{
	}

	void Update()
	{
		// user is using touch-screen if true
		if (Input.touchCount > 0)
		{
			// Only the first finger is tracked; further fingers are ignored.
			Touch touch = Input.touches[0];

			// record initial finger position
			if (touch.phase == TouchPhase.Began)
			{
				// Movement restarts per touch, but tapGestureFailed is cleared only at lift.
				movement = Vector2.zero; // reset movement to zero
			}
			// move finger - might be a tap, or not... wait for finger up
			else if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
			{
				// Summed deltas measure the path walked, so a finger that wanders and returns can
				// still fail.
				movement += touch.deltaPosition; // add finger movement to movement (ignore z: inaccurate)

				// If the finger moved too far - the gesture will fail
				if (movement.magnitude > tapMaxMovement) 
				{ 
					tapGestureFailed = true; 
				}
			}
			// Finger lifted - send OnTap if the gesture was not ruined
			else
			{
				// Lift and cancel phases both land here; only a lift fires OnTap.
				if (touch.phase == TouchPhase.Ended && !tapGestureFailed && OnTap != null) OnTap(touch);

				// Reset on every lift, so one failed swipe never blocks later taps.
				tapGestureFailed = false;
			}
		}

	}
}
