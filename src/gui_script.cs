/*
 * Draws the in-level HUD and the pause, game-over, level-complete and final screens with
 * immediate-mode GUI, choosing one per pass from static flags that other scripts can also set.
 * Start resets the static score, coin, health and flag state, and OnGUI watches it: reaching the
 * target score or health falling to zero starts a one-shot sequence that either shows a preloaded
 * interstitial or, after three seconds, calls completed or Die. Those add score and coins to the
 * totals in PlayerPrefs, unlock the next level and reveal screen buttons three seconds later
 * through showbuttons.
 */
using UnityEngine;
using Prime31;

public class gui_script : MonoBehaviour
{
    public Texture2D over_bg;
    public Texture2D pause_bg;
    public Texture2D level_bg;
    public Texture2D mode_bg;
    public Texture2D score_bg1;
    public Texture2D score_bg2;
    public Texture2D level_completed_bg;
    public Texture2D popup_bg;
    public GUIStyle labels;

    int w;
    int h;
    /// <summary>
    /// Public statics are reachable from any script and keep their values across scene loads, which
    /// is why Start resets each one.
    /// </summary>
    public static int HEALTH = 120;
    public static int coins;
    public static int score;
    /// <summary>
    /// currentscore is compared against this; reaching it ends the level, except in scene 8, which
    /// shows only the score.
    /// </summary>
    public int targetscore = 5;
    public int scene_no;
    /// <summary>
    /// Set in Start to the loaded scene index; completed uses it to unlock levels, and the next
    /// button loads level_no + 1.
    /// </summary>
    public int level_no;
    public GUISkin SliderSkin;
    public GUISkin gameplay_skin;
    public GUISkin myskin;
    /// <summary>
    /// h01 is drawn for the highest health band and h11 for the lowest band above 10; h12 is the
    /// backdrop drawn under every band.
    /// </summary>
    public Texture2D h01;
    public Texture2D h02;
    public Texture2D h03;
    public Texture2D h04;
    public Texture2D h05;
    public Texture2D h06;
    public Texture2D h07;
    public Texture2D h08;
    public Texture2D h09;
    public Texture2D h10;
    public Texture2D h11;
    public Texture2D h12;
    public Texture2D healthbg;
    public GUIStyle fir;
    public GUIStyle zoom;
    private Texture2D TitleTexture;
    private Texture2D LevelPausedTexture;
    public GUIStyle LevelsButtonStyle;

    public static int currentscore;
    /// <summary>
    /// Kept between passes because GUI.VerticalSlider returns the new value computed from the one
    /// passed in.
    /// </summary>
    private float vSliderValue;
    public static bool ShowZoomSlider;
    /// <summary>
    /// Set only by completed on scene 7; selects the final screen.
    /// </summary>
    bool is_mode;
    /// <summary>
    /// One-shot guard shared by the level-complete and failure paths, so OnGUI, which runs many
    /// times, schedules only one of them per scene load.
    /// </summary>
    bool is_invoke;

    /// <summary>
    /// True until showbuttons runs three seconds after completed or Die; the game-over and final
    /// screens hide their buttons meanwhile.
    /// </summary>
    bool hide_button;
    /// <summary>
    /// OnGUI tests these in this order, so if several are true the first one wins.
    /// </summary>
    public static bool is_over, is_pause, is_complete;

    /// <summary>
    /// Pause-screen button rectangles as fractions of screen width and height; for example,
    /// restartX 0.4 on a 1280-pixel-wide screen puts the button at x 512.
    /// </summary>
    public float restartX;
    public float restartY;
    public float restartW;
    public float restartH;

    public float resumeX;
    public float resumeY;
    public float resumeW;
    public float resumeH;

    public float homeX;
    public float homeY;
    public float homeW;
    public float homeH;

    /// <summary>
    /// Same fractional layout for the game-over screen buttons.
    /// </summary>
    public float fRestartX;
    public float fRestartY;
    public float fRestartW;
    public float fRestartH;

    public float fHomeX;
    public float fHomeY;
    public float fHomeW;
    public float fHomeH;

    public float cHomeX;
    public float cHomeY;
    public float cHomeW;
    public float cHomeH;

    public float cNextX;
    public float cNextY;
    public float cNextW;
    public float cNextH;

