/*
 * Pushes the arrow sideways once a second while the object named Player is above it or at most 2
 * units below it; Map sets dir_arrow.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{
    public GameObject Ninja;
    public int dir_arrow;
    void Start()
    {
        InvokeRepeating("Shoot", 0f, 1f);
    }

    void FixedUpdate()
    {
        Ninja = GameObject.Find("Player");
    }
    void Shoot()
    {
        if(Ninja != null)
        {
            // Example: an arrow at y 10 fires while the player is at y 8 or higher.
            if (Ninja.transform.position.y + 2f >= transform.position.y)
            {
                // 2 pushes left and 1 pushes right; any other value pushes nothing.
                if (dir_arrow == 2)
                {
                    GetComponent<Rigidbody2D>().AddForceAtPosition(Vector2.left * 200f, transform.position);
                }
                else if (dir_arrow == 1)
                {
                    GetComponent<Rigidbody2D>().AddForceAtPosition(Vector2.right * 200f, transform.position);
                }
            }
        }
    }
}
