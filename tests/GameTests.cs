using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test runs the scripts as the stand-in's Engine does, from an empty scene at time 0.
public class GameTests {
	/// <summary>
	/// Xunit builds a new instance for each test, so this reset runs before every one.
	/// </summary>
	public GameTests() {
		Application.LoadLevel(0);
		// LoadLevel keeps objects marked with DontDestroyOnLoad, so Clear also drops those, such
		// as a communicator left by an earlier test.
		Engine.scene.Clear();
		// A frame of minus the current time brings Time.time back to exactly 0; with the scene
		// empty, no script sees the negative deltaTime.
		Engine.Frame(-Time.time);
		Input.touches = new Touch[0];
	}

	static T Add<T>(GameObject o = null) where T : Component, new() => (o ?? new GameObject("o")).AddComponent<T>();

	static void Run(float seconds, float step = 0.1f) {
		// Rounding the frame count guards against float error: 0.3f / 0.1f is not exactly 3, but
		// rounds to 3 frames.
		for (int i = 0; i < Math.Round(seconds / step); i++) Engine.Frame(step);
	}

	static string Log(Action action) {
		var log = new StringWriter();
		var stdout = Console.Out;
		Console.SetOut(log);
		try { action(); } finally { Console.SetOut(stdout); }
		return log.ToString();
	}

