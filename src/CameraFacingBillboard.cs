/*
 * Turns the object to the same rotation as the main camera each frame, so its front points the way
 * the camera looks. It waits one second before reading Camera.main and starting to turn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraFacingBillboard : MonoBehaviour
{
	public Camera m_Camera;
	bool delay;
	void Start()
	{

        StartCoroutine(delayStart());
	}

    void Update()
    {
		if(!delay)
		{
			return;
		}
		if (m_Camera == null)
        {
			return;
		}

        transform.LookAt(transform.position + m_Camera.transform.rotation * Vector3.forward,
             m_Camera.transform.rotation * Vector3.up);



    }

    IEnumerator delayStart()
    {
        yield return new WaitForSeconds(1);
        m_Camera = Camera.main;
        delay = true;
    }


}
