/*
 * Eases a camera toward a mount transform each frame, covering 10% of the remaining gap at the
 * default speedFactor. The first mount comes from the saved UINumber, and setMount chooses later
 * ones.
 */
using UnityEngine;

public class Flying_Camera : MonoBehaviour
{

    public Transform currentMount;
    public int currentTarget;
    public Transform[] alltarget;
    public float speedFactor = 0.1f;
    
    
    // Use this for initialization

    void Start()
    {
        currentTarget = PlayerPrefs.GetInt("UINumber");
        
        // Any value other than 1 or 2 leaves currentMount as set in the Inspector.
        if(currentTarget == 1)
        {
            currentMount = alltarget[1];
        }
        else if (currentTarget == 2)
        {
            currentMount = alltarget[2];
        }

        Debug.Log(currentTarget);

     }

    // Update is called once per frame
    void Update()
    {

        transform.position = Vector3.Lerp(transform.position, currentMount.position, speedFactor);
        transform.rotation = Quaternion.Slerp(transform.rotation, currentMount.rotation, speedFactor);
    }

    public void setMount(Transform newMount)
    {
        Debug.Log(newMount.name);
        currentMount = newMount;
    }

}
