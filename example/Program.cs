// Plays the Unity host's part through the stand-in's Engine, from the title screen to full time.
// Usage: dotnet run --project example [half_minute]
using System;
using UnityEngine;

// The game's menu stores the half length.
PlayerPrefs.SetInt("half_minute", args.Length > 0 ? int.Parse(args[0]) : 1);

// Title scene: a tap anywhere continues.
var title = new GameObject("title");
title.AddComponent<AddsCaller>();
var tap = title.AddComponent<tap_to_continue>();
tap.contil = new GUISkin { customStyles = new[] { new GUIStyle() } };
tap.style = new GUIStyle();
new GameObject("communicator").AddComponent<Communicator>();
for (int i = 0; i < 4; i++) Engine.Frame(0.5f);
Input.touches = new[] { new Touch { position = new Vector2(Screen.width / 2, Screen.height / 2) } };
Engine.Frame(0.5f);
Input.touches = new Touch[0];
if (Application.loadedLevel != 1) return;

// Match scene.
var clock = new GameObject("clock").AddComponent<timeee>();
// The clock test gives timeee a dress room object too.
clock.dress_room = new GameObject("dress room");
var keeper = new GameObject("keeper") { tag = "GoalKeeper" };
// Placed before any frame, since GoalKeeper_Script records this start position in Start on the
// first frame.
keeper.transform.position = new Vector3(0, 0, -50);
var keeperCollider = keeper.AddComponent<Collider>();
keeper.AddComponent<GoalKeeper_Script>();
var area = new GameObject("area").AddComponent<Area_Script>();
var switchTexture = new GameObject("switch texture").AddComponent<GUITexture>();
switchTexture.pixelInset = new Rect(20, 20, 100, 60);
// The button covers x 20 to 120 and y 20 to 80, so the touch at (50, 50) on step 20 turns on
// manual mode.
new GameObject("switch").AddComponent<switchbutton>().switch_ply = switchTexture;
var fans = new GameObject("fans");
fans.AddComponent<Animation>();
fans.AddComponent<OOP_manager>();
var board = new GameObject("ad board");
board.AddComponent<Renderer>();
board.AddComponent<RotateBehaviour>().RotationAmount = new Vector3(0, 10, 0);
board.AddComponent<ScrollBehaviour>();
board.AddComponent<Scroll_Mapping>();
var camera = new GameObject("camera") { tag = "MainCamera" };
camera.transform.position = new Vector3(0, 20, -80);
camera.AddComponent<Camera>();
// The player stays at the origin, so the camera at (0, 20, -80) lies straight along -z and the
// final yaw is half a turn.
var player = new GameObject("player");
player.AddComponent<LookAtCameraBehaviour>();
new GameObject("referee").AddComponent<LookAtBehaviour>().Target = keeper.transform;

// Each step is half a second of frames; the loop ends only when the clock sets finish_game.
for (int step = 1; !timeee.finish_game; step++) {
	// The keeper is moved and OnTriggerExit sent before the frame, so its Update in that same
	// frame puts it back and step 10 prints (0, 0, -50).
	if (step == 10) {
		keeper.transform.position = new Vector3(5, 0, -60);
		area.gameObject.SendMessage("OnTriggerExit", keeperCollider);
	}
	Input.touches = step == 20 ? new[] { new Touch { position = new Vector2(50, 50) } } : new Touch[0];
	Engine.Frame(0.5f);
	if (step == 10) Console.WriteLine("Keeper back at (" + keeper.transform.position.x + ", " + keeper.transform.position.y + ", " + keeper.transform.position.z + ")");
	if (step == 20) Console.WriteLine("Manual mode: " + Sphere.manual_bool);
	// Every 40 steps is every 20 seconds.
	if (step % 40 == 0) Console.WriteLine("Clock: " + timeee.calc_time);
}
Console.WriteLine("Player faces the camera at yaw " + player.transform.eulerAngles.y);
Console.WriteLine("Full time: " + timeee.calc_time);