	static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);

	static void Touch(float x, float y) => Input.touches = new[] { new Touch { position = new Vector2(x, y) } };

	[Fact]
	public void AddsCaller_SetsUpAdsInTheFirstLevelAndShowsOneInterstitialAfterStart() {
		var log = Log(() => { Add<AddsCaller>(new GameObject("ads")); Run(0.3f); });
		Assert.Contains("AppLovin: SDK key set to YOUR_APPLOVIN_SDK_KEY\nAppLovin: SDK initialized\nAppLovin: interstitial preloaded\nRevMob: started for ads", log);
		// Splitting on the text gives two pieces only when it occurs exactly once, so this checks
		// for a single interstitial in the three frames.
		Assert.Equal(2, log.Split("Chartboost: interstitial shown at Default").Length);

		// In level 2 the AppLovin setup is expected to be skipped, while Chartboost is still
		// shown.
		Application.LoadLevel(2);
		log = Log(() => { Add<AddsCaller>(); Engine.Frame(0.1f); });
		Assert.DoesNotContain("AppLovin", log);
		Assert.Contains("Chartboost", log);
	}

	[Fact]
	public void AreaScript_SendsOnlyKeepersBackToTheirStartPosition() {
		var area = Add<Area_Script>();
		foreach (var tag in new[] { "GoalKeeper", "GoalKeeper_Oponent", "Player" }) {
			var keeper = new GameObject(tag) { tag = tag };
			keeper.transform.position = new Vector3(1, 0, 2);
			var collider = Add<Collider>(keeper);
			// Each object's first frame runs Start, which records (1, 0, 2) as its origin; after
			// the move and OnTriggerExit, the next Update sends both keeper tags back to x 1,
			// while the Player tag stays at 9.
			Add<GoalKeeper_Script>(keeper);
			Engine.Frame(0.1f);
			keeper.transform.position = new Vector3(9, 0, 9);
			area.gameObject.SendMessage("OnTriggerExit", collider);
			Engine.Frame(0.1f);
			Assert.Equal(tag == "Player" ? 9 : 1, keeper.transform.position.x);
		}
	}

	[Fact]
	public void Communicator_StaysThroughLoadLevel() {
		var communicator = Add<Communicator>().gameObject;
		new GameObject("other");
		// Only the object marked to be kept should remain in the scene after loading.
		Application.LoadLevel(1);
		Assert.Equal(new[] { communicator }, Engine.scene);
	}

	[Fact]
	public void LookAtBehaviour_FacesItsTargetOnlyWhenItHasOne() {
		var look = Add<LookAtBehaviour>();
		look.transform.eulerAngles = new Vector3(0, 10, 0);
		Engine.Frame(0.1f);
		Assert.Equal(10, look.transform.eulerAngles.y);

		look.Target = new GameObject("target").transform;
		// The target sits sqrt(2) along the ground and sqrt(2) up, so the pitch is -45 and the yaw
		// is atan2(1, 1), or 45.
		look.Target.position = new Vector3(1, (float)Math.Sqrt(2), 1);
		Engine.Frame(0.1f);
		Near(-45, look.transform.eulerAngles.x);
		Near(45, look.transform.eulerAngles.y);
	}

	[Fact]
	public void LookAtCameraBehaviour_TurnsOnlyAboutYTowardsTheCamera() {
		var look = Add<LookAtCameraBehaviour>();
		var camera = Add<Camera>();
		camera.gameObject.tag = "MainCamera";
		// From the origin the camera lies along -x, so the yaw is atan2(-3, 0), or -90, and the
		// height of 50 must not tilt x.
		camera.transform.position = new Vector3(-3, 50, 0);
		Engine.Frame(0.1f);
		Assert.Equal(0, look.transform.eulerAngles.x);
		Near(-90, look.transform.eulerAngles.y);
	}

	[Fact]
	public void OOPManager_PlaysTheCelebrationAt0_1SecondsAndEvery2_3After() {
		var fans = Add<Animation>().gameObject;
		Add<OOP_manager>(fans);
		// The first frame runs Start at 0.05 s; each later frame i is timed as i * 0.05 seconds
		// after it, and five seconds allow three plays, near 0.1, 2.4 and 4.7, each within one
		// 0.05 s frame.
		Engine.Frame(0.05f);
		var times = new System.Collections.Generic.List<float>();
		for (int i = 1; i <= 100; i++)
			if (Log(() => Engine.Frame(0.05f)).Contains("Animation: celebration plays")) times.Add(i * 0.05f);
		Assert.Equal(3, times.Count);
		for (int n = 0; n < 3; n++) Assert.InRange(times[n], 0.099f + 2.3f * n, 0.151f + 2.3f * n);
	}

	[Fact]
	public void RotateBehaviour_TurnsRotationAmountDegreesASecond() {
		var rotate = Add<RotateBehaviour>();
		rotate.RotationAmount = new Vector3(0, 90, 0);
		Run(2);
		// 90 degrees a second for 2 seconds gives 180.
		Near(180, rotate.transform.eulerAngles.y);
	}

	[Fact]
	public void ScrollBehaviour_ScrollsItsTextureOnlyWhileTheRendererIsEnabled() {
		var renderer = Add<Renderer>();
		renderer.materials = new[] { new Material(), new Material() };
		var scroll = Add<ScrollBehaviour>(renderer.gameObject);
		scroll.materialIndex = 1;
		scroll.textureName = "_BumpMap";
		scroll.uvAnimationRate = new Vector2(1, 0.5f);
		Run(1);
		var offset = renderer.materials[1].GetTextureOffset("_BumpMap");
		Near(0.2f, offset.x);
		Near(0.1f, offset.y);
		// Only the material at materialIndex changes; the other keeps its zero offset.
		Assert.Equal(Vector2.zero, renderer.materials[0].GetTextureOffset("_BumpMap"));

		renderer.enabled = false;
		Run(1);
		// With the renderer disabled, a second of frames must leave the offset as it was.
		Assert.Equal(offset, renderer.materials[1].GetTextureOffset("_BumpMap"));
	}

	[Fact]
	public void ScrollMapping_MovesTheMainTextureByScrollSpeedASecond() {
		var scroll = Add<Scroll_Mapping>(Add<Renderer>().gameObject);
		scroll.ScrollSpeed = 0.5f;
		Run(2);
		// 0.5 a second for 2 seconds gives 1 on x, while y is expected to stay at exactly 0.01.
		Near(1, scroll.renderer.material.mainTextureOffset.x);
		Assert.Equal(0.01f, scroll.renderer.material.mainTextureOffset.y);
	}

	[Fact]
	public void Switchbutton_SwitchesToManualOncePerTouchOnTheButton() {
		var button = Add<switchbutton>();
		button.switch_ply = Add<GUITexture>();
		button.switch_ply.pixelInset = new Rect(10, 10, 100, 50);
		Sphere.manual_bool = new_check_switch.switch_button_bool = false;
		new_check_switch.check0_bool = new_check_switch.check9_bool = true;
		// (20, 20) lies inside the button's inset of x 10 to 110 and y 10 to 60.
		Touch(20, 20);
		Engine.Frame(0.1f);
		Assert.True(Sphere.manual_bool && new_check_switch.switch_button_bool);
		Assert.False(new_check_switch.check0_bool || new_check_switch.check9_bool);

		new_check_switch.check0_bool = true;
		// The touch is still held, so this frame must not clear the check flags again.
		Engine.Frame(0.1f);
		Assert.True(new_check_switch.check0_bool);
		Touch(500, 20);
		Engine.Frame(0.1f);
		// Moving outside the button and back in counts as a new touch and clears the flags again.
		Touch(20, 20);
		Engine.Frame(0.1f);
		Assert.False(new_check_switch.check0_bool);
	}

	[Fact]
	public void TapToContinue_LoadsLevelOneOnATapAnywhere() {
		Add<tap_to_continue>().contil = new GUISkin { customStyles = new[] { new GUIStyle() } };
		Engine.Frame(0.1f);
		Assert.Equal(0, Application.loadedLevel);
		// A tap in a corner, far from any button, still loads level 1.
		Touch(Screen.width - 1, 0);
		Engine.Frame(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Timeee_RunsTwoHalvesAndWaitsForAGoalInProgress() {
		PlayerPrefs.SetInt("half_minute", 1);
		var clock = Add<timeee>();
		clock.dress_room = new GameObject("dress room");
		InGameState_Script.goal_score_bool = false;
		// With half_minute 1, thirty seconds of half-second frames are expected to show 22.56 on
		// the clock.
		Run(30, 0.5f);
		Assert.Equal(22.56f, timeee.calc_time);

		// While a goal is in progress the clock passes 45 without calling half time; half time
		// comes on the first frame after the goal ends.
		InGameState_Script.goal_score_bool = true;
		Run(31, 0.5f);
		Assert.False(timeee.half_time_bool1);
		Assert.Equal(45.86f, timeee.calc_time);
		InGameState_Script.goal_score_bool = false;
		Engine.Frame(0.5f);
		Assert.True(timeee.half_time_bool1);

		Run(59.5f, 0.5f);
		Assert.Equal(89.85f, timeee.calc_time);
		// In the second half, a goal in progress likewise holds off full time past 90 until the
		// next frame without one.
		InGameState_Script.goal_score_bool = true;
		Run(1, 0.5f);
		Assert.False(timeee.finish_game);
		Assert.Equal(90.6f, timeee.calc_time);
		InGameState_Script.goal_score_bool = false;
		Engine.Frame(0.5f);
		Assert.True(timeee.finish_game);

		PlayerPrefs.SetInt("half_minute", 5);
		// A clock added later, with a longer half length, is expected to see half_time_bool1
		// already true after one frame.
		Add<timeee>().dress_room = clock.dress_room;
		Engine.Frame(0.5f);
		Assert.True(timeee.half_time_bool1);
	}
}
