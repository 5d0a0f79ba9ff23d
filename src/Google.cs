/*
 * Once an ad finishes, restores normal game time and, based on the integer stored under "Result",
 * starts a loading sequence, triggers death or completion on the player's camera, or starts
 * survival loading.
 */
using UnityEngine;

public class Google : MonoBehaviour {

	public SimpleGoogleAdmobScript admob;

	void Start () {
		
		// The handler is attached in Start, so admob must be set before then.
		admob.AdCompleted += new AdCompletionEventHandler (Admob_AdCompleted);
	}

	void Admob_AdCompleted(object sender, System.EventArgs e)
	{
		// Any value other than 1 to 4 matches no branch, so Time.timeScale stays as it was.
		int estat = PlayerPrefs.GetInt ("Result");
		
		if (estat == 1) {
			Time.timeScale = 1.0f;
			GameObject.FindWithTag("MainCamera").GetComponent<Menu>().StartLoading();
		} else if (estat == 2) {
			Time.timeScale = 1;
			GameObject.FindWithTag ("Player").transform.FindChild ("FPSCamera").GetComponent<gui_script> ().Die ();
		} else if (estat == 3) {
			Time.timeScale = 1;
			GameObject.FindWithTag ("Player").transform.FindChild ("FPSCamera").GetComponent<gui_script> ().completed ();
		} else if (estat == 4) {
			Time.timeScale = 1f;
			GameObject.FindWithTag("MainCamera").GetComponent<Menu>().StartSurvivalLoading();
		}
	}
}
