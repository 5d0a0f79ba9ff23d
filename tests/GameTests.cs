using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the start does, through example/'s scene table, and ends with no script exception logged.
public class GameTests : IDisposable {

	public GameTests () {
		// xUnit builds a new instance for every test, so the scenes are started afresh before each
		// one.
		Scenes.Start();
	}

	public void Dispose () {
		// xUnit calls Dispose after each test, so a test that passes its own asserts still fails
		// here if any log line starts with Exception.
		Assert.DoesNotContain(Host.log, line => line.StartsWith("Exception"));
	}

	static void Begin (bool ads) {
		// The no_ads key is written before the first run so that the first scene already reads it;
		// when ads are wanted nothing is written.
		if (!ads) PlayerPrefs.SetInt("no_ads", 1);
		Host.Run(0.1f);
	}

	static void Level (int scene) {
		Application.LoadLevel(scene);
		Host.Run(0.1f);
	}

	static bool Shown (string name) => Host.drawn.Any(d => d.name == name);

	// Draws the current screen, then taps the middle of the element with that style.
	static void Tap (string style) {
		Host.Frame();
		// Last picks the most recently drawn element of that style and throws if none was drawn,
		// which fails the test.
		Rect rect = Host.drawn.Last(d => d.name == style).rect;
		Host.Tap(rect.center.x, rect.center.y);
	}

	static GameObject Player => GameObject.FindWithTag("Player");

	// The level's spawner, stopped so that a test places its own creatures.
	static Dinohandling Quiet () {
		Dinohandling spawner = Host.objects.Find(g => g.name == "Dinohandling").GetComponent<Dinohandling>();
		spawner.CancelInvoke("create");
		return spawner;
	}

