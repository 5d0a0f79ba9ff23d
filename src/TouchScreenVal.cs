using UnityEngine;

// Reads the touches inside one screen area, in touch coordinates (pixels from the bottom-left).
public class TouchScreenVal {

	Rect area;

	public TouchScreenVal (Rect area) {
		this.area = area;
	}

	// True in the frame a touch begins inside the area.
	public bool OnTouchPress () {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began && area.Contains(touch.position)) return true;
		}
		return false;
	}

	// The frame's movement of a touch moving inside the area, zero when there is none.
	public Vector2 OnDragDirection (bool normalize) {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Moved && area.Contains(touch.position)) return normalize ? touch.deltaPosition.normalized : touch.deltaPosition;
		}
		return Vector2.zero;
	}

	// From the area's centre to a touch inside it, zero when there is none.
	public Vector2 OnTouchDirection (bool normalize) {
		foreach (Touch touch in Input.touches) {
			Vector2 direction = touch.position - area.center;
			if (area.Contains(touch.position)) return normalize ? direction.normalized : direction;
		}
		return Vector2.zero;
	}
}