    /// <summary>
    /// Fractional layout for the buttons on the final screen reached after scene 7.
    /// </summary>
    public float tRestartX;
    public float tRestartY;
    public float tRestartW;
    public float tRestartH;

    public float tHomeX;
    public float tHomeY;
    public float tHomeW;
    public float tHomeH;

    /// <summary>
    /// index selects the current flash colour; time accumulates seconds since the last switch.
    /// </summary>
    int index = 0;
    private Color[] colors = new Color[] { Color.white, Color.red };
    float time;


    void Awake()
    {
        // GetInt returns 0 for a key that was never set, so ads are on by default; the banner is
        // hidden and an interstitial preloaded for the end-of-level paths.
        if (PlayerPrefs.GetInt("no_ads") == 0)
        {
            SimpleGoogleAdmobScript.Instance.HideBanner();
            SimpleGoogleAdmobScript.Instance.LoadInterstitial();
        }
        // Sound is on only when the stored value is exactly 1; a missing key mutes this source.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            GetComponent<AudioSource>().volume = 1;
        }
        else
        {
            GetComponent<AudioSource>().volume = 0;
        }
    }
    // Use this for initialization
    void Start()
    {
        level_no = Application.loadedLevel;
        // Statics keep their values from the previous scene, so every flag and counter is reset
        // here.
        currentscore = 0;
        HEALTH = 120;
        score = 0;
        coins = 0;
        is_over = false;
        is_pause = false;
        is_complete = false;
        is_mode = false;
        is_invoke = true;
        hide_button = true;
        labels.normal.textColor = Color.yellow;
        // Font size scales with width: 2% of 1280 pixels is 25.6, truncated to 25.
        labels.fontSize = (int)(Screen.width * 0.02f);
        labels.font = Resources.Load("28 Days Later_0") as Font;
        labels.fontStyle = FontStyle.Bold;
    }

    // Update is called once per frame
    void Update()
    {
        // Cached for the zoom slider layout; the other rectangles read Screen directly.
        w = Screen.width;
        h = Screen.height;
    }
    /// <summary>
    /// Invoked by name three seconds after completed or Die to reveal the game-over and
    /// final-screen buttons.
    /// </summary>
    void showbuttons()
    {
        hide_button = false;
    }
    /// <summary>
    /// Moves to the next entry in colors each time more than 0.4 seconds have accumulated and wraps
    /// back to 0, so the tint alternates white, red, white; only the one flashing button calls it
    /// in a pass.
    /// </summary>
    Color ChangeColor()
    {
        time += Time.deltaTime;
        if (time > 0.4f)
        {
            time = 0;
            index++;
            if (index > colors.Length - 1)
            {
                index = 0;
            }
        }
        return colors[index];
    }
    void OnGUI()
    {
        // Only one branch below draws per pass; the flags are tested in priority order.
        GUI.skin = gameplay_skin;
        if (is_over)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), over_bg);
            if (!hide_button)
            {

                if (GUI.Button(new Rect(Screen.width * fRestartX, Screen.height * fRestartY, Screen.width * fRestartW, Screen.height * fRestartH), "", gameplay_skin.customStyles[2]))
                {
                    // Time.timeScale survives scene loads, so it is restored before leaving; Die
                    // has already saved score and coins.
                    Time.timeScale = 1;
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect(Screen.width * fHomeX, Screen.height * fHomeY, Screen.width * fHomeW, Screen.height * fHomeH), "", gameplay_skin.customStyles[3]))
                {
                    Time.timeScale = 1;
                    Application.LoadLevel(1);
                }
            }
        }
        else if (is_pause)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), pause_bg);

            // Restart and home from pause add this run's score and coins to the saved totals
            // before leaving, while resume only clears the pause.
            if (GUI.Button(new Rect(Screen.width * restartX, Screen.height * restartY, Screen.width * restartW, Screen.height * restartH), "", gameplay_skin.customStyles[2]))
            {
                Time.timeScale = 1;

                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + score);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coins);

                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * resumeX, Screen.height * resumeY, Screen.width * resumeW, Screen.height * resumeH), "", gameplay_skin.customStyles[1]))
            {
                is_pause = false;
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width * homeX, Screen.height * homeY, Screen.width * homeW, Screen.height * homeH), "", gameplay_skin.customStyles[3]))
            {
                Time.timeScale = 1;

                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + score);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coins);

                Application.LoadLevel(1);
            }
        }
        else if (is_complete)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), level_bg);

            // Corner buttons: top-left returns to scene 1, top-right loads the scene after the
            // current one.
            if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.15f, Screen.height * 0.22f), "", gameplay_skin.customStyles[4]))
            {
                Time.timeScale = 1;
                Application.LoadLevel(1);
            }
            if (GUI.Button(new Rect(Screen.width * 0.84f, Screen.height * 0.01f, Screen.width * 0.15f, Screen.height * 0.22f), "", gameplay_skin.customStyles[5]))
            {
                Time.timeScale = 1;
                Application.LoadLevel(level_no + 1);
            }
            // Level map: the button for level n loads scene n + 1 and appears only once the saved
            // level_no reaches n; the button equal to the saved value flashes, and GUI.color is
            // reset to white before each one so only that button is tinted.
            GUI.skin = myskin;

            /////////////////LEVEL 1////////////////////////
            GUI.color = Color.white;
            if (PlayerPrefs.GetInt("level_no") == 1)
            {
                GUI.color = ChangeColor();
            }
            // Level 1 is always shown, with no unlock check.
            if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.3025f), "", myskin.customStyles[15]))
            {
                Application.LoadLevel(2);
            }

            /////////////////LEVEL 2////////////////////////
            GUI.color = Color.white;
            // Example: a saved level_no of 3 shows levels 1 to 3 and flashes level 3, while levels
            // 4 to 6 stay hidden.
            if (PlayerPrefs.GetInt("level_no") >= 2)
            {
                if (PlayerPrefs.GetInt("level_no") == 2)
                {
                    GUI.color = ChangeColor();
                }

                if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.03f, Screen.width * 0.1445f, Screen.height * 0.17375f), "", myskin.customStyles[16]))
                {
                    Application.LoadLevel(3);
                }
            }

            /////////////////LEVEL 3////////////////////////
            GUI.color = Color.white;
            if (PlayerPrefs.GetInt("level_no") >= 3)
            {
                if (PlayerPrefs.GetInt("level_no") == 3)
                {
                    GUI.color = ChangeColor();
                }

                if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.27f, Screen.width * 0.15f, Screen.height * 0.18375f), "", myskin.customStyles[17]))
                {
                    Application.LoadLevel(4);
                }
            }

            /////////////////LEVEL 4////////////////////////
            GUI.color = Color.white;
            if (PlayerPrefs.GetInt("level_no") >= 4)
            {
                if (PlayerPrefs.GetInt("level_no") == 4)
                {
                    GUI.color = ChangeColor();
                }

                if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.21f, Screen.width * 0.15f, Screen.height * 0.18375f), "", myskin.customStyles[18]))
                {
                    Application.LoadLevel(5);
                }
            }

            /////////////////LEVEL 5////////////////////////
            GUI.color = Color.white;
            if (PlayerPrefs.GetInt("level_no") >= 5)
            {
                if (PlayerPrefs.GetInt("level_no") == 5)
                {
                    GUI.color = ChangeColor();
                }

                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.3f, Screen.width * 0.1445f, Screen.height * 0.16875f), "", myskin.customStyles[19]))
                {
                    Application.LoadLevel(6);
                }
            }

            /////////////////LEVEL 6////////////////////////
            GUI.color = Color.white;
            if (PlayerPrefs.GetInt("level_no") >= 6)
            {
                if (PlayerPrefs.GetInt("level_no") == 6)
                {
                    GUI.color = ChangeColor();
                }

                if (GUI.Button(new Rect(Screen.width * 0.81f, Screen.height * 0.26f, Screen.width * 0.15f, Screen.height * 0.18375f), "", myskin.customStyles[20]))
                {
                    Application.LoadLevel(7);
                }
            }
        }
        else if (is_mode)
        {
            // Reached from completed on scene 7; its buttons appear after the same three-second
            // delay.
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), mode_bg);
            if (!hide_button)
            {
                if (GUI.Button(new Rect(Screen.width * tRestartX, Screen.height * tRestartY, Screen.width * tRestartW, Screen.height * tRestartH), "", gameplay_skin.customStyles[2]))
                {
                    Time.timeScale = 1;
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect(Screen.width * tHomeX, Screen.height * tHomeY, Screen.width * tHomeW, Screen.height * tHomeH), "", gameplay_skin.customStyles[3]))
                {
                    Time.timeScale = 1;
                    Application.LoadLevel(1);
                }
            }
        }
        else
        {
            // Pause button: a timeScale of 0 stops time-based play until resume or a scene change
            // sets it back to 1.
            if (GUI.Button(new Rect(Screen.width * 0.94f, Screen.height * 0.02f, Screen.width * 0.05f, Screen.height * 0.08f), "", gameplay_skin.customStyles[6]))
            {
                Time.timeScale = 0f;
                is_pause = true;
            }
            if (ShowZoomSlider)
            {
                GUI.skin = SliderSkin;
                // The range runs from 1 at the top to 0 at the bottom.
                vSliderValue = GUI.VerticalSlider(new Rect(w * 0.9f, h * 0.3f, w * 0.1f, h * 0.2f), vSliderValue, 1.0f, 0.0f);
            }
            healthbar();
            // Height is taken from screen width as well, so the button stays square.
            if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.66f, Screen.width * 0.1f, Screen.width * 0.1f), "", fir))
            {
                
            }
            if (GUI.Button(new Rect(Screen.width * 0.83f, Screen.height * 0.36f, Screen.width * 0.13f, Screen.width * 0.13f), "", zoom))
            {

            }
            // Scene 8 shows only the running score and never compares against targetscore.
            if (level_no == 8)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0, Screen.width * 0.22f, Screen.height * 0.15f), score_bg2);
                GUI.Label(new Rect(Screen.width * 0.495f, Screen.height * 0.08f, Screen.width * 0.5f, Screen.height * 0.12f), "" + score, labels);
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0, Screen.width * 0.24f, Screen.height * 0.15f), score_bg1);
                // Below target, labels show score, coins and progress, such as 3/5.
                if (currentscore < targetscore)
                {
                    GUI.Label(new Rect(Screen.width * 0.495f, Screen.height * 0.09f, Screen.width * 0.5f, Screen.height * 0.12f), "" + coins, labels);
                    GUI.Label(new Rect(Screen.width * 0.575f, Screen.height * 0.09f, Screen.width * 0.5f, Screen.height * 0.12f), "" + currentscore + "/" + targetscore, labels);
                    GUI.Label(new Rect(Screen.width * 0.425f, Screen.height * 0.09f, Screen.width * 0.5f, Screen.height * 0.12f), "" + score, labels);
                }
                else
                {
                    // Target reached: every pass disables the RadarSystem on the object tagged
                    // Player and covers the HUD with the completion image.
                    GameObject.FindWithTag("Player").GetComponent<RadarSystem>().enabled = false;
                    GUI.DrawTexture(new Rect(Screen.width * 0.00f, Screen.height * 0.00f, Screen.width * 1.00f, Screen.height * 1.00f), level_completed_bg);
                    if (is_invoke)
                    {
                        is_invoke = false;

                        // Runs once per scene load because is_invoke is cleared first.
                        ProcessLevelCompleted();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Ends a level. Scene 7 switches to the final screen, saves totals and sets level2 to 1 and
    /// level_no to 7. Other scenes raise the saved level_no only when it is exactly one less, then
    /// save totals and show the level map. Example: saved 3 and finishing scene 4 stores 4;
    /// replaying scene 2 leaves 3.
    /// </summary>
    public void completed()
    {
        if (Application.loadedLevel == 7)
        {
            is_mode = true;
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + score);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coins);
            PlayerPrefs.SetInt("level2", 1);
            PlayerPrefs.SetInt("level_no", 7);

        }
        else
        {
            if (PlayerPrefs.GetInt("level_no") == level_no - 1)
                PlayerPrefs.SetInt("level_no", level_no);

            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + score);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coins);
            is_complete = true;
        }
        // Clears hide_button after three seconds; only the game-over and final screens read it.
        Invoke("showbuttons", 3);
    }
    /// <summary>
    /// Target of the delayed Invoke in ProcessLevelCompleted and ProcessFailed.
    /// </summary>
    void ShowAds()
    {
        SimpleGoogleAdmobScript.Instance.ShowInterstitial();
    }
    /// <summary>
    /// If an interstitial is ready, stores Result 3 and saves PlayerPrefs at once, then shows the
    /// ad three seconds later; otherwise calls completed after three seconds. The ad branch
    /// schedules only ShowAds.
    /// </summary>
    void ProcessLevelCompleted()
    {
        if (SimpleGoogleAdmobScript.Instance.IsInterstitialLoaded())
        {
            PlayerPrefs.SetInt("Result", 3);
            PlayerPrefs.Save();
            Invoke("ShowAds", 3);
        }
        else
        {
            Invoke("completed", 3);
        }
    }
    /// <summary>
    /// Draws h12 as the backdrop, then one overlay chosen by 10-point bands from the top: above 110
    /// draws h01, above 100 h02, and so on down to above 10 drawing h11. Example: HEALTH 95 first
    /// passes the &gt;90 test and draws h03. At 0 or below it shows the game-over popup and starts
    /// ProcessFailed once.
    /// </summary>
    void healthbar()
    {
        GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h12);
        if (HEALTH > 110)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h01);
        }
        else if (HEALTH > 100)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h02);
        }
        else if (HEALTH > 90)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h03);
        }
        else if (HEALTH > 80)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h04);
        }
        else if (HEALTH > 70)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h05);
        }
        else if (HEALTH > 60)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h06);
        }
        else if (HEALTH > 50)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h07);
        }
        else if (HEALTH > 40)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h08);
        }
        else if (HEALTH > 30)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h09);
        }
        else if (HEALTH > 20)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h10);
        }
        else if (HEALTH > 10)
        {
            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h11);
        }
        else if (HEALTH <= 0)
        {
            // Font size follows screen width, like the HUD labels.
            myskin.customStyles[0].fontSize = (int)(Screen.width * 0.02f);
            GUI.DrawTexture(new Rect(Screen.width * 0.26f, Screen.height * 0.42f, Screen.width * 0.50f, Screen.height * 0.12f), popup_bg);
            GUI.Label(new Rect(Screen.width * 0.36f, Screen.height * 0.47f, Screen.width * 0.5f, Screen.height * 0.12f), "REGION FAILED...!!! GAME OVER", myskin.customStyles[0]);

            GUI.DrawTexture(new Rect(GetWidth(13), GetHeight(5.5f), GetWidth(155), GetHeight(30)), h12);
            // Shares is_invoke with the completion path, so only the first of the two end
            // sequences runs.
            if (is_invoke)
            {
                is_invoke = false;
                ProcessFailed();
            }
        }
    }
    /// <summary>
    /// Maps a value laid out for a 480-pixel-high reference screen to the current height: on a
    /// 960-pixel screen, 30 becomes 30*100/480 = 6.25 percent, and 960*6.25/100 = 60, truncated to
    /// int.
    /// </summary>
    int GetHeight(float value)
    {
        float pixelvalue = (value * 100) / 480;
        return (int)((Screen.height) * pixelvalue / 100);
    }
    /// <summary>
    /// Same mapping against an 800-pixel-wide reference: 155 on a 1600-pixel-wide screen gives 310.
    /// </summary>
    int GetWidth(float value)
    {
        float pixelvalue = (value * 100) / 800;
        return (int)((Screen.width) * pixelvalue / 100);
    }
    /// <summary>
    /// Mirrors ProcessLevelCompleted for failure: stores Result 2 and shows the ad when one is
    /// loaded, otherwise calls Die after three seconds.
    /// </summary>
    public void ProcessFailed()
    {
        if (SimpleGoogleAdmobScript.Instance.IsInterstitialLoaded())
        {
            PlayerPrefs.SetInt("Result", 2);
            PlayerPrefs.Save();
            Invoke("ShowAds", 3);
        }
        else
        {
            Invoke("Die", 3);
        }
    }
    /// <summary>
    /// Switches to the game-over screen, reveals its buttons after three seconds and adds this
    /// run's score and coins to the saved totals, which is why the game-over buttons do not save
    /// again.
    /// </summary>
    public void Die()
    {
        is_over = true;
        Invoke("showbuttons", 3);
        PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + score);
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coins);
    }
}
