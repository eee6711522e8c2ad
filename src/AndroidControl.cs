using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Only the first touch is read; multi-touch is turned off in Start, so index 0 is the one finger
/// in play.
/// </summary>
public class AndroidControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Input.multiTouchEnabled = false;
	}

	// Update is called once per frame
	void Update()
	{
		//detect the number of touches
		if(Input.touchCount > 0)
		{
			//save began touch 2d point
			Touch touch = Input.GetTouch(0);
			// A zero direction makes the ray hit only a collider lying under the touch point
			// itself.
			RaycastHit2D hit = Physics2D.Raycast(touch.position, Vector2.zero);
			GameObject mobile = hit.transform != null ? hit.transform.gameObject : null;

			//check if the touch has began
			if (touch.phase == TouchPhase.Began) {
			}

			//check if fingers are moving on the screen
			if (touch.phase == TouchPhase.Moved) {
				
			}

			//check if the finger was removed from the screen
			if (touch.phase == TouchPhase.Ended) {
			}

			//check if the finger was removed from the screen
			if (touch.phase == TouchPhase.Ended) {
			}
		}

	}
}
