using UnityEngine;

public class GunHanddle : MonoBehaviour {

	public GameObject bullet;
	public float bullet_speed = 80f;
	public float range = 200f;
	public float zoom_view = 30f;
	Transform aim;
	Camera view;
	float normal_view;

	void Start () {
		aim = transform.FindChild("FPSCamera");
		view = aim.GetComponent<Camera>();
		normal_view = view.fieldOfView;
		gui_script.ShowZoomSlider = false;
	}

	// The nearest creature along the aim within range takes the hit, then the bullet flies along it.
	public void Shoot () {
		RaycastHit hit;
		if (Physics.Raycast(aim.position, aim.forward, out hit, range)) {
			Dino dino = hit.transform.GetComponent<Dino>();
			if (dino != null && !dino.is_dead) {
				dino.hits++;
				if (dino.hits >= dino.bullets_hit) {
					dino.is_dead = true;
					dino.dead();
				}
			}
		}
		GameObject shot = (GameObject)Instantiate(bullet, aim.position + aim.forward, aim.rotation);
		shot.GetComponent<Rigidbody>().velocity = aim.forward * bullet_speed;
	}

	// Toggles between the normal and the zoomed field of view; the HUD's zoom slider follows.
	public void Zoom () {
		bool zoomed = view.fieldOfView == normal_view;
		view.fieldOfView = zoomed ? zoom_view : normal_view;
		gui_script.ShowZoomSlider = zoomed;
	}
}
