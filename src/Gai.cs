/*
 * Hovers around its starting height: at or above it, gravity 0.1 pulls it down; once 0.1 below it,
 * Bay sets gravity to -0.1 to lift it back.
 */
using UnityEngine;

public class Gai : MonoBehaviour
{

    public float speed;
    public float Gai_range;
    public Vector3 ToadoTarget;
    public bool flying = false;
    void Start()
    {
        ToadoTarget = transform.position;
    }

    void FixedUpdate()
    {
        if (transform.position.y >= ToadoTarget.y)
        {
            flying = false;
            // Velocity is cleared on every tick spent at or above the target, so the object
            // descends by only one tick of gravity at a time.
            if (GetComponent<Rigidbody2D>().gravityScale != 0)
            {
                GetComponent<Rigidbody2D>().velocity = Vector3.zero;
            }
            GetComponent<Rigidbody2D>().gravityScale = 0.1f;
        }
        // flying keeps Bay from running again on each tick while the object climbs, until it is
        // back at the target.
        if (transform.position.y < ToadoTarget.y - 0.1f && !flying)
        {
            Bay();
        }
    }
    void Bay()
    {
        flying = true;
        // Velocity is cleared before the gravity flip, so the climb starts from rest.
        if (GetComponent<Rigidbody2D>().gravityScale != 0)
        {
            GetComponent<Rigidbody2D>().velocity = Vector3.zero;
        }
        GetComponent<Rigidbody2D>().gravityScale = -0.1f;

    }
}
