using UnityEngine;

public class CountCoin : MonoBehaviour {

    int totalCoin;

    // Use this for initialization
    void Start () {


        // Counts coins tagged "coin" only at start; coins spawned later are not counted.
        GameObject[] go = GameObject.FindGameObjectsWithTag("coin");
        Debug.Log(go.Length);

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
