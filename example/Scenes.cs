// The host's part of Unity: the assets under their Resources paths and the scenes in build order,
// built as the project's scene files would build them, with each script's fields set as the
// inspector would.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// X positions of the five big galaxy stars; they match the marker positions used in
	/// levelChoose.Start.
	/// </summary>
	static readonly float[] galaxyX = { -7.27f, -3.6f, -0.1f, 3.4f, 6.9f };
	/// <summary>
	/// Stage counts per galaxy: 3 + 4 + 4 + 6 + 9 = 26 stage scenes, which with title and
	/// levelChoose make the 28 scenes.
	/// </summary>
	static readonly int[] stages = { 3, 4, 4, 6, 9 };
	static bool ready;

	/// <summary>
	/// Adds the assets and the 28 scenes once.
	/// </summary>
	public static void Setup()
	{
		if (ready)
		{
			return;
		}
		ready = true;
		AddAssets();
		Engine.AddScene("title", Title);
		Engine.AddScene("levelChoose", LevelChoose);
		for (int g = 1; g <= 5; g++)
		{
			for (int s = 1; s <= stages[g - 1]; s++)
			{
				// Builds names such as "game03_02" for g 3 and s 2; the fixed "0" gives two digits
				// only while g and s stay below 10.
				Engine.AddScene("game0" + g + "_0" + s, Level);
			}
		}
	}

	static void AddAssets()
	{
		foreach (string colour in new[] { "blue", "orange", "purple", "red", "green" })
		{
			// The "satelite_" spelling must match the Resources paths that load it, and tag
			// "object" is the tag Gravity searches for.
			var satellite = new GameObject("satelite_" + colour) { tag = "object" };
			satellite.AddComponent<Renderer>();
			satellite.AddComponent<TrailRenderer>();
			satellite.AddComponent<Rigidbody>();
			satellite.AddComponent<SphereCollider>().radius = 0.5f;
			GameObject trails = Child(satellite, "trails", Vector3.zero);
			trails.AddComponent<ParticleSystem>();
			trails.AddComponent<Renderer>();
			Child(satellite, "lights", Vector3.zero).AddComponent<Light>();
			Engine.AddAsset("Prefabs/satelite_" + colour, satellite);
		}
		for (int g = 1; g <= 5; g++)
		{
			Engine.AddAsset("Prefabs/selectStarBig0" + g, new GameObject("selectStarBig0" + g) { tag = "selectStar" });
			Effect("Prefabs/starCenterExplosion0" + g);
		}
		Engine.AddAsset("Prefabs/gravityRing", new GameObject("gravityRing"));
		foreach (string effect in new[] { "levelTouchEffect", "orbitEffect", "wormholeOut", "scoreExlosion", "wave", "starSmalls/starSmall_white", "starExplosion" })
		{
			Effect("Prefabs/" + effect);
		}
		foreach (string sound in new[] { "burst", "selectStar", "error", "explosion01", "target02", "orbit_down", "noGrav", "singGrav", "hyperspace" })
		{
			Engine.AddAsset("Sounds/" + sound, new AudioClip { name = sound });
		}
	}

	static void Effect(string path)
	{
		// The object is named after the last path segment, so "starSmalls/starSmall_white" gives
		// "starSmall_white".
		var effect = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		effect.AddComponent<DeadTime>().deadTime = 1f;
		Engine.AddAsset(path, effect);
	}

	static GameObject Child(GameObject parent, string name, Vector3 localPosition)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = localPosition;
		return child;
	}

	static GameObject Place(string name, Vector3 position, string tag, float radius)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = position;
		// With a radius of 0 or less no collider is added, so the object cannot be hit by a
		// raycast.
		if (radius > 0f)
		{
			go.AddComponent<SphereCollider>().radius = radius;
		}
		return go;
	}

	static GameObject MainCamera()
	{
		// The "MainCamera" tag is what lets Camera.main find this camera.
		GameObject camera = Place("Main Camera", new Vector3(0f, 0f, -35f), "MainCamera", 0f);
		camera.AddComponent<Camera>();
		return camera;
	}

	static audioManager Audio()
	{
		var sounds = new GameObject("audioManager").AddComponent<audioManager>();
		// Every public AudioSource field gets its own source on the same object, so a new field of
		// that type is filled with no change here.
		foreach (FieldInfo f in typeof(audioManager).GetFields())
		{
			if (f.FieldType == typeof(AudioSource))
			{
				f.SetValue(sounds, sounds.gameObject.AddComponent<AudioSource>());
			}
		}
		return sounds;
	}

	static void Title()
	{
		MainCamera();
		var connect = new GameObject("connect");
		connect.AddComponent<JSUseExample>();
		connect.AddComponent<PlayServicesReceiver>();
		var clock = new GameObject("timer");
		clock.AddComponent<timer>().gText = clock.AddComponent<GUIText>();
		new GameObject("circle1").AddComponent<CircleRotate1>();
		new GameObject("circle2").AddComponent<CircleRotate2>();
		var glass = new GameObject("glass");
		glass.AddComponent<Renderer>().material = new Material(Shader.Find("Diffuse"));
		new GameObject("transp").AddComponent<transp>().g = glass;
	}

	static void LevelChoose()
	{
		MainCamera();
		new GameObject("GameController").AddComponent<windowManager>();
		// levelChoose.Start finds this object by the name "fader" and plays its tween.
		new GameObject("fader").AddComponent<TweenAlpha>().from = 0f;
		Audio();
		var levelName = new GameObject("levelName").AddComponent<UILabel>();
		var warning = new GameObject("warning");
		warning.AddComponent<TweenPosition>().to = new Vector3(0f, -5f, 0f);
		// Starts hidden; levelChoose reaches it through its field, since GameObject.Find cannot
		// see an inactive object.
		warning.SetActive(false);
		var choose = new GameObject("levelChoose").AddComponent<levelChoose>();
		choose.levelName = levelName;
		choose.warning = warning;
		for (int g = 1; g <= 5; g++)
		{
			float x = galaxyX[g - 1];
			// levelChoose.Update matches clicks on these names, starBig01 to starBig05.
			Place("starBig0" + g, new Vector3(x, -17.3f, 0f), "Untagged", 1f);
			if (g >= 2)
			{
				// Galaxies 2 to 5 get a lock at z -1, which is nearer the camera at z -35 than the
				// star at z 0, so a click hits the lock first. The lock must stay active for
				// levelChoose.Awake to find it by name.
				Place("lock0" + g, new Vector3(x, -17.3f, -1f), "lock", 1f);
			}
			// Tag "star" is what levelChoose.Update uses to find the active centre and hide it.
			GameObject center = Place("starCenter0" + g, Vector3.zero, "star", 1.5f);
			var slide = center.AddComponent<TweenPosition>();
			// The start point of -40 matches where levelChoose parks a centre before hiding it.
			slide.from = new Vector3(-40f, 0f, 0f);
			slide.to = Vector3.zero;
			SetField(choose, "starCenter0" + g, center);
			// SetField skips any name that levelChoose does not declare.
			SetField(choose, "starCenterExplosion0" + g, Resources.Load("Prefabs/starCenterExplosion0" + g));
			for (int s = 1; s <= stages[g - 1]; s++)
			{
				string stage = "0" + g + "_0" + s;
				// Local x is 4s - 20, so stage 1 sits at -16 and stage 9 at 16, all at y 8.
				GameObject game = Child(center, "game" + stage, new Vector3(4f * s - 20f, 8f, 0f));
				GameObject small = Child(game, "starSmall" + stage, Vector3.zero);
				small.AddComponent<SphereCollider>().radius = 0.8f;
				small.AddComponent<TouchEffect>();
				// Only each galaxy's first stage starts shown; levelChoose.Awake shows later ones
				// whose key is 1.
				game.SetActive(s < 2);
				SetField(choose, "game" + stage, game);
				// A padlock is made only where levelChoose declares a field, so the first stages
				// and stages 05_07 to 05_09 get none.
				if (typeof(levelChoose).GetField("lock" + stage) != null)
				{
					GameObject padlock = Child(center, "lock" + stage, new Vector3(4f * s - 20f, 8f, -1f));
					padlock.tag = "lock";
					padlock.AddComponent<SphereCollider>().radius = 0.8f;
					SetField(choose, "lock" + stage, padlock);
				}
			}
			// Every centre starts hidden; levelChoose.Start shows the one for the stored galaxy.
			center.SetActive(false);
		}
	}

	static void SetField(object target, string name, object value)
	{
		FieldInfo f = target.GetType().GetField(name);
		if (f != null)
		{
			f.SetValue(target, value);
		}
	}

	/// <summary>
	/// Entries in these three lists are matched against windowManager's GameObject field names; a
	/// name that is not a field has no effect.
	/// </summary>
	static readonly string[] tweenPosition = { "outOfSat", "scores", "scoresText", "attemps", "menuContainer", "deleteAll", "deleteAllNoAds", "faileWindow", "popUpWindow", "popUpWindowNoAds", "pauseText", "purchaseWindow" };
	static readonly string[] tweenAlpha = { "adsOnScreen", "storyContainer", "walkThrough" };
	static readonly string[] hidden = { "outOfSat", "attemp", "clickShield", "successWindow", "faileWindow", "popUpWindow", "pauseText", "menuNoAds", "deleteAllNoAds", "popUpWindowNoAds", "purchaseWindow", "storyContainer", "bonus", "bonusText", "walkThrough" };

	static void Level()
	{
		GameObject camera = MainCamera();
		camera.AddComponent<slingshot>().Planet_one = (GameObject)Resources.Load("Prefabs/satelite_green");
		camera.AddComponent<BlurEffect>();
		camera.AddComponent<cameraShake>();
		camera.AddComponent<adsBanner>();
		var gravity = camera.AddComponent<singleGravity>();
		// All three options are turned on for every stage.
		gravity.sinGravity = gravity.onoffGravity = gravity.hyperS = true;

		var controller = new GameObject("GameController");
		controller.AddComponent<scoreHub>();
		var windows = controller.AddComponent<windowManager>();
		// Only scenes whose name ends in "_01", the first stage of a galaxy, are marked as story
		// stages.
		windows.isStory = Application.loadedLevelName.EndsWith("_01");
		controller.AddComponent<destroyDeadZone>();
		// music is non-null here because Audio fills every AudioSource field.
		Audio().music.Play();

		var lensflare = new GameObject("lensflare");
		lensflare.AddComponent<Light>().intensity = 0f;
		Star("star01", new Vector3(0f, 0f, 0f), true, lensflare);
		Star("star02", new Vector3(12f, 0f, 0f), false, lensflare);
		Place("deadZone", new Vector3(-8f, 0f, 0f), "deadZone", 0f);
		Target("target01", new Vector3(0f, 5f, 0f), 200);
		Target("target02", new Vector3(0f, 10f, 0f), 170);
		Target("target03", new Vector3(12f, 6f, 0f), 10);

		var ui = new GameObject("UI Root");
		var made = new List<GameObject>();
		// Each public GameObject field of windowManager gets a child of "UI Root" with the field's
		// name, assigned to that field.
		foreach (FieldInfo f in typeof(windowManager).GetFields())
		{
			if (f.FieldType == typeof(GameObject))
			{
				GameObject item = Child(ui, f.Name, Vector3.zero);
				f.SetValue(windows, item);
				made.Add(item);
			}
		}
		windows.playOnCost = Child(ui, "playOnCost", Vector3.zero).AddComponent<UILabel>();
		// bonus is only set if windowManager has a public GameObject field of that name, which the
		// loop above filled.
		windows.bonus.AddComponent<UILabel>();
		for (int i = 1; i <= 3; i++)
		{
			// attemp01 to attemp03 sit at x 1, 2 and 3, at y 5.
			Child(ui, "attemp0" + i, new Vector3(i, 5f, 0f));
		}
		foreach (GameObject item in made)
		{
			if (System.Array.IndexOf(tweenPosition, item.name) >= 0)
			{
				item.AddComponent<TweenPosition>().from = new Vector3(0f, -10f, 0f);
			}
			if (System.Array.IndexOf(tweenAlpha, item.name) >= 0)
			{
				item.AddComponent<TweenAlpha>().from = 0f;
			}
			// Everything starts active unless listed in hidden; faileWindow, for example, gets a
			// tween and starts hidden.
			item.SetActive(System.Array.IndexOf(hidden, item.name) < 0);
		}
	}

	static void Star(string name, Vector3 position, bool gravityOn, GameObject lensflare)
	{
		GameObject star = Place(name, position, "star", 1.5f);
		// Of the two stars only star01 pulls; star02 is built with gravity off.
		star.AddComponent<Gravity>().gravityOn = gravityOn;
		var triggers = star.AddComponent<starTriggers>();
		triggers.lensflare = lensflare;
		triggers.starexplosion = (GameObject)Resources.Load("Prefabs/starExplosion");
		var orbit = star.AddComponent<orbitCircle>();
		orbit.vertexCount = 40;
		orbit.xRadius = 6f;
		orbit.yRadius = 4f;
		GameObject zone = Child(star, "gravityZone", Vector3.zero);
		zone.tag = "onOffGravity";
		var field = zone.AddComponent<SphereCollider>();
		field.radius = 2.5f;
		field.isTrigger = true;
		var moon = Child(star, "moon", new Vector3(3f, 0f, 0f)).AddComponent<roateAround>();
		moon.axis = new Vector3(0f, 0f, 1f);
		moon.speed = 20;
	}

	static void Target(string name, Vector3 position, int score)
	{
		GameObject target = Place(name, position, "target", 1f);
		// Place added this collider because the radius 1 is above 0, so GetComponent finds it.
		target.GetComponent<SphereCollider>().isTrigger = true;
		target.AddComponent<targetTriggers>().score = score;
	}
}
