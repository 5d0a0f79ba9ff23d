/*
 * Draws the game's front-end menus with Unity's immediate-mode GUI. Each OnGUI call picks one
 * screen from a set of bool flags, and button clicks flip those flags to move between the main
 * menu, mode select, level map, loading and exit screens. Progress, coins, score and the sound
 * setting live in PlayerPrefs, which Awake and Start seed with defaults before any screen reads
 * them. Picking a level or survival mode sets scene_no. Unless an interstitial ad is ready, it
 * then switches to the loading screen, where a chain of one-second Invoke calls steps a bar image
 * until that scene is loaded.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class Menu : MonoBehaviour
{
	public Texture2D background;
	public Texture2D mode_bg;
	public Texture2D level_bg;
	public Texture2D loading_bg;
	public Texture2D popup_bg;
	public Texture2D exit_bg;
	public Texture2D score_bg;
	public Texture2D coins_bg;
	public Texture2D bg;
	/// <summary>
	/// Six frames of the loading bar, chosen in loading by bar_no from 1 to 6.
	/// </summary>
	public Texture2D bar1;
	public Texture2D bar2;
	public Texture2D bar3;
	public Texture2D bar4;
	public Texture2D bar5;
	public Texture2D bar6; 
	/// <summary>
	/// The two colors ChangeColor alternates between to make the next playable level's button
	/// blink.
	/// </summary>
	Color[] colors = new Color[2]{Color.white, Color.red};
	public GUISkin myskin;
	GUIStyle style;
	/// <summary>
	/// Screen flags are read by OnGUI in the order menu, mode, level, loading, exit. Each
	/// transition clears the current flag and sets the next, so only one screen flag is true at a
	/// time. is_show separately toggles the social panel on the main menu.
	/// </summary>
	private bool is_show;
	private bool is_menu;
	private bool is_mode;
	private bool is_level;
	private bool is_exit;
	private bool is_loading;
	private bool show_popup;
	/// <summary>
	/// True when loading should schedule the next loadingbar step. It is cleared right after
	/// scheduling, so only one step is pending at a time.
	/// </summary>
	private bool is_invoke;
	/// <summary>
	/// Highest unlocked level, copied from level_no once in Start. The level map compares it
	/// against 2 to 6 and does not see later changes until this component starts again.
	/// </summary>
	private int last;
	/// <summary>
	/// Build index passed to Application.LoadLevel when the loading bar finishes: 2 to 7 for the
	/// six levels, 8 for survival mode.
	/// </summary>
	private int scene_no;
	string text;
	/// <summary>
	/// Current loading bar frame, from 1 to 6. Reaching 6 triggers the scene load.
	/// </summary>
	int bar_no;
	
	/// <summary>
	/// Main menu button rectangles as fractions of the screen. X and W are multiplied by
	/// Screen.width, Y and H by Screen.height. For example, playX 0.4 on a 1280-wide screen puts
	/// the button at x = 512.
	/// </summary>
	public float playX;
	public float playY;
	public float playW;
	public float playH;
	
	public float rateX;
	public float rateY;
	public float rateW;
	public float rateH;
	
	public float moreX;
	public float moreY;
	public float moreW;
	public float moreH;
	
	public float exitX;
	public float exitY;
	public float exitW;
	public float exitH;
	
	public float soundX;
	public float soundY;
	public float soundW;
	public float soundH;
	
	/// <summary>
	/// Exit confirmation buttons, scaled the same way as the main menu rectangles.
	/// </summary>
	public float noX;
	public float noY;
	public float noW;
	public float noH;
	
	public float yesX;
	public float yesY;
	public float yesW;
	public float yesH;
	/// <summary>
	/// index selects the current entry of colors, and time accumulates seconds since the last
	/// switch. Both are used only by ChangeColor.
	/// </summary>
	int index;
	float time;
	void Awake ()
	{
		// On first run there is no sound key, so sound defaults to on (1). Any other stored value
		// mutes the AudioSource.
		if (!PlayerPrefs.HasKey ("sound")) {
			PlayerPrefs.SetInt ("sound", 1);
		}
		if (PlayerPrefs.GetInt ("sound") == 1) {
			GetComponent<AudioSource> ().volume = 1.0f;
		} else {
			GetComponent<AudioSource> ().volume = 0.0f;
		}
	}
	// Use this for initialization
	void Start ()
	{
		// Every run opens on the main menu, with the social panel, popup and loading screen hidden
		// and the loading bar reset to its first frame.
		is_show = false;
		is_menu = true;
		is_mode = false;
		is_level = false;
		is_exit = false;
		is_loading = false;
		show_popup = false;
		is_invoke = true;
		bar_no = 1;
		scene_no = 0;
		style = new GUIStyle ();
		// Text size is 2% of screen width, truncated to int: a 1280-pixel screen gives 25.
		style.fontSize = (int)(Screen.width * 0.02f);
		style.normal.textColor = Color.white;
		// Progress keys are seeded only when missing, so existing saves are kept: level 1
		// unlocked, survival locked (level2 0), zero coins and zero score.
		if (!PlayerPrefs.HasKey ("level_no")) {
			PlayerPrefs.SetInt ("level_no", 1);
		}
		if (!PlayerPrefs.HasKey ("level2")) {
			PlayerPrefs.SetInt ("level2", 0);
		}
		if (!PlayerPrefs.HasKey ("coins")) {
			PlayerPrefs.SetInt ("coins", 0);
		}
		if (!PlayerPrefs.HasKey ("score")) {
			PlayerPrefs.SetInt ("score", 0);
		}
		last = PlayerPrefs.GetInt ("level_no");
		Socialmedia.show_splash = false;
		// GetInt returns 0 for a missing key, so ads run unless no_ads has been stored as a
		// nonzero value.
		if (PlayerPrefs.GetInt ("no_ads") == 0) {
			SimpleGoogleAdmobScript.Instance.ShowBanner ();
			SimpleGoogleAdmobScript.Instance.LoadInterstitial ();
		} 
	}
	
	void Update ()
	{
		// Delete wipes every saved key, including progress and coins. The defaults come back only
		// when Awake and Start run again.
		if (Input.GetKeyDown (KeyCode.Delete)) {
			PlayerPrefs.DeleteAll ();
			print ("Prefs Cleared!");
		}
	}
	
	void OnGUI ()
	{
		// Only the first true flag in this chain is drawn, so exactly one screen appears per pass.
		GUI.skin = myskin;
		if (is_menu) { 
			mainmenu ();
		} else if (is_mode) {
			mode ();
		} else if (is_level) {
			levelMap ();
		} else if (is_loading) {
			loading ();
		} else if (is_exit) {
			exit ();
		}
		// The popup is drawn after the screen, so it sits on top of whichever screen is active.
		if (show_popup) {
			myskin.customStyles [0].fontSize = (int)(Screen.width * 0.02f);
			GUI.DrawTexture (new Rect (Screen.width * 0.27f, Screen.height * 0.2f, Screen.width * 0.5f, Screen.height * 0.12f), popup_bg);
			GUI.Label (new Rect ((Screen.width * 0.31f), (Screen.height * 0.245f), (Screen.width * 0.5f), (Screen.height * 0.12f)), text, 
			           myskin.customStyles [0]);
		}
	}

	void showpopup (string message)
	{
		// Any pending hidepopup is cancelled before a new one is scheduled, which restarts the
		// two-second timer. A second message shown 1.5 s after the first still stays up for a full
		// two seconds.
		text = message;
		show_popup = true;
		CancelInvoke ("hidepopup");
		Invoke ("hidepopup", 2.0f);
	}

	void hidepopup ()
	{
		show_popup = false;
	}
	
	void mainmenu ()
	{
		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), background);
		// Play leads to the mode screen. Rate and More only open store pages and leave the menu
		// state unchanged.
		if (GUI.Button (new Rect (Screen.width * playX, Screen.height * playY, Screen.width * playW, Screen.height * playH), (""), 
		                myskin.customStyles [1])) {
			is_mode = true;
			is_menu = false;
		}
		if (GUI.Button (new Rect (Screen.width * rateX, Screen.height * rateY, Screen.width * rateW, Screen.height * rateH), (""), 
		                myskin.customStyles [2])) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.dinosaur.hunting");
		}
		if (GUI.Button (new Rect (Screen.width * moreX, Screen.height * moreY, Screen.width * moreW, Screen.height * moreH), (""), 
		                myskin.customStyles [3])) {
			Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
		}
		if (GUI.Button (new Rect (Screen.width * exitX, Screen.height * exitY, Screen.width * exitW, Screen.height * exitH), (""), 
		                myskin.customStyles [4])) {
			is_exit = true;
			is_menu = false;
		}
		// The sound button shows style 5 while sound is on and style 6 while off. A click flips
		// the saved value and the AudioSource volume together, so the next pass draws the other
		// style.
		if (PlayerPrefs.GetInt ("sound") == 1) {
			if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.04f, Screen.width * 0.08f, Screen.width * 0.08f), (""), 
			                myskin.customStyles [5])) {
				PlayerPrefs.SetInt ("sound", 0);
				GetComponent<AudioSource> ().volume = 0.0f;
			}
		} else {
			if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.04f, Screen.width * 0.08f, Screen.width * 0.08f), (""), 
			                myskin.customStyles [6])) {
				PlayerPrefs.SetInt ("sound", 1);
				GetComponent<AudioSource> ().volume = 1.0f;
			}
		}
		// The y position and both sizes use Screen.width, which keeps the button square at the
		// top-left. It toggles the social panel drawn below.
		if (GUI.Button (new Rect (Screen.width * 0, Screen.width * 0, Screen.width * 0.08f, Screen.width * 0.08f), (""), 
		                myskin.customStyles [7])) {
			is_show = !is_show;
		}
		if (is_show) {
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 0.19f, Screen.width * 0.19f), bg);
			if (GUI.Button (new Rect (Screen.width * 0.1f, Screen.width * 0.01f, Screen.width * 0.05f, Screen.width * 0.05f), (""), 
			                myskin.customStyles [8])) {
				// Without a valid session, the tap only starts a login asking for read
				// permissions. The share dialog opens on a later tap, once the session is valid.
				if (Prime31.FacebookAndroid.isSessionValid ()) {
					Dictionary<string, object> facebook_params = new Dictionary<string, object> ();
					facebook_params.Add ("contentURL", "https://play.google.com/store/apps/details?id=com.example.dinosaur.hunting");
					facebook_params.Add ("title", "Dare to beat my scores in Dino Hunting Simulator ....");
					facebook_params.Add ("imageURL", "https://images.example/2015/05/1141.png");
					facebook_params.Add ("description", "Play the Dino Hunting game & beat my scores....");
					Prime31.FacebookAndroid.showFacebookShareDialog (facebook_params);
				} else {
					Prime31.FacebookAndroid.loginWithReadPermissions (new string[] {"email", "user_birthday",
						"user_friends"});
				}
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.065f, Screen.width * 0.065f, Screen.width * 0.05f, Screen.width * 0.05f), (""), 
			                myskin.customStyles [9])) {
				TwitterAndroid.showLoginDialog(false);
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.width * 0.1f, Screen.width * 0.05f, Screen.width * 0.05f), (""), 
			                myskin.customStyles [10])) {
				// show_leaderboard is set in both branches. When the player was not signed in, it
				// is set right after authenticate is called.
				if (Prime31.PlayGameServices.isSignedIn ()) {
					GameCenter.show_leaderboard = true;

				} else {
					Prime31.PlayGameServices.authenticate();
					GameCenter.show_leaderboard = true;
				}
			}
		}
	}
	
	void mode ()
	{
		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), mode_bg);
		GUI.DrawTexture (new Rect (Screen.width * 0.87f, Screen.height * 0.02f, Screen.width * 0.12f, Screen.height * 0.08f), score_bg);
		GUI.Label (new Rect ((Screen.width * 0.91f), (Screen.height * 0.04f), (Screen.width * 0.5f), (Screen.height * 0.12f)), "" + PlayerPrefs.GetInt ("score"), 
		           style);
		GUI.DrawTexture (new Rect (Screen.width * 0.87f, Screen.height * 0.12f, Screen.width * 0.12f, Screen.height * 0.08f), coins_bg);
		GUI.Label (new Rect ((Screen.width * 0.91f), (Screen.height * 0.14f), (Screen.width * 0.5f), (Screen.height * 0.12f)), "" + PlayerPrefs.GetInt ("coins"), 
		           style);
		// Campaign goes to the level map.
		if (GUI.Button (new Rect (Screen.width * 0.2f, Screen.height * 0.3f, Screen.width * 0.24f, Screen.height * 0.45f), (""), 
		                myskin.customStyles [11])) {		
			is_level = true;
			is_mode = false;
		}
		// level2 0 means survival is locked. With 620 coins, a tap leaves 120 and sets level2 to
		// 1, so the next pass draws the unlocked style. With fewer than 500, only the popup
		// appears and nothing is spent.
		if (PlayerPrefs.GetInt ("level2") == 0) {
			if (GUI.Button (new Rect (Screen.width * 0.56f, Screen.height * 0.3f, Screen.width * 0.24f, Screen.height * 0.45f), (""), 
			                myskin.customStyles [21])) {	
				if (PlayerPrefs.GetInt ("coins") >= 500) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 500);
					PlayerPrefs.SetInt ("level2", 1);
				} else {
					showpopup ("Unlock Survival Mode with 500 Coins");
				}
			}
		} else {
			if (GUI.Button (new Rect (Screen.width * 0.56f, Screen.height * 0.3f, Screen.width * 0.24f, Screen.height * 0.45f), (""), 
			                myskin.customStyles [12])) {	
				// Survival loads build index 8 through the same ad-or-loading path as the levels.
				scene_no = 8;
				ProcessSurvivalLoading ();
			}
		}
		// Back returns to the main menu.
		if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.12f, Screen.height * 0.1f), (""), 
		                myskin.customStyles [13])) {
			is_mode = false;
			is_menu = true;
		}
	}
	
	void level ()
	{
		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), level_bg);
		GUI.DrawTexture (new Rect (Screen.width * 0.87f, Screen.height * 0.02f, Screen.width * 0.12f, Screen.height * 0.08f), score_bg);
		GUI.Label (new Rect ((Screen.width * 0.91f), (Screen.height * 0.04f), (Screen.width * 0.5f), (Screen.height * 0.12f)), "" + PlayerPrefs.GetInt ("score"), 
		           style);
		GUI.DrawTexture (new Rect (Screen.width * 0.87f, Screen.height * 0.12f, Screen.width * 0.12f, Screen.height * 0.08f), coins_bg);
		GUI.Label (new Rect ((Screen.width * 0.91f), (Screen.height * 0.14f), (Screen.width * 0.5f), (Screen.height * 0.12f)), "" + PlayerPrefs.GetInt ("coins"), 
		           style);
		if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
		                myskin.customStyles [15])) {
			is_level = false;
			is_loading = true;
			scene_no = 2;
		}
		if (last >= 2) {
			if (GUI.Button (new Rect (Screen.width * 0.19f, Screen.height * 0.28f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [16])) {
				is_level = false;
				is_loading = true;
				scene_no = 3;
			}
		} else {
			if (GUI.Button (new Rect (Screen.width * 0.19f, Screen.height * 0.28f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [14])) {
				showpopup ("Complete Previous Levels To Unlock This Level");
			}
		}
		if (last >= 3) {
			if (GUI.Button (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [17])) {
				is_level = false;
				is_loading = true;
				scene_no = 4;
			}
		} else {
			if (GUI.Button (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [14])) {
				showpopup ("Complete Previous Levels To Unlock This Level");
			}
		}
		if (last >= 4) {
			if (GUI.Button (new Rect (Screen.width * 0.47f, Screen.height * 0.28f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [18])) {
				is_level = false;
				is_loading = true;
				scene_no = 5;
			}
		} else {
			if (GUI.Button (new Rect (Screen.width * 0.47f, Screen.height * 0.28f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [14])) {
				showpopup ("Complete Previous Levels To Unlock This Level");
			}
		}
		if (last >= 5) {
			if (GUI.Button (new Rect (Screen.width * 0.61f, Screen.height * 0.4f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [19])) {
				is_level = false;
				is_loading = true;
				scene_no = 6;
			}
		} else {
			if (GUI.Button (new Rect (Screen.width * 0.61f, Screen.height * 0.4f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [14])) {
				showpopup ("Complete Previous Levels To Unlock This Level");
			}
		}
		if (last >= 6) {
			if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.28f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [20])) {
				is_level = false;
				is_loading = true;
				scene_no = 7;
			}
		} else {
			if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.28f, Screen.width * 0.14f, Screen.height * 0.28f), (""), 
			                myskin.customStyles [14])) {
				showpopup ("Complete Previous Levels To Unlock This Level");
			}
		}
		if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.12f, Screen.height * 0.1f), (""), 
		                myskin.customStyles [13])) {
			is_mode = true;
			is_level = false;
		}
	}

	/// <summary>
	/// Advances a blink timer and returns the tint color. Once accumulated deltaTime exceeds 0.4,
	/// time resets and index steps 0, 1, 0, so the color alternates white and red. time grows on
	/// every call, and OnGUI can run several times in one frame, so the switch depends on how many
	/// calls happen as well as on elapsed time.
	/// </summary>
	Color ChangeColor()
	{
		time += Time.deltaTime;
		if (time > 0.4f) {
			time = 0;
			index++;
			if(index>colors.Length-1){
				index=0;
			}
		}
		return colors [index];
	}
	/// <summary>
	/// Level map screen. Locked levels are not drawn at all, and the highest unlocked level blinks
	/// via ChangeColor.
	/// </summary>
	void levelMap ()
	{
		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), level_bg);
		GUI.DrawTexture (new Rect (Screen.width * 0.87f, Screen.height * 0.02f, Screen.width * 0.12f, Screen.height * 0.08f), score_bg);
		GUI.Label (new Rect ((Screen.width * 0.91f), (Screen.height * 0.04f), (Screen.width * 0.5f), (Screen.height * 0.12f)), "" + PlayerPrefs.GetInt ("score"), 
		           style);
		GUI.DrawTexture (new Rect (Screen.width * 0.87f, Screen.height * 0.12f, Screen.width * 0.12f, Screen.height * 0.08f), coins_bg);
		GUI.Label (new Rect ((Screen.width * 0.91f), (Screen.height * 0.14f), (Screen.width * 0.5f), (Screen.height * 0.12f)), "" + PlayerPrefs.GetInt ("coins"), 
		           style);
		// GUI.color tints every following GUI call. It is reset to white before each button, so
		// only the button meant to blink gets the ChangeColor result.
		GUI.color = Color.white;
		if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.12f, Screen.height * 0.1f), (""), 
		                myskin.customStyles [13])) {
			is_mode = true;
			is_level = false;
		}
		GUI.color = Color.white;
		// Level 1 blinks only while level_no is still 1. This check reads PlayerPrefs directly
		// rather than last.
		if(PlayerPrefs.GetInt("level_no")== 1)
		{
			GUI.color = ChangeColor();
		}
		if (GUI.Button (new Rect (Screen.width * 0.1f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.3025f), (""), 
		                myskin.customStyles [15])) {
			
			scene_no = 2;
			// Only this first level writes CurrentLevel. The other level buttons set scene_no
			// alone before calling ProcessLoading.
			PlayerPrefs.SetInt ("CurrentLevel",scene_no);
			ProcessLoading();
		}
		GUI.color = Color.white;
		// Level k (build index k+1) appears once last reaches k and blinks while last equals k.
		// With last 3, levels 2 and 3 are drawn and only level 3 blinks.
		if (last >= 2) {
			if(last == 2)
			{
				GUI.color = ChangeColor();
			}
			if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.03f, Screen.width * 0.1445f, Screen.height * 0.17375f), (""), 
			                myskin.customStyles [16])) {
				
				scene_no = 3;
				ProcessLoading();
			}
		} 
		
		
		GUI.color = Color.white;
		if (last >= 3) {
			if(last == 3)
			{
				GUI.color = ChangeColor();
			}
			if (GUI.Button (new Rect (Screen.width * 0.3f, Screen.height * 0.27f, Screen.width * 0.15f, Screen.height * 0.18375f), (""), 
			                myskin.customStyles [17])) {
				scene_no = 4;
				ProcessLoading();
			}
		} 
		
		
		GUI.color = Color.white;
		if (last >= 4) {
			if(last == 4)
			{
				GUI.color = ChangeColor();
			}
			if (GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.21f, Screen.width * 0.15f, Screen.height * 0.18375f), (""), 
			                myskin.customStyles [18])) {
				scene_no = 5;
				ProcessLoading();
			}
		}
		GUI.color = Color.white;
		if (last >= 5) {
			if(last == 5)
			{
				GUI.color = ChangeColor();
			}
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.3f, Screen.width * 0.1445f, Screen.height * 0.16875f), (""), 
			                myskin.customStyles [19])) {
				scene_no = 6;
				ProcessLoading();
			}
		} 
		GUI.color = Color.white;
		if (last >= 6) {
			if(last == 6)
			{
				GUI.color = ChangeColor();
			}
			if (GUI.Button (new Rect (Screen.width * 0.81f, Screen.height * 0.26f, Screen.width * 0.15f, Screen.height * 0.18375f), (""), 
			                myskin.customStyles [20])) {
				scene_no = 7;
				ProcessLoading();
			}
		} 
	}

	void exit ()
	{
		// Yes quits the application, and No returns to the main menu.
		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), exit_bg);
		if (GUI.Button (new Rect (Screen.width * yesX, Screen.height * yesY, Screen.width * yesW, Screen.height * yesH), (""), 
		                myskin.customStyles [22])) {
			Application.Quit ();
		}
		if (GUI.Button (new Rect (Screen.width * noX, Screen.height * noY, Screen.width * noW, Screen.height * noH), (""), 
		                myskin.customStyles [23])) {
			is_exit = false;
			is_menu = true;
		}
	}
	
	/// <summary>
	/// Runs one second after loading schedules it. Each call advances bar_no and re-arms is_invoke,
	/// so the next loading pass schedules another call. Starting from bar_no 1, the fifth call
	/// reaches 6 and loads scene_no, about five seconds after the loading screen first appears.
	/// </summary>
	void loadingbar ()
	{
		bar_no++;
		if (bar_no != 6) {
			is_invoke = true;
		} else {
			Application.LoadLevel (scene_no);
		}
	}
	
	void loading ()
	{
		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), loading_bg);
		// Scheduling happens inside OnGUI, so is_invoke is cleared immediately. Otherwise every
		// pass during that second would queue another loadingbar call and bar_no would jump ahead.
		if (is_invoke) {
			Invoke ("loadingbar", 1.0f);
			is_invoke = false;
		}
		// bar6 is drawn only in passes that run after bar_no reaches 6 and before the new scene
		// takes over.
		if (bar_no == 1) {
			GUI.DrawTexture (new Rect (Screen.width * 0.395f, Screen.height * 0.72f, Screen.width * 0.53f, Screen.height * 0.10f), bar1);
		} else if (bar_no == 2) {
			GUI.DrawTexture (new Rect (Screen.width * 0.395f, Screen.height * 0.72f, Screen.width * 0.53f, Screen.height * 0.10f), bar2);
		} else if (bar_no == 3) {
			GUI.DrawTexture (new Rect (Screen.width * 0.395f, Screen.height * 0.72f, Screen.width * 0.53f, Screen.height * 0.10f), bar3);
		} else if (bar_no == 4) {
			GUI.DrawTexture (new Rect (Screen.width * 0.395f, Screen.height * 0.72f, Screen.width * 0.53f, Screen.height * 0.10f), bar4);
		} else if (bar_no == 5) {
			GUI.DrawTexture (new Rect (Screen.width * 0.395f, Screen.height * 0.72f, Screen.width * 0.53f, Screen.height * 0.10f), bar5);
		} else if (bar_no == 6) {
			GUI.DrawTexture (new Rect (Screen.width * 0.395f, Screen.height * 0.72f, Screen.width * 0.53f, Screen.height * 0.10f), bar6);
		}
	}

	/// <summary>
	/// With an interstitial ready, 1 is saved under Result and flushed before the ad is shown. No
	/// menu flag changes in that branch, so the level map stays up. Without an ad, StartLoading
	/// switches to the loading screen immediately.
	/// </summary>
	public void ProcessLoading()
	{
		if(SimpleGoogleAdmobScript.Instance.IsInterstitialLoaded())
		{

				PlayerPrefs.SetInt("Result", 1);
				PlayerPrefs.Save();
				SimpleGoogleAdmobScript.Instance.ShowInterstitial();

		}
		else
		{
			StartLoading();
		}
	}
	/// <summary>
	/// Leaves the level map for the loading screen. loading then counts up and loads whatever
	/// scene_no was last set.
	/// </summary>
	public void StartLoading()
	{
		is_level = false;
		is_loading = true;
	}

	/// <summary>
	/// Survival counterpart of ProcessLoading: the ad check is the same, but Result is 4 and the
	/// fallback leaves the mode screen.
	/// </summary>
	public void ProcessSurvivalLoading()
	{
		if(SimpleGoogleAdmobScript.Instance.IsInterstitialLoaded())
		{

			PlayerPrefs.SetInt("Result", 4);
			PlayerPrefs.Save();
			SimpleGoogleAdmobScript.Instance.ShowInterstitial();

		}
		else
		{
			StartSurvivalLoading();
		}
	}
	/// <summary>
	/// Clears is_mode rather than is_level, because survival is launched from the mode screen.
	/// </summary>
	public void StartSurvivalLoading()
	{
		is_mode = false;
		is_loading = true;
	}
}
