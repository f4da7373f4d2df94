using UnityEngine;

/// <summary>
/// Watches the pointer's press and release. A release that ends a mostly horizontal drag of at
/// least a tenth of the screen's width is given once by getSwipeDirection; otherwise it gives None.
/// </summary>
public class SwipeControls : MonoBehaviour {
	public enum SwipeDirection {
		None,
		Left,
		Right
	}

	Vector3 pressPosition;
	SwipeDirection swipe = SwipeDirection.None;

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			pressPosition = Input.mousePosition;
		}
		if(Input.GetMouseButtonUp(0)){
			float dx = Input.mousePosition.x - pressPosition.x;
			float dy = Input.mousePosition.y - pressPosition.y;
			if(Mathf.Abs(dx) >= Screen.width * 0.1f && Mathf.Abs(dx) > Mathf.Abs(dy)){
				swipe = dx > 0 ? SwipeDirection.Right : SwipeDirection.Left;
			}
		}
	}

	public SwipeDirection getSwipeDirection () {
		SwipeDirection direction = swipe;
		swipe = SwipeDirection.None;
		return direction;
	}
}
