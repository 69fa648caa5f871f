using UnityEngine;

public class GamePlay : MonoBehaviour {

	public int CarNumber;
	public float speed;
	public float brakeRate;

	// level: 0 to 1, from Breake each physics step.
	public void TrainBrake(float level)
	{
		speed -= level * brakeRate;
		if (speed < 0)
		{
			speed = 0;
		}
	}
}
