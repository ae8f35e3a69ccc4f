using UnityEngine;

public class Intro : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        // Slides down 0.02 units per physics step with no stop.
        transform.position -= new Vector3(0, 0.02f, 0);
    }
}
