using UnityEngine;

/// <summary>
/// Has only an empty Start and no behaviour.
/// </summary>
public class ChangeChildInWaypoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

}
