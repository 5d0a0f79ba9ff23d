/*
 * Connects to Play Game Services, submits the saved score and shows leaderboards. Start subscribes
 * the event handlers, starts authentication and keeps this object across scene loads. When the
 * static show_leaderboard flag is set, Update waits for sign-in. Then it submits "score" if it
 * beats the last submitted score, and otherwise opens the leaderboards. The success handler stores
 * the submitted score and opens the leaderboards.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;

public class GameCenter : MonoBehaviour {

	public static bool show_leaderboard;
	/// <summary>
	/// Short status of the last authentication or submit event, starting as "none".
	/// </summary>
	public static string text;
	void Start () {
		// listen for the authentication and score submission events
		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent += authenticationFailedEvent;
		GPGManager.submitScoreFailedEvent += submitScoreFailedEvent;
		GPGManager.submitScoreSucceededEvent += submitScoreSucceededEvent;
		
		// Authenticate the user with game services

		PlayGameServices.authenticate();
		show_leaderboard=false;
		text="none";

		// Seeds the stored score with 0 on first run, so the first comparison in Update has a
		// baseline.
		if(!PlayerPrefs.HasKey("last_leader_score"))
		{
			PlayerPrefs.SetInt("last_leader_score",0);
		}
		
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(show_leaderboard)
		{
			if(PlayGameServices.isSignedIn())
			{
				// Only a score higher than the last one submitted is sent; for example, 120
				// against 100 is submitted, but 100 against 100 just opens the leaderboards.
				if(PlayerPrefs.GetInt("score")>PlayerPrefs.GetInt("last_leader_score"))
					PlayGameServices.submitScore("YOUR_LEADERBOARD_ID",PlayerPrefs.GetInt("score"),string.Empty);
				else
					PlayGameServices.showLeaderboards();
				
				// Cleared only after sign-in, so the request stays pending until authentication
				// succeeds.
				show_leaderboard=false;
			}
			
		}
	}
	void authenticationSucceededEvent( string param )
	{

		text="A S";
		
		Debug.Log( "player Authenticated Successfully" );
	}
	void authenticationFailedEvent( string error )
	{
		
		text="A F "+error;
		
		Debug.Log( "player Failed To Authenticate : " + error );
	}
	
	// report score succeeded
	void submitScoreSucceededEvent( string leaderboardId, Dictionary<string,object> scoreReport )
	{
		text="S S";
		
		Debug.Log( "report Score Finished Event " );

		// Saves the current score as the baseline for later comparisons.
		PlayerPrefs.SetInt("last_leader_score",PlayerPrefs.GetInt("score"));
		
		PlayGameServices.showLeaderboards();
	}
	
	// report score failed
	void submitScoreFailedEvent( string leaderboardId, string error )
	{
		text="S F";
		
		Debug.Log( "report Score Failed Event: " + error);
	}
}
