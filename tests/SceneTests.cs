/*
 * Checks the scripts through Program's scene: one theory runs Main with console output captured
 * and looks for each script's lines, and the facts call Load, then press or step directly. Tests
 * share Program's static fields and Scene, so each begins with Main or Load.
 */
using System;
using System.IO;
using System.Numerics;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static Program;

public class SceneTests {

	// Each script's lines in what the example's run prints.
	[Theory]
	[InlineData("slider 0.4899998, speed 0.2740003\nlet go 0.5 s: slider 0.019999702, speed 0\n")]
	[InlineData("cam down: -- -- CL -- ignoretouch True, up: False; camera 2 at <0.00, 3.00, -26.00>")]
	[InlineData("parking on: -- -- -- CL , off: -- -- CL -- \n")]
	[InlineData("flying camera at <10.00, 5.00, 0.00> facing <0.84, 0.00, 0.54>")]
	[InlineData("billboard faces <0.74, -0.48, 0.47>, main camera <0.74, -0.48, 0.47>")]
	[InlineData("coin count\n2\n2\n")]
	[InlineData("coin 0 playing True: bonus; coin 1 taken, coins left 1\ncoins gone at 3.0199978 s")]
	[InlineData("animation states 1, 1;")]
	public void ExampleRunPrints (string lines) {
		StringWriter output = new StringWriter();
		// The stub's Debug.Log writes to the console, so logged lines are captured too.
		Console.SetOut(output);
		Main();
		Assert.Contains(lines, output.ToString());
	}

	/// <summary>
	/// Comparing two-decimal strings lets values pass when they round alike.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual) => Assert.Equal($"{expected:0.00}", $"{actual:0.00}");

	[Fact]
	public void AnyPressBlocksTheOrbitAndCameraTwoIsPlacedOnce () {
		Load();
		camControll.changeCamera(new BaseEventData { selectedObject = new GameObject("horn") });
		Assert.True(orbit.ignoretouch);
		Assert.Equal("CL -- -- -- ", On());
		BaseEventData cam = new BaseEventData { selectedObject = new GameObject("cam") };
		for (int i = 0; i < 5; i++) {
			// Camera 2 was reached by the second press; moving it now and reaching it again with
			// the fifth press checks that it is placed only the first time.
			if (i == 2) cams[2].transform.position = new Vector3(9);
			camControll.changeCamera(cam);
		}
		Assert.Equal("-- -- CL -- ", On());
		Near(new Vector3(9), cams[2].transform.position);
	}

	[Theory]
	[InlineData(5, 0)]
	[InlineData(1, 1)]
	[InlineData(2, 2)]
	public void UINumberPicksTheMount (int uiNumber, int mount) {
		PlayerPrefs.SetInt("UINumber", uiNumber);
		Load();
		Assert.Same(flying.alltarget[mount], flying.currentMount);
	}

	[Fact]
	public void BillboardStaysPutBeforeOneSecond () {
		Load();
		// 44 frames are 0.88 s, short of one second.
		Scene.Step(44);
		Near(Vector3.forward, billboard.rotation * Vector3.forward);
		Scene.Step(10);
		Near(cams[0].transform.rotation * Vector3.up, billboard.rotation * Vector3.up);
	}
}
