using UnityEngine;

public class Healthgain : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// An unclaimed pack disappears after ten seconds.
		Destroy(gameObject,10);
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Bullet")
		{
			// Any health below 110 gains 10, so 109 becomes 119.
			if(gui_script.HEALTH<110)
			{
				gui_script.HEALTH +=10;
				Destroy(gameObject);
			}
		}

	}
	// Update is called once per frame
	void Update () {
	
	}
}
