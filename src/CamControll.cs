/*
 * Cycles through the listed cameras when an object named "cam" is pressed, keeping only the chosen
 * one's Camera and AudioListener on, and lets a parking camera take over or hand back. The orbit
 * script's ignoretouch is set on every press and cleared by changeCameraUp.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CamControll : MonoBehaviour {

	[SerializeField]
	GameObject[] allCam;

	int currentCamera;
	[SerializeField]
	UnityStandardAssets.Cameras.SmoothCameraOrbit sco;
	[SerializeField]
	Transform[] camPostion;

	bool positionSettled;

	[SerializeField]
	Camera parkingCamera;
	// Use this for initialization

	void Start () {
		
	}

	public void changeCamera(BaseEventData bed)
	{
		if (bed.selectedObject.name == "cam")
		{
			currentCamera++;
			// With three cameras, index 2 becomes 3 and wraps to 0.
			currentCamera %= allCam.Length;

			
			

			for (int i = 0; i<allCam.Length; i++)
			{
				if (currentCamera == i)
				{
					allCam[i].GetComponent<Camera>().enabled = true;
					allCam[i].GetComponent<AudioListener>().enabled = true;
				}
				else
				{
					allCam[i].GetComponent<Camera>().enabled = false;
					allCam[i].GetComponent<AudioListener>().enabled = false;
				}
			}

			if(!positionSettled && currentCamera == 2)
			{
				positionSettled = true;
				// This runs once, the first time camera 2 is chosen, and moves that camera to the
				// preset for the current car, so CarNumber 1 picks index 0; it needs a GamePlay on
				// this same object.
				allCam[currentCamera].transform.localPosition = camPostion[GetComponent<GamePlay>().CarNumber - 1].transform.localPosition;
			}

		}

	
		sco.ignoretouch=true;
	}

	public void changeCameraUp(BaseEventData bed)
	{
		sco.ignoretouch = false;
	}

	public void ParkingCamera(bool camStates)
	{

		parkingCamera.GetComponent<Camera>().enabled = camStates;
		parkingCamera.GetComponent<AudioListener>().enabled = camStates;

		// Turning parking on switches every listed camera off, and turning it off brings back only
		// the one at currentCamera.
		for (int i = 0; i < allCam.Length; i++)
		{
			if (camStates)
			{
				allCam[i].GetComponent<Camera>().enabled = false;
				allCam[i].GetComponent<AudioListener>().enabled = false;
			}
			else
			{
				if (currentCamera == i)
				{
					allCam[i].GetComponent<Camera>().enabled = true;
					allCam[i].GetComponent<AudioListener>().enabled = true;
				}
				else
				{
					allCam[i].GetComponent<Camera>().enabled = false;
					allCam[i].GetComponent<AudioListener>().enabled = false;
				}
			}
		}

	}
}
