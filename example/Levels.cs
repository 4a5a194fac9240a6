// The build's levels, made in code from the game's own scripts as the Unity player would load
// them from scenes. Art is missing: each style, skin, clip, texture and material that no script sets
// is a blank placeholder named after its field.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// The length of one simulated frame in seconds; Program's wait runs round(S / Step) frames, so
	/// wait 1 runs 50 frames, and a click runs one.
	/// </summary>
	public const float Step = 0.02f;
	/// <summary>
	/// Fill compares a field's declared type exactly against this list, so a field declared with a
	/// type derived from one of these stays null.
	/// </summary>
	static readonly Type[] Placeholders = { typeof(GUIStyle), typeof(GUISkin), typeof(AudioClip), typeof(Texture), typeof(Material) };

	/// <summary>A fresh start on a 960x640 screen at level 0.</summary>
	public static void Boot()
	{
		Player.Reset();
		// PauseMenu and gui lay out for 480x320 and scale by Screen over that, so this size
		// doubles both axes.
		Screen.width = 960;
		Screen.height = 640;
		// Every level needs its builder in place before Load(0) below.
		Player.levels[0] = Splash;
		Player.levels[1] = () => Make("MainMenu", typeof(MainMenu));
		Player.levels[2] = CarChoice;
		Player.levels[3] = FreeRide;
		Player.levels[4] = () => Make("MapChanger", typeof(MapChanger));
		for (int n = 5; n <= 14; n++) Player.levels[n] = Race;
		Player.levels[15] = () => Make("MapSelection", typeof(MapSelection));
		Player.Load(0);
	}

	static void Splash()
	{
		Make("splash", typeof(start));
		Make("BrainScript", typeof(BrainScript));
		// Fill gives the source a placeholder clip of length 0, so loop must be set or the stub's
		// isPlaying turns false at once.
		AudioSource music = Make("music", typeof(AudioSource), typeof(dontDestroy)).GetComponent<AudioSource>();
		music.loop = true;
		music.Play();
	}

	static void CarChoice()
	{
		Make("CarSelection", typeof(CarSelection));
		GameObject car = Make("showroom");
		GameObject cam = Make("camera", typeof(CarCamAround));
		// Starts at the world height 1.25 that CarCamAround eases toward and 5 from the car, its
		// orbit distance; until target is set that script's LateUpdate returns at once.
		cam.transform.position = new Vector3(0, 1.25f, -5);
		cam.GetComponent<CarCamAround>().target = car.transform;
	}

	static void FreeRide()
	{
		var cars = Make("spawner", typeof(spawner)).GetComponent<spawner>();
		// Fills the spawner's fields car1 to car7; Set throws if the script has no public field of
		// that name.
		for (int i = 1; i <= 7; i++) Set(cars, "car" + i, Car("car" + i));
		Make("Freeride", typeof(Freeride));
		Make("gui", typeof(gui));
		Make("fps", typeof(GUIText), typeof(fps));
		foreach (Type hud in new[] { typeof(Breake), typeof(handb), typeof(camera), typeof(GazeImageOverlay), typeof(CornerImage), typeof(OffsetImage) })
			Make(hud.Name, typeof(GUITexture), hud);
		foreach (string pad in new[] { "gas", "brake", "steerleft", "steerright" })
			Make(pad, typeof(GUITexture), typeof(destroybutton));
		Coin("coin1", typeof(trigger), new Vector3(0, 0.5f, 20));
		Coin("coin2", typeof(trigger2), new Vector3(0, 0.5f, 40));

		var coins = Make("NewBehaviourScript", typeof(NewBehaviourScript)).GetComponent<NewBehaviourScript>();
		coins.prefab = Player.Prefab(Coin("coin", typeof(trigger), Vector3.zero)).transform;
		coins.prefab2 = Player.Prefab(Coin("coinx2", typeof(trigger2), Vector3.zero)).transform;
		// A row of 43 points at z 60, 10 apart: spawn1 at (10, 0.5, 60) up to spawn43 at (430,
		// 0.5, 60), each stored in the script field of the same name.
		for (int i = 1; i <= 43; i++)
		{
			GameObject point = Make("spawn" + i);
			point.transform.position = new Vector3(i * 10, 0.5f, 60);
			Set(coins, "spawn" + i, point.transform);
		}

		var water = Make("water", typeof(Collider), typeof(ShowOnlyOneWaterObject)).GetComponent<ShowOnlyOneWaterObject>();
		water.nearWaterObject = Make("nearwater", typeof(MeshRenderer));
		water.farWaterObject = Make("farwater", typeof(MeshRenderer), typeof(SetScrollSpeed));
		// Fill skips the renderer, whose material list is an array that starts empty rather than
		// null, so the material is set here.
		water.farWaterObject.renderer.sharedMaterial = new Material { name = "water" };
		water.farWaterObject.GetComponent<SetScrollSpeed>().speed = 0.5f;

		GameObject houses = Make("houses");
		for (int i = 0; i < 2; i++)
		{
			GameObject house = Child(houses, "house" + i, typeof(MeshFilter), typeof(MeshRenderer));
			// Local to houses, which stays at the origin: house0 at (0, 0, 80), house1 at (20, 0,
			// 80).
			house.transform.localPosition = new Vector3(i * 20, 0, 80);
			house.GetComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, Vector3.forward }, triangles = new[] { 0, 1, 2 } };
			house.renderer.sharedMaterial = new Material { name = "houses" };
		}
		houses.AddComponent(typeof(mesher));

		GameObject rain = Make("rain", typeof(ParticleEmitter), typeof(ParticleHit), typeof(SplashScript_Legacy));
		var drops = rain.GetComponent<ParticleEmitter>();
		drops.maxEnergy = 5;
		// Particles at (0, 10, 0), (1, 10, 0) and (2, 10, 0); the stub drops any with energy 0 or
		// less, so energy 1 keeps all three.
		drops.particles = Enumerable.Range(0, 3).Select(i => new Particle { position = new Vector3(i, 10, 0), energy = 1 }).ToArray();
		rain.GetComponent<SplashScript_Legacy>().splash = Player.Prefab(Make("raindrop")).transform;
		GameObject snow = Make("snow");
		snow.SetActive(false);
		var weather = Make("weather", typeof(PreviewScript)).GetComponent<PreviewScript>();
		weather.rainPrefab = rain;
		weather.snowPrefab = snow;
	}

	/// <summary>Races 1 to 10; the car that the player picked starts at the start position.</summary>
	static void Race()
	{
		var track = Make("RacingTrack", typeof(RacingTrack)).GetComponent<RacingTrack>();
		track.CAR1 = Player.Prefab(Car("racecar1")).transform;
		track.CAR2 = Player.Prefab(Car("racecar2")).transform;
		track.CAR3 = Player.Prefab(Car("racecar3")).transform;
		// The car's start point is (10, 0.5, 5).
		track.xpos1 = 10;
		track.ypos1 = 0.5f;
		track.zpos1 = 5;
		// Made before the bonus and PartsTracker, whose Awake looks up a start object; TimeBonus
		// fails on a null lookup when its trigger fires.
		var clock = Make("clock", typeof(start)).GetComponent<start>();
		clock.myTimer = 120;
		clock.window = 1;
		// When the object named timeplus enters the bonus, myTimer goes from 120 to 130 and the
		// bonus is destroyed; timeplus needs a Collider because Program's enter passes the
		// entering object's Collider.
		Make("bonus", typeof(Collider), typeof(TimeBonus)).GetComponent<TimeBonus>().timeplus = 10;
		Make("timeplus", typeof(Collider));
		Make("PartsTracker", typeof(PartsTracker));
		Make("PauseMenu", typeof(PauseMenu));
		// PauseMenu's Start finds this object by the tag camb and hides it; without the tag it
		// would call SetActive on null.
		Make("camerabutton", typeof(GUITexture)).tag = "camb";
		Coin("coin1", typeof(trigger), new Vector3(10, 0.5f, 30));
	}

	/// <summary>A car with its body collider, anti-roll bar on two wheels and the dashboard.</summary>
	static GameObject Car(string name)
	{
		GameObject car = Make(name, typeof(Collider), typeof(Rigidbody), typeof(advancedcontrolls), typeof(Antiroll_Bar));
		var dash = car.GetComponent<advancedcontrolls>();
		// Each part is an empty child whose Transform goes into the advancedcontrolls field of the
		// same name.
		foreach (string part in new[] { "cam1", "cam2", "light1", "light2", "wipl", "wipr", "fuel", "rigtturn", "leftturn", "hand" })
			Set(dash, part, Child(car, part).transform);
		foreach (string lamp in new[] { "Hb", "Lb", "Dash" })
		{
			GameObject glass = Child(car, lamp, typeof(MeshRenderer));
			glass.renderer.sharedMaterial = new Material { name = lamp };
			Set(dash, lamp, glass.transform);
		}
		dash.mySource = dash.mySource2 = car.GetComponent<AudioSource>();
		var bar = car.GetComponent<Antiroll_Bar>();
		// The wheels sit 1.6 apart, at x -0.8 and 0.8, each raised 0.3, the same as its radius.
		bar.WheelL = Wheel(car, "wheelL", -0.8f);
		bar.WheelR = Wheel(car, "wheelR", 0.8f);
		return car;
	}

	static WheelCollider Wheel(GameObject car, string name, float x)
	{
		var wheel = Child(car, name, typeof(WheelCollider)).GetComponent<WheelCollider>();
		wheel.transform.localPosition = new Vector3(x, 0.3f, 0);
		wheel.radius = 0.3f;
		wheel.suspensionDistance = 0.2f;
		return wheel;
	}

	/// <summary>A spinning pickup; its clip lasts a second.</summary>
	static GameObject Coin(string name, Type pickup, Vector3 position)
	{
		// pickup must have a public AudioClip field named impact; Fill gives it a placeholder,
		// whose length is then set to 1.
		GameObject coin = Make(name, typeof(AudioSource), typeof(MeshRenderer), typeof(Collider), pickup, typeof(Rotate));
		coin.transform.position = position;
		((AudioClip)pickup.GetField("impact").GetValue(coin.GetComponent(pickup))).length = 1;
		coin.GetComponent<Rotate>().speed = new Vector3(0, 90, 0);
		return coin;
	}

	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject child = Make(name, components);
		// Parenting comes after Make, so the components are already filled; positions set later
		// are local to the parent.
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// A missing public instance field makes GetField return null and this throw
	/// NullReferenceException; a value of the wrong type makes SetValue throw ArgumentException.
	/// </summary>
	static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

	static GameObject Make(string name, params Type[] components)
	{
		var o = new GameObject(name);
		// Each component is filled as it is added, so placeholders exist before the caller reads
		// or overrides a field.
		foreach (Type type in components) Fill(o.AddComponent(type));
		return o;
	}

	/// <summary>Fills the inspector values that no script sets with placeholders named after their fields.</summary>
	static void Fill(Component c)
	{
		// Only null public fields are filled, so values a script already sets are kept;
		// PauseMenu.ring1, for example, becomes a GUIStyle named ring1, which show prints as its
		// controls' style.
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.GetValue(c) == null && Placeholders.Contains(f.FieldType))
			{
				object placeholder = Activator.CreateInstance(f.FieldType);
				f.FieldType.GetField("name").SetValue(placeholder, f.Name);
				f.SetValue(c, placeholder);
			}
	}
}
