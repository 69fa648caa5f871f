using UnityEngine;

public class AnimationControl : MonoBehaviour {

	public Animator[] animator;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void _animator()
	{
		for (int i = 0; i < animator.Length; i++)
		{
			// Plays state hash 1 on every animator; an empty array does nothing.
			animator[i].Play(1);
		}
	}
}
