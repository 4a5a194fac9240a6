/*
 * Drives the game through text commands passed to Program.Run and checks what the engine's static
 * state shows afterwards: the loaded level, the live objects in Player.objects, the last frame's
 * GUI calls in Player.drawn, PlayerPrefs, Time and AudioListener. The constructor resets shared
 * statics and boots the levels before each test, and tests that loop boot again on every pass. The
 * helpers find, click and open things, and capture console output, so each test reads as a short
 * script of waits, clicks, loads and trigger entries. The engine keeps all of its state in static
 * lists and fields, so the assembly attribute turns off parallel runs to stop one test's frames
 * from reaching another's objects.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job through the levels that the example builds, driven by its own commands.</summary>
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test. The dashboard
	/// test sets the handbrake and fuel statics to 1 and 15; they are put back to 0 and 100 here so
	/// no later test starts with its lamps lit.
	/// </summary>
	public GameTests()
	{
		MobileCarController.hands = 0;
		DashBoard.fuels = 100;
		Levels.Boot();
	}

	static void Run(params string[] commands) { foreach (string c in commands) Program.Run(c); }
	/// <summary>
	/// FindObjectOfType skips inactive objects and returns the first matching component or null;
	/// casting null gives null, so callers fail only when they use the result.
	/// </summary>
	static T Find<T>() where T : Component => (T)Object.FindObjectOfType(typeof(T));
	/// <summary>
	/// Inactive objects stay in Player.objects, so this finds hidden cars and lamps too. First
	/// throws if no object has that name, which fails the test at that point.
	/// </summary>
	static GameObject Obj(string name) => Player.objects.First(o => o.name == name);
	/// <summary>
	/// Kill removes a destroyed object and its descendants from Player.objects, so this turns false
	/// only once a pending Destroy has been carried out at the end of a frame.
	/// </summary>
	static bool Live(string name) => Player.objects.Any(o => o.name == name);
	/// <summary>
	/// Frame clears Player.drawn before OnGUI, so only the latest frame's calls are searched.
	/// </summary>
	static bool Drew(string style) => Player.drawn.Any(d => d.style == style);

	/// <summary>Clicks the middle of the index-th control with that style or text that the last frame
	/// drew, or else the next frame draws.</summary>
	static void Click(string key, int index = 0)
	{
		// Boxes and labels are drawn but cannot be clicked, so they are left out. The query is
		// deferred: after the wait below, Count and ElementAt run again over the new frame's list
		// rather than the old one.
		var controls = Player.drawn.Where(d => d.kind != "Box" && d.kind != "Label" && (d.style == key || d.text == key));
		// A control is still missing after this one wait, ElementAt throws
		// ArgumentOutOfRangeException.
		if (controls.Count() <= index) Run("wait 0.02");
		Vector2 c = controls.ElementAt(index).rect.center;
		// Invariant formatting keeps a decimal point in the command whatever the machine's
		// culture, so a centre such as 480.5 is not written as 480,5.
		Run(FormattableString.Invariant($"click {c.x} {c.y}"));
	}

	/// <summary>Past the splash (the brain then outlives loads), opens the level with that car picked.</summary>
	static BrainScript Open(int level, int car = 0)
	{
		Run("wait 0.1");
		// This is null if the splash has not yet made the brain, and the next line then throws.
		var brain = Find<BrainScript>();
		// The car is chosen before the load so the level being built can read it; RacingTrack
		// relies on this when it expects racecar1 to racecar3.
		brain.selectedPlayerCar = car;
		// Load builds the level and runs Awake only. Start, Update and OnGUI run in the frames
		// that the wait steps, so Player.drawn holds the new level's controls after this.
		Run("load " + level, "wait 0.02");
		return brain;
	}

	/// <summary>
	/// Report and Debug.Log both write to Console, so this captures script exceptions and prints.
	/// Some tests use it only to keep a noisy run quiet.
	/// </summary>
	static string Output(Action action)
	{
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	[Fact]
	public void Player_goes_from_the_splash_through_the_menus_and_free_ride_to_a_race()
	{
		Run("wait 1.1", "click 834 314", "wait 0.1", "click 120 294", "wait 0.6", "click 860 40", "wait 0.1", "click 116 202", "wait 0.1");
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal((1, 1), (Find<BrainScript>().selectedPlayerCar, Find<BrainScript>().selectedrace));
		// racecar1 must be live, and both the pause button and the turn signal must be drawn in
		// the last frame.
		Assert.True(Live("racecar1") && Drew("pause") && Drew("rtgw"));
	}

	[Fact]
	public void Splash_draws_its_box_then_loads_the_menu_after_a_second()
	{
		Run("wait 0.9");
		Assert.Equal(("Box", "style", 960f), (Player.drawn[0].kind, Player.drawn[0].style, Player.drawn[0].rect.width));
		Assert.Equal(0, Application.loadedLevel);
		// 0.9 and then 0.2 seconds add up to just past one second, which crosses the point where
		// the splash loads level 1.
		Run("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenu_start_shows_loading_and_loads_car_selection()
	{
		Open(1);
		Click("START");
		Assert.Contains(Player.drawn, d => d.text == "LOADING...");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MainMenu_options_opens_the_options_and_exit_quits()
	{
		Open(1);
		Click("OPTIONS");
		Assert.Equal(1, Find<MainMenu>().window);
		Click("BACK");
		Assert.Equal(0, Find<MainMenu>().window);
		// The BACK click changed the menu window, so a frame is run for the main window to be
		// drawn again before Exit is searched.
		Run("wait 0.02");
		Assert.Contains("Application.Quit", Output(() => Click("Exit")));
		Assert.True(Player.quit);
	}

	[Fact]
	public void MainMenu_saved_quality_chooses_the_quality_level()
	{
		// Saved quality 1 is expected to give Beautiful and 0 to give Good. An out-of-range 5 must
		// leave the level that was set by hand, so Fast stays.
		PlayerPrefs.SetInt("quality", 1);
		Open(1);
		Assert.Equal(QualityLevel.Beautiful, QualitySettings.currentLevel);
		PlayerPrefs.SetInt("quality", 0);
		Run("load 1", "wait 0.02");
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		QualitySettings.currentLevel = QualityLevel.Fast;
		PlayerPrefs.SetInt("quality", 5);
		Run("load 1", "wait 0.02");
		Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
	}

	[Fact]
	public void Options_set_volume_quality_and_control_type()
	{
		Open(1);
		Click("OPTIONS");
		Run("wait 0.02");
		Rect slider = Player.drawn.Single(d => d.kind == "HorizontalSlider").rect;
		// A click a quarter of the way along the slider is expected to set the volume to 0.25,
		// checked to two decimal places.
		Run(FormattableString.Invariant($"click {slider.x + slider.width / 4} {slider.center.y}"));
		Assert.Equal(0.25f, AudioListener.volume, 2);
		Click("GOOD");
		Assert.Equal((QualityLevel.Beautiful, 1), (QualitySettings.currentLevel, PlayerPrefs.GetInt("quality")));
		Click("LOW");
		Assert.Equal((QualityLevel.Good, 0), (QualitySettings.currentLevel, PlayerPrefs.GetInt("quality")));
		Click("ACCELEROMETER");
		Assert.Equal(1, PlayerPrefs.GetInt("controlltype"));
		Click("BUTTONS");
		Assert.Equal(0, PlayerPrefs.GetInt("controlltype"));
	}

	[Fact]
	public void CarSelection_car_one_is_free_and_stored_on_the_brain()
	{
		BrainScript brain = Open(2);
		brain.token = 5;
		// The index picks the n-th control styled car1, so car n is index n - 1. Car 1 costs
		// nothing and sets token back to 0.
		Click("car1", 0);
		Assert.Equal((1, 0, 3), (brain.selectedPlayerCar, brain.token, Application.loadedLevel));
	}

	[Fact]
	public void CarSelection_cars_two_to_seven_need_their_price()
	{
		// The prices of cars 2 to 7 in order. On each pass, money one short opens window 1, noten
		// closes it, and the exact price then selects the car and loads level 3; e.g. car 4 fails
		// at 59 and goes through at 60.
		int[] prices = { 20, 40, 60, 80, 100, 150 };
		for (int car = 2; car <= 7; car++)
		{
			Levels.Boot();
			PlayerPrefs.SetInt("money", prices[car - 2] - 1);
			BrainScript brain = Open(2);
			Click("car1", car - 1);
			Assert.Equal(1, Find<CarSelection>().window);
			Run("wait 0.02");
			Click("noten");
			Assert.Equal(0, Find<CarSelection>().window);
			PlayerPrefs.SetInt("money", prices[car - 2]);
			Run("wait 0.02");
			Click("car1", car - 1);
			Assert.Equal((car, 3), (brain.selectedPlayerCar, Application.loadedLevel));
		}
	}

	[Fact]
	public void CarSelection_back_loads_the_menu()
	{
		Open(2);
		Click("back");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MapSelection_map_one_sets_the_type_map_two_opens_the_store()
	{
		BrainScript brain = Open(15);
		Click("MapOneStyle");
		Assert.Equal((1, 3), (brain.type, Application.loadedLevel));
		brain.type = 0;
		Run("load 15", "wait 0.02");
		// OpenURL only prints, so the store link is seen in the captured output, and the map type
		// must stay 0.
		Assert.Contains("OpenURL https://store.example/", Output(() => Click("MapTwoStyle")));
		Assert.Equal((0, 3), (brain.type, Application.loadedLevel));
		Run("load 15", "wait 0.02");
		Click("back");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MapChanger_shows_each_race_by_its_stars_and_loads_race_n_at_level_n_plus_4()
	{
		// Ten races times four star counts gives 40 passes, each from a fresh boot. The control
		// style names the race and its stars; e.g. race 3 with 2 stars is map3st2 and loads level
		// 7.
		for (int race = 1; race <= 10; race++)
			for (int stars = 0; stars <= 3; stars++)
			{
				Levels.Boot();
				PlayerPrefs.SetInt("star" + race, stars);
				BrainScript brain = Open(4);
				Assert.Equal(10, Player.drawn.Count(d => d.style.StartsWith("map")));
				Click($"map{race}st{stars}");
				Assert.Equal((race, race + 4), (brain.selectedrace, Application.loadedLevel));
			}
		Run("load 4", "wait 0.02");
		Click("back");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void BrainScript_reads_saved_money_and_stars_and_outlives_loads()
	{
		PlayerPrefs.SetInt("money", 7);
		PlayerPrefs.SetInt("star10", 3);
		BrainScript brain = Open(1);
		Run("load 2", "wait 0.02");
		// The brain was kept with DontDestroyOnLoad, so the same instance, and not a new copy,
		// survives loading level 2.
		Assert.Same(brain, Find<BrainScript>());
		Assert.Equal((7, 3), (brain.MoneyCount, brain.starr10));
	}

	[Fact]
	public void DontDestroy_keeps_its_object_across_loads()
	{
		GameObject music = Obj("music");
		// Two loads run back to back with no frame between them; each kills every root that is not
		// kept, so only the splash goes while the music stays.
		Run("load 1", "load 2");
		Assert.Same(music, Obj("music"));
		Assert.False(Live("splash"));
	}

	[Fact]
	public void PauseMenu_pauses_toggles_aids_and_returns_to_the_menu()
	{
		PlayerPrefs.SetInt("camera", 1);
		BrainScript brain = Open(5);
		Assert.False(Obj("camerabutton").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("camera"));
		brain.token = 3;
		Run("wait 0.02");
		Assert.Contains(Player.drawn, d => d.style == "ring2" && d.text == "3");
		Click("pause");
		Assert.Equal((0f, true), (Time.timeScale, AudioListener.pause));
		// Pause menu buttons by index: clicking 2 and then 3 turns ABS and ESP on. Clicking 4
		// turns TCS on and clicking 2 again turns ABS off, which gives (0, 1, 1).
		Click("menu", 2);
		Click("menu", 3);
		Assert.Equal((1, 1, 0), (PlayerPrefs.GetInt("abspresed"), PlayerPrefs.GetInt("esppresed"), PlayerPrefs.GetInt("tcspresed")));
		Click("menu", 4);
		Click("menu", 2);
		Assert.Equal((0, 1, 1), (PlayerPrefs.GetInt("abspresed"), PlayerPrefs.GetInt("esppresed"), PlayerPrefs.GetInt("tcspresed")));
		Assert.True(Drew("absg") && Drew("espgfalse") && Drew("tcsgfalse"));
		// Index 1 resumes play with time at full speed and sound unpaused. Index 0, after pausing
		// again, loads level 1 and must restore both as well.
		Click("menu", 1);
		Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
		Click("pause");
		Click("menu", 0);
		Assert.Equal((1, 1f, false), (Application.loadedLevel, Time.timeScale, AudioListener.pause));
	}

	[Fact]
	public void Gui_turned_pause_button_toggles_pause_until_the_scene_is_left()
	{
		Open(3);
		Click("pause");
		Assert.Equal((0f, true), (Time.timeScale, AudioListener.pause));
		Click("pause");
		Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
		Click("pause");
		Click("Menu");
		Assert.Equal((4, 1f, false), (Application.loadedLevel, Time.timeScale, AudioListener.pause));
	}

	[Fact]
	public void Freeride_menu_loads_race_selection()
	{
		Open(3);
		Click("Menu");
		Assert.Equal(4, Application.loadedLevel);
	}

	/// <summary>
	/// Opens free ride with car 1 and waits half a second, since the spawner shows the chosen car
	/// only from then; see the spawner test.
	/// </summary>
	static advancedcontrolls Dashboard()
	{
		Open(3, 1);
		Run("wait 0.5");
		return Obj("car1").GetComponent<advancedcontrolls>();
	}

	[Fact]
	public void Dashboard_turn_signal_blinks_with_the_looping_sound_until_pressed_again()
	{
		advancedcontrolls dash = Dashboard();
		Click("rtgw");
		// The right signal turns on with its lamp lit and t at 255. The lamp is still on after 0.3
		// s, off after 0.6 s with t at 0, and on again after a further 0.5 s.
		Assert.True(dash.rtg && dash.rigtturn.gameObject.activeSelf && dash.t == 255);
		Assert.True(dash.audio.loop && dash.audio.isPlaying && dash.audio.clip == dash.turnsound);
		Run("wait 0.3");
		Assert.True(dash.rigtturn.gameObject.activeSelf);
		Run("wait 0.3");
		Assert.False(dash.rigtturn.gameObject.activeSelf);
		Assert.Equal(0, dash.t);
		Run("wait 0.5");
		Assert.True(dash.rigtturn.gameObject.activeSelf);
		// rtgg ends the signal and stops the looping sound at once; the lamp goes dark only in the
		// following frame.
		Click("rtgg");
		Assert.False(dash.rtg || dash.audio.loop || dash.audio.isPlaying);
		Run("wait 0.02");
		Assert.False(dash.rigtturn.gameObject.activeSelf);
		Click("rtgw");
		Run("wait 0.4");
		Assert.True(dash.rigtturn.gameObject.activeSelf && dash.t == 255);
	}

	[Fact]
	public void Dashboard_other_signal_and_hazard_lights_take_over()
	{
		advancedcontrolls dash = Dashboard();
		Click("rtgw");
		Click("ltgw");
		Assert.True(!dash.rtg && dash.ltg && dash.leftturn.gameObject.activeSelf);
		Run("wait 0.3");
		// Hazard lights clear both turn signals. After 0.3 s both lamps are lit and the right
		// signal is drawn as a box that cannot be clicked.
		Click("avn");
		Assert.True(!dash.rtg && !dash.ltg && dash.avar);
		Run("wait 0.3");
		Assert.Contains(Player.drawn, d => d.kind == "Box" && d.style == "rtgw");
		Assert.True(dash.leftturn.gameObject.activeSelf && dash.rigtturn.gameObject.activeSelf && dash.t == 255);
		Click("avr");
		Assert.False(dash.avar || dash.audio.isPlaying);
	}

	[Fact]
	public void Dashboard_headlights_cycle_and_camera_button_swaps_cameras()
	{
		advancedcontrolls dash = Dashboard();
		Texture Tex(Transform lamp) => lamp.renderer.material.GetTexture("_MainTex");
		// Each click moves to the next of three states, 0 to 1 to 2 and back to 0. Lamp and dash
		// textures swap between their lit and plain versions to match.
		Click("loff");
		Assert.True(dash.light == 1 && dash.light1.gameObject.activeSelf && Tex(dash.Lb) == dash.Lbl && Tex(dash.Dash) == dash.Dashl);
		Click("lone");
		Assert.True(dash.light == 2 && !dash.light1.gameObject.activeSelf && dash.light2.gameObject.activeSelf && Tex(dash.Hb) == dash.Hbl);
		Click("ltwo");
		Assert.True(dash.light == 0 && !dash.light2.gameObject.activeSelf);
		Assert.True(Tex(dash.Lb) == dash.Lbb && Tex(dash.Hb) == dash.Hbb && Tex(dash.Dash) == dash.Dashb);
		Click("camera");
		Assert.True(!dash.cam1.gameObject.activeSelf && dash.cam2.gameObject.activeSelf);
		Click("camera");
		Assert.True(dash.cam1.gameObject.activeSelf && !dash.cam2.gameObject.activeSelf);
	}

	[Fact]
	public void Dashboard_lamps_follow_handbrake_and_fuel_and_exit_restart_load()
	{
		advancedcontrolls dash = Dashboard();
		Assert.False(dash.hand.gameObject.activeSelf || dash.fuel.gameObject.activeSelf);
		MobileCarController.hands = 1;
		// With fuel at 15 the fuel lamp lights, and at 15.5 it goes out, so the lamp's limit lies
		// between those two values.
		DashBoard.fuels = 15;
		Run("wait 0.02");
		Assert.True(dash.hand.gameObject.activeSelf && dash.fuel.gameObject.activeSelf);
		DashBoard.fuels = 15.5f;
		Run("wait 0.02");
		Assert.False(dash.fuel.gameObject.activeSelf);
		Click("restart");
		Assert.Equal(2, Application.loadedLevel);
		// Restart left for level 2, so the dashboard is opened again before exit is tried.
		Dashboard();
		Click("exit");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Coins_add_money_and_token_play_their_clip_and_go()
	{
		PlayerPrefs.SetInt("money", 5);
		BrainScript brain = Open(3);
		foreach (var (coin, money) in new[] { ("coin1", 6), ("coin2", 8) })
		{
			GameObject o = Obj(coin);
			// A trigger entry collects the coin and disables its collider. Player.Trigger ignores
			// a target whose collider is disabled, so the second entry adds nothing. The coin is
			// still live at 0.9 s and gone by 1.1 s, and after both coins token is 2.
			Run($"enter {coin} car1");
			Assert.Equal((money, money), (brain.MoneyCount, PlayerPrefs.GetInt("money")));
			Assert.True(o.GetComponent<AudioSource>().isPlaying && !o.renderer.enabled && !o.GetComponent<Collider>().enabled);
			Run($"enter {coin} car1", "wait 0.9");
			Assert.True(Live(coin));
			Run("wait 0.2");
			Assert.False(Live(coin));
		}
		Assert.Equal(2, brain.token);
	}

	[Fact]
	public void TimeBonus_adds_seconds_only_for_the_timeplus_object()
	{
		Open(5);
		start clock = Find<start>();
		// An entry by anything other than timeplus leaves the bonus in place; timeplus adds ten
		// seconds and removes it.
		Run("enter bonus coin1", "wait 0.02");
		Assert.True(Live("bonus"));
		float before = clock.myTimer;
		Run("enter bonus timeplus");
		Assert.Equal(before + 10, clock.myTimer, 3);
		Run("wait 0.02");
		Assert.False(Live("bonus"));
	}

	[Fact]
	public void Spawner_hides_all_cars_then_shows_the_selected_one_from_half_a_second()
	{
		Open(3, 6);
		// Every car starts hidden. At 0.44 s car 6 is still off, and by 0.5 s it is the only car
		// shown.
		Assert.DoesNotContain(Player.objects, o => o.name.StartsWith("car") && o.activeSelf);
		Run("wait 0.44");
		Assert.False(Obj("car6").activeSelf);
		Run("wait 0.06");
		Assert.Equal(new[] { "car6" }, Player.objects.Where(o => o.name.StartsWith("car") && o.activeSelf).Select(o => o.name));
	}

	[Fact]
	public void RacingTrack_places_cars_one_to_three_at_the_start_turned_round()
	{
		for (int car = 1; car <= 3; car++)
		{
			Levels.Boot();
			Open(5, car);
			Transform placed = Obj("racecar" + car).transform;
			// Cars 1 to 3 are placed at the same start point, turned 180 degrees about y. Car 4
			// builds none of the race cars.
			Assert.Equal("(10, 0.5, 5)", placed.position.ToString());
			Assert.Equal(180, placed.eulerAngles.y, 3);
		}
		Levels.Boot();
		Open(5, 4);
		Assert.False(Live("racecar1") || Live("racecar2") || Live("racecar3"));
	}

	[Fact]
	public void NewBehaviourScript_spawns_to_its_maximum_second_prefab_at_four_points()
	{
		Open(3);
		Find<NewBehaviourScript>().spwnedmax = 300;
		// Seven seconds of spawning with the cap raised to 300; the console is captured only to
		// keep the run quiet.
		Output(() => Run("wait 7"));
		Assert.Equal(300, Find<NewBehaviourScript>().spavned);
		var spawned = Player.objects.Where(o => o.name == "coin" || o.name == "coinx2").ToList();
		Assert.Equal(300, spawned.Count);
		Assert.Contains(spawned, o => o.name == "coinx2");
		foreach (GameObject coin in spawned)
		{
			// Coins are expected about ten units apart along x, so x / 10 rounded gives the spawn
			// point; e.g. x = 200 is point 20, one of the four that hold coinx2.
			int point = (int)Math.Round(coin.transform.position.x / 10);
			Assert.Equal(new[] { 7, 20, 32, 35 }.Contains(point), coin.name == "coinx2");
			Assert.InRange(point, 1, 43);
		}
	}

	[Fact]
	public void Antiroll_bar_pushes_grounded_wheels_apart_by_travel_difference()
	{
		GameObject car = Dashboard().gameObject;
		var bar = car.GetComponent<Antiroll_Bar>();
		var body = car.GetComponent<Rigidbody>();
		// Puts the contact below the wheel by its radius plus travel times suspension distance, so
		// travel is a fraction of the suspension. Travel of 0.3 and 0.7 is expected to give +2000
		// and -2000; with the right wheel in the air the left alone gets 3500, the only force
		// recorded.
		WheelHit At(WheelCollider w, float travel) => new WheelHit { point = w.transform.position - Vector3.up * (w.radius + travel * w.suspensionDistance) };
		bar.WheelL.contact = At(bar.WheelL, 0.3f);
		bar.WheelR.contact = At(bar.WheelR, 0.7f);
		Run("wait 0.02");
		Assert.Equal(2000, body.forces[bar.WheelL.transform.position].y, 0);
		Assert.Equal(-2000, body.forces[bar.WheelR.transform.position].y, 0);
		body.forces.Clear();
		bar.WheelR.contact = null;
		Run("wait 0.02");
		Assert.Equal(3500, body.forces[bar.WheelL.transform.position].y, 0);
		Assert.Single(body.forces);
	}

	[Fact]
	public void CarCamAround_orbits_at_thirty_degrees_a_second_looking_at_the_car()
	{
		Open(2);
		Run("wait 2.98");
		Transform cam = Obj("camera").transform, car = Obj("showroom").transform;
		Assert.Equal(3, Find<CarCamAround>().rot, 2);
		Vector3 away = cam.position - car.position;
		Assert.InRange(Math.Atan2(-away.x, -away.z) * 180 / Math.PI, -140, -130);
		Vector3 look = cam.rotation * Vector3.forward, toCar = (car.position - cam.position) / (car.position - cam.position).magnitude;
		// The camera's forward direction must be within 0.1 of the unit vector from camera to car.
		Assert.True((look - toCar).magnitude < 0.1f);
	}

	[Fact]
	public void Hud_images_place_their_textures_as_worked_out_for_1920x1080()
	{
		Open(3);
		// The screen size is set before the wait so the next frame lays out the HUD for 1920x1080.
		Screen.width = 1920;
		Screen.height = 1080;
		Run("wait 0.02");
		string Inset(string hud) => Obj(hud).GetComponent<GUITexture>().pixelInset.ToString();
		Assert.Equal("1365.85 10 240 180", Inset("Breake"));
		Assert.Equal("1590 475.2 320 176", Inset("handb"));
		Assert.Equal("480 170.77 960 480", Inset("camera"));
		Assert.Equal("1670 10 240 360", Inset("GazeImageOverlay"));
		Assert.Equal("10 5 240 480", Inset("CornerImage"));
		Assert.Equal("250 5 240 480", Inset("OffsetImage"));
	}

	[Fact]
	public void Fps_shows_the_average_rate_each_half_second_and_needs_a_gui_text()
	{
		Open(3);
		Run("wait 0.52");
		// The text shows the average rate after half a second of frames.
		Assert.Equal("50.00", Obj("fps").GetComponent<GUIText>().text);
		// A new object made in play joins the level, and AddComponent wakes the script at once.
		// The next frame's Start finds no GUIText, prints the message and disables the script.
		var bare = new GameObject("bare").AddComponent<fps>();
		Assert.Contains("FramesPerSecond needs a GUIText component!", Output(() => Run("wait 0.02")));
		Assert.False(bare.enabled);
	}

	[Fact]
	public void Mesher_combines_the_children_in_world_space_with_the_first_material()
	{
		Open(3);
		GameObject houses = Obj("houses");
		Mesh mesh = houses.GetComponent<MeshFilter>().mesh;
		// The two children's vertices come out in world space, each triangle renumbered after the
		// first mesh's; the children's renderers are switched off, and the parent uses house0's
		// material.
		Assert.Equal("(0, 0, 80) (0, 1, 80) (0, 0, 81) (20, 0, 80) (20, 1, 80) (20, 0, 81)", string.Join(" ", mesh.vertices));
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, mesh.triangles);
		Assert.Same(Obj("house0").renderer.sharedMaterial, houses.renderer.sharedMaterial);
		Assert.False(Obj("house0").renderer.enabled || Obj("house1").renderer.enabled);
	}

	[Fact]
	public void Water_shows_far_then_near_on_entering_and_far_on_leaving()
	{
		Open(3);
		bool Near() => Obj("nearwater").renderer.enabled && !Obj("farwater").renderer.enabled;
		Assert.True(!Obj("nearwater").renderer.enabled && Obj("farwater").renderer.enabled);
		Run("enter water car1");
		Assert.True(Near());
		Run("exit water car1");
		Assert.False(Near());
		Assert.True(Obj("farwater").renderer.enabled);
	}

	[Fact]
	public void Rain_particle_past_max_energy_makes_one_splash_and_is_spent()
	{
		Open(3);
		ParticleEmitter rain = Obj("rain").GetComponent<ParticleEmitter>();
		// The particle with energy 6 makes one splash at its position and is removed, while the
		// one with energy 1 stays, so one particle is left.
		rain.particles = new[] { new Particle { position = new Vector3(1, 2, 3), energy = 6 }, new Particle { energy = 1 } };
		Assert.Contains("Hit Surface.", Output(() => Run("wait 0.02")));
		Assert.Equal(1, rain.particleCount);
		Assert.Equal("(1, 2, 3)", Obj("raindrop").transform.position.ToString());
		Output(() => Run("wait 0.2"));
		Assert.Single(Player.objects, o => o.name == "raindrop");
		Output(() => Run("wait 0.32"));
		Assert.False(Live("raindrop"));
		rain.particles = new Particle[0];
		// An empty particle array must not throw. Report prints each exception's type name, and
		// those names end in Exception, so a thrown error shows up here.
		Assert.DoesNotContain("Exception", Output(() => Run("wait 0.02")));
	}

	[Fact]
	public void PreviewScript_click_swaps_rain_and_snow()
	{
		Open(3);
		Run("click 480 320");
		Assert.True(!Obj("rain").activeSelf && Obj("snow").activeSelf);
		Run("click 480 320");
		Assert.True(Obj("rain").activeSelf && !Obj("snow").activeSelf);
	}

	[Fact]
	public void Destroybutton_removes_the_pedals_once_the_control_type_is_accelerometer()
	{
		Open(3);
		Run("wait 0.1");
		Assert.True(Live("gas") && Live("steerleft"));
		// Once the control type is 1, the next frame removes the pedal and steering objects.
		PlayerPrefs.SetInt("controlltype", 1);
		Run("wait 0.02");
		Assert.False(Live("gas") || Live("steerleft"));
	}

	[Fact]
	public void Rotate_turns_by_its_speed_each_second()
	{
		Open(3);
		Transform coin = Obj("coin1").transform;
		float before = coin.eulerAngles.y;
		Run("wait 0.5");
		// Adding 360 and taking the remainder copes with the angle passing 0; e.g. 350 before and
		// 35 after gives 45.
		Assert.Equal(45, (coin.eulerAngles.y - before + 360) % 360, 1);
	}

	[Fact]
	public void SetScrollSpeed_moves_the_timer_by_speed_each_second_or_back_when_flipped()
	{
		Open(3);
		Material water = Obj("farwater").renderer.material;
		float before = water.GetFloat("_EnvTimer");
		Run("wait 1");
		// After one second the timer has risen by 0.5. Once flipped, two seconds take it down by
		// 1, ending 0.5 below where it began.
		Assert.Equal(before + 0.5f, water.GetFloat("_EnvTimer"), 3);
		Obj("farwater").GetComponent<SetScrollSpeed>().flipDirection = true;
		Run("wait 2");
		Assert.Equal(before - 0.5f, water.GetFloat("_EnvTimer"), 3);
	}
}
