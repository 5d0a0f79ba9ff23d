// The scenes, as Unity's scene files would hold them, built through the engine stand-in's scene table.
// Art is missing: each texture and skin style is a blank named after its field or style index.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes {

	// Makes the persistent services object, registers the scenes and loads the menu.
	public static void Start () {
		Host.Reset();
		Host.scenes[1] = MenuScene;
		for (int i = 2; i <= 8; i++) Host.scenes[i] = LevelScene;
		GameObject services = new GameObject("Services");
		SimpleGoogleAdmobScript ads = services.AddComponent<SimpleGoogleAdmobScript>();
		services.AddComponent<GameCenter>();
		services.AddComponent<Google>().admob = ads;
		Application.LoadLevel(1);
	}

	static void MenuScene () {
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<AudioSource>();
		Menu menu = Blank(camera.AddComponent<Menu>());
		Place(menu, "play", 0.4f, 0.35f, 0.2f, 0.15f);
		Place(menu, "rate", 0.1f, 0.75f, 0.15f, 0.12f);
		Place(menu, "more", 0.3f, 0.75f, 0.15f, 0.12f);
		Place(menu, "exit", 0.75f, 0.75f, 0.15f, 0.12f);
		Place(menu, "yes", 0.3f, 0.6f, 0.15f, 0.12f);
		Place(menu, "no", 0.55f, 0.6f, 0.15f, 0.12f);
	}

	// Levels 1 to 6 (scenes 2 to 7) and survival (scene 8) share one layout.
	static void LevelScene () {
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<FPSController>();
		GunHanddle gun = player.AddComponent<GunHanddle>();
		player.AddComponent<FPSInputController>();
		player.AddComponent<RadarSystem>();
		player.AddComponent<Collider>().radius = 1;
		GameObject view = new GameObject("FPSCamera");
		view.transform.parent = player.transform;
		view.transform.localPosition = new Vector3(0, 1.6f, 0);
		view.AddComponent<Camera>();
		view.AddComponent<AudioSource>();
		gui_script hud = Blank(view.AddComponent<gui_script>());
		Place(hud, "restart", 0.25f, 0.45f, 0.14f, 0.2f);
		Place(hud, "resume", 0.43f, 0.45f, 0.14f, 0.2f);
		Place(hud, "home", 0.61f, 0.45f, 0.14f, 0.2f);
		Place(hud, "fRestart", 0.3f, 0.65f, 0.14f, 0.2f);
		Place(hud, "fHome", 0.56f, 0.65f, 0.14f, 0.2f);
		Place(hud, "tRestart", 0.3f, 0.65f, 0.14f, 0.2f);
		Place(hud, "tHome", 0.56f, 0.65f, 0.14f, 0.2f);

		gun.bullet = Host.Prefab("Bullet");
		gun.bullet.tag = "Bullet";
		gun.bullet.layer = 2;
		gun.bullet.AddComponent<Rigidbody>();
		gun.bullet.AddComponent<Collider>().radius = 0.2f;
		gun.bullet.AddComponent<AudioSource>();
		gun.bullet.AddComponent<AS_SoundOnHit>().Sounds = new[] { new AudioClip { name = "hit1" }, new AudioClip { name = "hit2" }, new AudioClip { name = "hit3" } };

		GameObject dino = Host.Prefab("Dino");
		dino.AddComponent<Animation>();
		dino.AddComponent<NavMeshAgent>();
		dino.AddComponent<Collider>().radius = 3;
		Dino creature = Blank(dino.AddComponent<Dino>());
		creature.distance = 100;
		creature.hit_distance = 10;
		creature.speed = 10;

		GameObject pack = Host.Prefab("Health pack");
		pack.AddComponent<Collider>().radius = 1;
		pack.AddComponent<Healthgain>();

		Dinohandling spawner = new GameObject("Dinohandling").AddComponent<Dinohandling>();
		spawner.dinos = new[] { dino };
		spawner.points = new[] { Point(-6, 0, 40), Point(0, 0, 40), Point(6, 0, 40) };
		spawner.health_points = new[] { Point(-4, 1.6f, 20), Point(4, 1.6f, 20) };
		spawner.healthpack = pack;
		spawner.target = player;
	}

	static Transform Point (float x, float y, float z) {
		GameObject point = new GameObject("Point");
		point.transform.position = new Vector3(x, y, z);
		return point.transform;
	}

	// Sets a button's X, Y, W and H fields, as fractions of the screen.
	static void Place (object target, string button, params float[] values) {
		for (int i = 0; i < 4; i++) target.GetType().GetField(button + "XYWH"[i]).SetValue(target, values[i]);
	}

	// Fills the empty texture, style and skin fields with named blanks, as the editor's serializer would; skins get 24 styles.
	static T Blank<T> (T component) {
		foreach (FieldInfo field in typeof(T).GetFields()) {
			if (field.GetValue(component) != null) continue;
			if (field.FieldType == typeof(Texture2D)) field.SetValue(component, new Texture2D { name = field.Name });
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(component, new GUIStyle { name = field.Name });
			if (field.FieldType == typeof(GUISkin)) field.SetValue(component, new GUISkin { customStyles = Enumerable.Range(0, 24).Select(i => new GUIStyle { name = field.Name + "[" + i + "]" }).ToArray() });
		}
		return component;
	}
}