	static Dino Creature (Dinohandling spawner, Vector3 at) {
		// Uses the first creature prefab, with values that let tests predict results: at speed 10
		// a creature starting 50 away is about 40 away a second later, and three shots kill it.
		Dino dino = ((GameObject)UnityEngine.Object.Instantiate(spawner.dinos[0], at, Quaternion.identity)).GetComponent<Dino>();
		dino.target = Player;
		dino.speed = 10;
		dino.hit_distance = 10;
		dino.bullets_hit = 3;
		return dino;
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Menu_play_levels_and_level_one_load_the_first_level (bool ads) {
		Begin(ads);
		Tap("myskin[1]");
		Tap("myskin[11]");
		// Sixty frames are sampled because the colour of myskin[15] alternates; red and white must
		// both turn up among them.
		List<Color> flashes = Enumerable.Range(0, 60).Select(_ => { Host.Frame(); return Host.drawn.Last(d => d.name == "myskin[15]").color; }).ToList();
		Assert.Contains(Color.red, flashes);
		Assert.Contains(Color.white, flashes);
		// myskin[16] stays hidden here; the level-complete test shows it once level_no is 2.
		Assert.False(Shown("myskin[16]"));
		Tap("myskin[15]");
		// The interstitial is logged only when no_ads was not set.
		Assert.Equal(ads, Host.log.Contains("ads: show interstitial"));
		Host.Frame();
		Assert.True(Shown("loading_bg") && Shown("bar1"));
		// Scene 1 is loaded by 4.9 s, and scene 2 follows by 5.2 s.
		Host.Run(4.9f);
		Assert.Equal(1, Application.loadedLevel);
		Host.Run(0.3f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Survival_is_unlocked_by_500_coins_and_loads_scene_8_after_its_ad () {
		Begin(true);
		PlayerPrefs.SetInt("coins", 499);
		Tap("myskin[1]");
		Tap("myskin[21]");
		Host.Frame();
		// 499 coins is one short: the unlock message shows and nothing is spent.
		Assert.True(Shown("Unlock Survival Mode with 500 Coins"));
		Assert.Equal(499, PlayerPrefs.GetInt("coins"));
		// The message is gone after 2.1 s.
		Host.Run(2.1f);
		Assert.False(Shown("Unlock Survival Mode with 500 Coins"));
		PlayerPrefs.SetInt("coins", 500);
		Tap("myskin[21]");
		// At exactly 500 the whole price is taken, leaving 0.
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Tap("myskin[12]");
		// Starting survival stores Result 4, and 5.3 s later scene 8 is loaded.
		Assert.Equal(4, PlayerPrefs.GetInt("Result"));
		Host.Run(5.3f);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void Menu_exit_links_sound_and_delete () {
		Begin(false);
		Tap("myskin[4]");
		Tap("myskin[23]");
		Host.Frame();
		Assert.True(Shown("background"));
		Tap("myskin[2]");
		// Each of these two taps is expected to log an open URL line.
		Tap("myskin[3]");
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.dinosaur.hunting", Host.log);
		Assert.Contains("open URL https://play.google.com/store/apps/dev?id=0000000000000000000", Host.log);
		AudioSource music = GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>();
		Tap("myskin[5]");
		// Muting writes sound 0 and silences the main camera's music; myskin[6] sets both back to
		// 1.
		Assert.Equal((0, 0f), (PlayerPrefs.GetInt("sound"), music.volume));
		Tap("myskin[6]");
		Assert.Equal((1, 1f), (PlayerPrefs.GetInt("sound"), music.volume));
		// The Delete key clears the saved preferences, so the sound key is gone.
		Host.Key("Delete");
		Assert.False(PlayerPrefs.HasKey("sound"));
		Tap("myskin[4]");
		Tap("myskin[22]");
		Assert.True(Host.quit);
	}

	[Fact]
	public void Social_panel_logs_in_before_sharing_and_asks_for_the_leaderboard () {
		Begin(false);
		Tap("myskin[7]");
		// The first share tap only logs in to Facebook; the share dialog opens on the second tap.
		Tap("myskin[8]");
		Assert.Contains("FacebookAndroid.loginWithReadPermissions email,user_birthday,user_friends", Host.log);
		Assert.DoesNotContain(Host.log, line => line.StartsWith("FacebookAndroid.showFacebookShareDialog"));
		Tap("myskin[8]");
		Assert.Contains(Host.log, line => line.StartsWith("FacebookAndroid.showFacebookShareDialog [contentURL, "));
		Tap("myskin[9]");
		Assert.Contains("TwitterAndroid.showLoginDialog", Host.log);
		Tap("myskin[10]");
		Host.Frame();
		Assert.Contains("PlayGameServices.showLeaderboards", Host.log);
	}

	[Fact]
	public void Leaderboard_submits_only_a_higher_score_and_records_it () {
		Begin(false);
		// The first run of Begin is expected to have signed in already.
		Assert.Contains("player Authenticated Successfully", Host.log);
		PlayerPrefs.SetInt("score", 50);
		GameCenter.show_leaderboard = true;
		Host.Frame();
		// The score of 50 is submitted and stored as last_leader_score, and the show flag is
		// cleared once handled.
		Assert.Contains("PlayGameServices.submitScore YOUR_LEADERBOARD_ID 50", Host.log);
		Assert.Equal(50, PlayerPrefs.GetInt("last_leader_score"));
		Assert.False(GameCenter.show_leaderboard);
		// Clearing the log lets the next assert demand an exact list.
		Host.log.Clear();
		PlayerPrefs.SetInt("score", 40);
		GameCenter.show_leaderboard = true;
		Host.Frame();
		// 40 is below the stored 50, so the leaderboard is shown with no submit.
		Assert.Equal(new[] { "PlayGameServices.showLeaderboards" }, Host.log);
	}

	// Results 1, 2 and 4 run through the menu, game-over and survival tests.
	[Fact]
	public void Ad_completion_completes_the_level_for_result_3_and_ignores_an_unknown_result () {
		Begin(true);
		Level(2);
		Time.timeScale = 0;
		PlayerPrefs.SetInt("Result", 9);
		SimpleGoogleAdmobScript.Instance.ShowInterstitial();
		// With the unknown Result 9, the ad's completion changes nothing: time stays stopped and
		// neither end state is set.
		Assert.Equal(0, Time.timeScale);
		Assert.False(gui_script.is_complete || gui_script.is_over);
		PlayerPrefs.SetInt("Result", 3);
		// The interstitial is loaded again before the second show.
		SimpleGoogleAdmobScript.Instance.LoadInterstitial();
		SimpleGoogleAdmobScript.Instance.ShowInterstitial();
		// Result 3 restarts time and completes the level.
		Assert.Equal(1, Time.timeScale);
		Assert.True(gui_script.is_complete);
	}

	[Fact]
	public void Hud_shows_health_and_counts_and_pause_resumes_restarts_and_goes_home_with_the_totals () {
		Begin(false);
		Level(2);
		gui_script.HEALTH = 95;
		gui_script.score = 60;
		gui_script.coins = 20;
		gui_script.currentscore = 2;
		Host.Frame();
		// At HEALTH 95 the bar uses image h03 rather than h02, and the kill count reads
		// currentscore out of 5.
		Assert.True(Shown("h03") && !Shown("h02") && Shown("60") && Shown("20") && Shown("2/5"));
		Tap("gameplay_skin[6]");
		// gameplay_skin[6] pauses by stopping time; gameplay_skin[1] resumes it.
		Assert.Equal(0, Time.timeScale);
		Tap("gameplay_skin[1]");
		Assert.Equal(1, Time.timeScale);
		Assert.False(gui_script.is_pause);
		Tap("gameplay_skin[6]");
		Tap("gameplay_skin[2]");
		Host.Frame();
		// Restarting through gameplay_skin[2] saves the run's 60 score and 20 coins and resets
		// score to 0.
		Assert.Equal((60, 20, 0), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("coins"), gui_script.score));
		gui_script.score = 5;
		gui_script.coins = 5;
		Tap("gameplay_skin[6]");
		Tap("gameplay_skin[3]");
		// Going home through gameplay_skin[3] adds to the saved totals, 60 + 5 = 65 and 20 + 5 =
		// 25, and loads scene 1.
		Assert.Equal((65, 25, 1), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("coins"), Application.loadedLevel));
		Level(8);
		gui_script.score = 45;
		Host.Frame();
		// Survival (scene 8) draws its own score background and no out-of-5 counter.
		Assert.True(Shown("score_bg2") && Shown("45") && !Shown("0/5"));
	}

	[Fact]
	public void Level_complete_unlocks_the_next_level_saves_the_totals_and_ends_on_the_final_screen () {
		Begin(false);
		Level(2);
		gui_script.currentscore = 5;
		gui_script.score = 100;
		gui_script.coins = 50;
		Host.Frame();
		// Five kills finish the level, and the radar is switched off at once.
		Assert.False(Player.GetComponent<RadarSystem>().enabled);
		// The complete state comes 3 s later: not at 2.9 s, but by 3.1 s, when level_no becomes 2
		// and the totals are saved.
		Host.Run(2.9f);
		Assert.False(gui_script.is_complete);
		Host.Run(0.2f);
		Assert.Equal((2, 100, 50), (PlayerPrefs.GetInt("level_no"), PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("coins")));
		Host.Frame();
		Assert.True(Shown("myskin[16]") && !Shown("myskin[17]") && Shown("gameplay_skin[4]"));
		Tap("gameplay_skin[5]");
		// gameplay_skin[5] on the completed screen loads scene 3.
		Assert.Equal(3, Application.loadedLevel);
		PlayerPrefs.SetInt("level_no", 5);
		Level(2);
		gui_script.currentscore = 5;
		Host.Run(3.2f);
		// Completing an earlier level does not lower level_no; it stays 5.
		Assert.Equal(5, PlayerPrefs.GetInt("level_no"));
		Level(7);
		gui_script.currentscore = 5;
		Host.Run(3.2f);
		// Scene 7 is the last: it sets level_no to 7 and level2 to 1 and shows the final mode_bg
		// screen, whose home button appears only after about 3 s more.
		Assert.Equal((7, 1), (PlayerPrefs.GetInt("level_no"), PlayerPrefs.GetInt("level2")));
		Assert.True(Shown("mode_bg") && !Shown("gameplay_skin[3]"));
		Host.Run(3.1f);
		Tap("gameplay_skin[3]");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Game_over_at_no_health_saves_the_totals_and_shows_its_buttons_after_3_seconds (bool ads) {
		Begin(ads);
		Level(2);
		// The spawner is stopped so that no creature touches the player's health.
		Quiet();
		gui_script.score = 30;
		gui_script.coins = 10;
		gui_script.HEALTH = 0;
		Host.Frame();
		Assert.True(Shown("REGION FAILED...!!! GAME OVER"));
		Host.Run(2.9f);
		Assert.False(gui_script.is_over);
		Host.Run(0.2f);
		// is_over is set at 3 s, yet the restart button is still hidden at that point.
		Assert.True(gui_script.is_over && !Shown("gameplay_skin[2]"));
		Assert.Equal(ads, Host.log.Contains("ads: show interstitial"));
		Assert.Equal((30, 10), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("coins")));
		Host.Run(3.1f);
		// After 3.1 s more, gameplay_skin[2] reloads scene 2 and clears is_over.
		Tap("gameplay_skin[2]");
		Host.Frame();
		Assert.Equal((2, false), (Application.loadedLevel, gui_script.is_over));
	}

	[Fact]
	public void Spawner_times_its_creatures_avoids_a_repeated_point_caps_them_at_10_and_brings_packs () {
		Begin(false);
		Level(2);
		List<(float time, Vector3 at)> spawns = new List<(float, Vector3)>();
		List<Dino> seen = new List<Dino>();
		bool kill = true;
		float start = Time.time;
		// Runs until ten creatures stand at once, bounded at 400 s so that the loop ends if the
		// count never gets there.
		while (Dinohandling.onscene_count < 10 && Time.time - start < 400) {
			Host.Frame();
			// Health is topped up every frame so the player cannot die while creatures gather.
			gui_script.HEALTH = 120;
			foreach (Dino dino in Host.objects.Select(g => g.GetComponent<Dino>()).Where(d => d != null && !seen.Contains(d)).ToList()) {
				seen.Add(dino);
				spawns.Add((Time.time - start, dino.transform.position));
				// A health pack is present by the eighth creature but not by the seventh.
				if (spawns.Count == 8) Assert.Single(Host.objects, g => g.name == "Health pack(Clone)");
				if (spawns.Count == 7) Assert.DoesNotContain(Host.objects, g => g.name == "Health pack(Clone)");
				// The first 21 creatures are killed as they appear; from the 22nd on they are left
				// standing, so the count can reach 10.
				kill = spawns.Count < 22;
				if (kill) dino.dead();
			}
		}
		float[] gaps = spawns.Zip(spawns.Skip(1), (a, b) => b.time - a.time).ToArray();
		// Expected timing: the first creature at 5 s, then 8 s apart for 19 gaps, then 5 s before
		// the 21st and 6 s before the 22nd.
		Assert.InRange(spawns[0].time, 4.9f, 5.1f);
		Assert.All(gaps.Take(19), gap => Assert.InRange(gap, 7.9f, 8.1f));
		Assert.InRange(gaps[19], 4.9f, 5.1f);
		Assert.InRange(gaps[20], 5.9f, 6.1f);
		// No creature appears at the same point as the one before it.
		Assert.All(spawns.Zip(spawns.Skip(1)), pair => Assert.NotEqual(pair.First.at, pair.Second.at));
		Host.Run(20);
		Assert.Equal(10, Dinohandling.onscene_count);
		// 21 killed plus 10 standing makes 31: none appeared during the extra 20 s, so 10 is the
		// cap.
		Assert.Equal(31, seen.Count);
		seen.Last().dead();
		// Killing one frees a place, which is filled again within 7 s.
		Host.Run(7);
		Assert.Equal(10, Dinohandling.onscene_count);
	}

	[Fact]
	public void Creature_chases_bites_patrols_and_dies_after_its_hits () {
		Begin(false);
		Level(2);
		Dinohandling spawner = Quiet();
		Dino dino = Creature(spawner, new Vector3(0, 0, 50));
		Host.Run(1);
		// At speed 10 from z 50 toward the player, one second brings it to about z 40, running.
		Assert.InRange(dino.transform.position.z, 39, 41);
		Assert.Equal("run", dino.GetComponent<Animation>().clip);
		Host.Run(3.2f);
		// By 4.2 s it is within hit_distance and biting, with blood drawn on the screen.
		Assert.Equal("bite", dino.GetComponent<Animation>().clip);
		Assert.True(Shown("blood_tex"));
		int health = gui_script.HEALTH;
		Host.Run(1);
		// Over that second the bite takes 4 health.
		Assert.Equal(health - 4, gui_script.HEALTH);
		GunHanddle gun = Player.GetComponent<GunHanddle>();
		gun.Shoot();
		gun.Shoot();
		Assert.False(dino.is_dead);
		gun.Shoot();
		Assert.True(dino.is_dead);
		// The kill gives 30 score, 10 coins and one toward the level count; the tuple holds
		// onscene_count plus 1, so the count is expected to be -1.
		Assert.Equal((30, 10, 1, 0), (gui_script.score, gui_script.coins, gui_script.currentscore, Dinohandling.onscene_count + 1));
		Host.Run(2.9f);
		Assert.Contains(dino.gameObject, Host.objects);
		Host.Run(0.2f);
		// The body stays for 3 s after death, then is removed.
		Assert.DoesNotContain(dino.gameObject, Host.objects);

		Dino walker = Creature(spawner, new Vector3(200, 0, 0));
		// Far from the player and not running, this creature patrols between A at z 0 and B at z
		// 20.
		walker.is_run = false;
		walker.is_move = true;
		walker.move_point1 = new GameObject("A").transform;
		walker.move_point1.position = new Vector3(200, 0, 0);
		walker.move_point2 = new GameObject("B").transform;
		walker.move_point2.position = new Vector3(200, 0, 20);
		Host.Run(4);
		Assert.InRange(walker.transform.position.z, 13, 15);
		Assert.Equal("walk", walker.GetComponent<Animation>().clip);
		Host.Run(2);
		// A lower z than after 4 s shows that it has turned back toward A.
		Assert.InRange(walker.transform.position.z, 8, 10);

		Level(8);
		dino = Creature(Quiet(), new Vector3(0, 0, 11));
		for (int i = 0; i < 3; i++) Player.GetComponent<GunHanddle>().Shoot();
		// In survival a kill gives 15 score and no coins or level count.
		Assert.Equal((15, 0, 0), (gui_script.score, gui_script.coins, gui_script.currentscore));
	}

	[Fact]
	public void Health_pack_hit_by_a_bullet_gives_10_below_110_and_goes_after_10_seconds () {
		Begin(false);
		Level(2);
		Dinohandling spawner = Quiet();
		// The pack is placed straight ahead of the player, where the shot lands.
		GameObject pack = (GameObject)UnityEngine.Object.Instantiate(spawner.healthpack, new Vector3(0, 1.6f, 20), Quaternion.identity);
		GunHanddle gun = Player.GetComponent<GunHanddle>();
		gui_script.HEALTH = 110;
		gun.Shoot();
		Host.Run(0.5f);
		Assert.Equal(110, gui_script.HEALTH);
		gui_script.HEALTH = 109;
		gun.Shoot();
		Host.Run(0.5f);
		// At 110 a hit gives nothing; at 109 it gives 10, reaching 119, and the pack is removed.
		Assert.Equal(119, gui_script.HEALTH);
		Assert.DoesNotContain(pack, Host.objects);
		pack = (GameObject)UnityEngine.Object.Instantiate(spawner.healthpack, new Vector3(0, 1.6f, 20), Quaternion.identity);
		Host.Run(9.9f);
		Assert.Contains(pack, Host.objects);
		Host.Run(0.2f);
		// A pack that is never hit lasts 10 s.
		Assert.DoesNotContain(pack, Host.objects);
	}

	[Fact]
	public void Touch_controls_aim_jump_fire_and_zoom_unless_paused () {
		Begin(false);
		Level(2);
		Quiet();
		Transform player = Player.transform, view = player.FindChild("FPSCamera");
		// The drag turns the player's body sideways (forward.x 0.3 to 0.4) and tilts only the
		// camera child (forward.y 0.1 to 0.2).
		Host.Drag(300, 240, 400, 200);
		Assert.InRange(player.forward.x, 0.3f, 0.4f);
		Assert.InRange(view.forward.y, 0.1f, 0.2f);
		Host.Key("Jump");
		Host.Run(0.3f);
		// A jump lifts the player to between 1 and 3 after 0.3 s and lands at 0 within 1.3 s.
		Assert.InRange(player.position.y, 1, 3);
		Host.Run(1);
		Assert.Equal(0, player.position.y);
		Tap("fir");
		Host.Drag(600, 357, 720, 357);
		// Between them, the tap and the drag must leave exactly one bullet.
		Assert.Single(Host.objects, g => g.name == "Bullet(Clone)");
		Camera camera = view.GetComponent<Camera>();
		Host.Run(1);
		Tap("zoom");
		Assert.Equal(30, camera.fieldOfView);
		Host.Frame();
		Assert.Contains(Host.drawn, d => d.kind == "slider");
		// A second zoom tap straight after the first leaves the field of view at 30; one a second
		// later sets it back to 60 and hides the slider.
		Tap("zoom");
		Assert.Equal(30, camera.fieldOfView);
		Host.Run(1);
		Tap("zoom");
		Assert.Equal(60, camera.fieldOfView);
		Assert.False(gui_script.ShowZoomSlider);
		Tap("gameplay_skin[6]");
		Host.Run(1);
		Vector3 facing = player.forward;
		Host.Drag(300, 240, 400, 200);
		Host.Key("Jump");
		Host.Tap(720, 357);
		Host.Tap(716, 225);
		// While paused, none of these drags, keys or taps turns, lifts, zooms or fires.
		Assert.Equal((facing, 0f, 60f), (player.forward, player.position.y, camera.fieldOfView));
		Assert.Empty(Host.objects.Where(g => g.name == "Bullet(Clone)"));
	}

	[Fact]
	public void Hit_sound_plays_a_clip_at_the_time_scale_pitch_not_below_half_and_goes_after_a_second () {
		Begin(false);
		Level(2);
		Quiet();
		Time.timeScale = 0.2f;
		Player.GetComponent<GunHanddle>().Shoot();
		Host.Frame();
		// At time scale 0.2 the pitch is held at 0.5 rather than following down to 0.2.
		Assert.Contains(Host.log, line => line.StartsWith("play hit") && line.EndsWith(" at pitch 0.5"));
		AudioSource sound = Host.objects.Find(g => g.name == "Bullet(Clone)").GetComponent<AudioSource>();
		Time.timeScale = 0.8f;
		Host.Frame();
		// The pitch keeps following later time scale changes, here to 0.8.
		Assert.Equal(0.8f, sound.pitch);
		Time.timeScale = 1;
		Host.Run(0.9f);
		Assert.Contains(sound.gameObject, Host.objects);
		Host.Run(0.2f);
		// The sound's object is removed after about a second.
		Assert.DoesNotContain(sound.gameObject, Host.objects);
	}

	[Fact]
	public void Image_effects_render_the_camera_image_through_their_material_with_their_settings () {
		Begin(false);
		GameObject view = new GameObject("Camera");
		view.AddComponent<Camera>();
		view.AddComponent<SepiaToneEffect>().shader = new Shader { name = "Sepia" };
		Host.Frame();
		Assert.Equal("Sepia", Host.screen.drawnBy.shader.name);
		// Each effect is disabled before the next is added, so the one just added must be the one
		// drawing the screen.
		view.GetComponent<SepiaToneEffect>().enabled = false;
		view.AddComponent<TwirlEffect>().shader = new Shader { name = "Twirl" };
		Host.Frame();
		Material twirl = Host.screen.drawnBy;
		// Twirl's defaults reach the material as 50 degrees in radians (about 0.873), a centre of
		// (0.5, 0.5) and a radius of (0.3, 0.3).
		Assert.Equal(("Twirl", 50 * MathF.PI / 180, new Vector2(0.5f, 0.5f), new Vector2(0.3f, 0.3f)), (twirl.shader.name, twirl.GetFloat("_Angle"), twirl.GetVector("_Center"), twirl.GetVector("_Radius")));
		view.GetComponent<TwirlEffect>().enabled = false;
		VortexEffect vortex = view.AddComponent<VortexEffect>();
		vortex.shader = new Shader { name = "Vortex" };
		vortex.angle = 90;
		Host.Frame();
		// Vortex's angle of 90 reaches the material as π/2 radians, and its default radius is
		// (0.4, 0.4).
		Assert.Equal(("Vortex", MathF.PI / 2, new Vector2(0.4f, 0.4f)), (Host.screen.drawnBy.shader.name, Host.screen.drawnBy.GetFloat("_Angle"), Host.screen.drawnBy.GetVector("_Radius")));
	}
}
