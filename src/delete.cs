using UnityEngine;

public class delete : MonoBehaviour {

	public AudioClip[] audio;
	// Use this for initialization
	void Start () {
		// Self-destructs after 3 seconds even if deleteMe is never called.
		Destroy(this.gameObject,3f);
	} 
	
	// Update is called once per frame
	void Update () {
		
	}

	public void deleteMe()
	{
		Destroy(this.gameObject);
	}

	public void coinSound(int soundtrack=0)
	{
		// The index must lie within audio, or the call throws.
		GetComponent<AudioSource>().clip = audio[soundtrack];
		GetComponent<AudioSource>().Play();
    }


}
