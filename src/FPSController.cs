using UnityEngine;

public class FPSController : MonoBehaviour {

	public float sensitivity = 2f;
	public float jump_speed = 8f;
	public float gravity = 20f;
	Transform view;
	float ground;
	float vertical_speed;
	bool grounded = true;

	void Start () {
		view = transform.FindChild("FPSCamera");
		ground = transform.position.y;
	}

	// x turns the player left and right, y the view up and down.
	public void Aim (Vector2 direction) {
		transform.Rotate(0, direction.x * sensitivity, 0);
		view.Rotate(-direction.y * sensitivity, 0, 0);
	}

	// A press on the ground starts a jump; gravity brings the player back down in Update.
	public void Jump (bool pressed) {
		if (pressed && grounded) {
			vertical_speed = jump_speed;
			grounded = false;
		}
	}

	void Update () {
		if (grounded) return;
		Vector3 position = transform.position;
		vertical_speed -= gravity * Time.deltaTime;
		position.y += vertical_speed * Time.deltaTime;
		if (position.y <= ground) {
			position.y = ground;
			grounded = true;
		}
		transform.position = position;
	}
}
