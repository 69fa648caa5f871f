/*
 * Builds a scene from the stub engine and drives the scripts by hand, printing what they do. Load
 * resets the scene, creates the objects the scripts need, fills their private fields through
 * Scene.Set and runs one frame. Main then presses the brake, camera, parking, animation, view and
 * coin actions in turn, with Scene.Step advancing time between them, so Load must come before any
 * press.
 */
using System.Numerics;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using static System.Console;

// Plays the engine's part: Load builds the scene and starts it; Main presses what a player does.
public class Program {

	public static GamePlay gamePlay;
	public static CamControll camControll;
	/// <summary>
	/// Cameras 0 to 2 are the ones CamControll cycles through, and camera 3 is its parking camera.
	/// </summary>
	public static GameObject[] cams = new GameObject[4];
	public static SmoothCameraOrbit orbit;
	static Slider slider;
	public static Breake breake;
	public static Flying_Camera flying;
	public static Transform billboard;
	static delete[] coins = new delete[2];
	static AnimationControl animations;

	static T Add<T> (string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	public static void Load () {
		// Clears objects, waiting coroutines and time so Load can run again; PlayerPrefs survives,
		// so UINumber must be set before Load.
		Scene.New();
		gamePlay = Add<GamePlay>("train");
		gamePlay.CarNumber = 2;
		gamePlay.speed = 1.5f;
		gamePlay.brakeRate = 0.1f;
		camControll = gamePlay.gameObject.AddComponent<CamControll>();
		for (int i = 0; i < 4; i++) {
			cams[i] = new GameObject("camera " + i);
			// Only camera 0 starts with its Camera and AudioListener on, so On() gives "CL -- --
			// -- " right after loading.
			cams[i].AddComponent<Camera>().enabled = i == 0;
			cams[i].AddComponent<AudioListener>().enabled = i == 0;
		}
		cams[0].tag = "MainCamera";
		// Angles are radians; yaw 1, pitch 0.5 and roll 0.3 give the main camera the forward
		// (0.74, -0.48, 0.47) that the tests print.
		cams[0].transform.rotation = Quaternion.CreateFromYawPitchRoll(1, 0.5f, 0.3f);
		Transform[] camPostion = { new GameObject("car 1").transform, new GameObject("car 2").transform };
		camPostion[1].localPosition = new Vector3(0, 3, -26);
		orbit = Add<SmoothCameraOrbit>("orbit camera");
		// The range cams[..3] is a new array of cameras 0, 1 and 2, which leaves the parking
		// camera out of the cycle.
		Scene.Set(camControll, "allCam", cams[..3]);
		Scene.Set(camControll, "sco", orbit);
		Scene.Set(camControll, "camPostion", camPostion);
		Scene.Set(camControll, "parkingCamera", cams[3].GetComponent<Camera>());
		slider = Add<Slider>("brake");
		breake = slider.gameObject.AddComponent<Breake>();
		Scene.Set(breake, "breakLevel", slider);
		flying = Add<Flying_Camera>("flying camera");
		flying.alltarget = new Transform[3];
		for (int i = 0; i < 3; i++) {
			flying.alltarget[i] = new GameObject("mount " + i).transform;
			// Mount i sits at x = 10i with a yaw of i radians, so mount 1 is at (10, 5, 0) facing
			// (sin 1, 0, cos 1), about (0.84, 0, 0.54).
			flying.alltarget[i].position = new Vector3(i * 10, 5, 0);
			flying.alltarget[i].rotation = Quaternion.CreateFromYawPitchRoll(i, 0, 0);
		}
		flying.currentMount = flying.alltarget[0];
		billboard = Add<CameraFacingBillboard>("billboard").transform;
		for (int i = 0; i < 2; i++) {
			coins[i] = Add<delete>("coin " + i);
			coins[i].gameObject.tag = "coin";
			coins[i].gameObject.AddComponent<AudioSource>();
			coins[i].audio = new[] { new AudioClip { name = "ding" }, new AudioClip { name = "bonus" } };
		}
		Add<CountCoin>("coin counter");
		animations = Add<AnimationControl>("animation button");
		animations.animator = new[] { Add<Animator>("door"), Add<Animator>("signal") };
		Add<ChangeChildInWaypoint>("waypoint");
		Scene.Step(1);
	}

	// Cameras 0 to 2, then parking: C, Camera enabled; L, AudioListener.
	public static string On () {
		string on = "";
		foreach (GameObject c in cams)
			on += (c.GetComponent<Camera>().enabled ? "C" : "-") + (c.GetComponent<AudioListener>().enabled ? "L " : "- ");
		return on;
	}

	public static void Main () {
		PlayerPrefs.SetInt("UINumber", 2); // as the menu saves it
		WriteLine("load; logged: UINumber, coin count");
		Load();
		breake.BreakDown(null);
		// 50 frames of 0.02 s hold the brake for one second.
		Scene.Step(50);
		WriteLine($"brake held 1 s: slider {slider.value}, speed {gamePlay.speed}");
		breake.BreakUp(null);
		Scene.Step(25);
		WriteLine($"let go 0.5 s: slider {slider.value}, speed {gamePlay.speed}");
		// A press from an object named cam switches cameras, while the tests show that a press
		// from another object leaves them as they are and still sets ignoretouch.
		BaseEventData cam = new BaseEventData { selectedObject = new GameObject("cam") };
		for (int i = 0; i < 2; i++) {
			camControll.changeCamera(cam);
			Write($"cam down: {On()}ignoretouch {orbit.ignoretouch}");
			camControll.changeCameraUp(cam);
			WriteLine($", up: {orbit.ignoretouch}; camera 2 at {cams[2].transform.position:0.00}");
		}
		camControll.ParkingCamera(true);
		Write($"parking on: {On()}");
		camControll.ParkingCamera(false);
		WriteLine($", off: {On()}");
		animations._animator();
		WriteLine($"animation states {animations.animator[0].state}, {animations.animator[1].state}; view button, logged:");
		flying.setMount(flying.alltarget[1]);
		coins[0].coinSound(1);
		coins[1].deleteMe();
		Scene.Step(1);
		AudioSource sound = coins[0].GetComponent<AudioSource>();
		WriteLine($"coin 0 playing {sound.isPlaying}: {sound.clip.name}; coin 1 taken, coins left {GameObject.FindGameObjectsWithTag("coin").Length}");
		// Steps one frame at a time until no object tagged coin remains, so Scene.time shows when
		// the last one was removed.
		while (GameObject.FindGameObjectsWithTag("coin").Length > 0)
			Scene.Step(1);
		WriteLine($"coins gone at {Scene.time} s; flying camera at {flying.transform.position:0.00} facing {flying.transform.rotation * Vector3.forward:0.00}");
		WriteLine($"billboard faces {billboard.rotation * Vector3.forward:0.00}, main camera {cams[0].transform.rotation * Vector3.forward:0.00}");
	}
}
