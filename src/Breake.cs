/*
 * Turns a held brake control into a brake level that rises while held and falls when released,
 * smooths it on a slider and passes it to GamePlay every physics step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Breake : MonoBehaviour {

	bool breakDown;
	[SerializeField]
	Slider breakLevel;
	float breakValue;

	GamePlay gameplay;

	// Use this for initialization
	void Start () {
		breakDown = false;
		gameplay = (GamePlay) FindObjectOfType(typeof(GamePlay));
	}
	
	void FixedUpdate () {
		if (breakDown && breakValue < 1)
		{
			breakValue += 0.01f;
		}
		else if (!breakDown && breakValue > 0)
		{
			breakValue -= 0.02f;
		}

		// Each step closes half of the gap between the slider and the target, so the slider eases
		// toward it.
		breakLevel.value = Mathf.Lerp(breakLevel.value, breakValue, 0.5f);
		gameplay.TrainBrake(breakLevel.value);
	}

	public void BreakDown(BaseEventData bed)
	{
		breakDown = true;
	}

	public void BreakUp(BaseEventData bed)
	{
		breakDown = false;
	}
}
