/*
 * Each tick finds Player; once the player is within 4 units below, negative gravity makes the
 * lantern rise, and it is destroyed once more than 6.5 units above the player.
 */
using UnityEngine;

public class FlyingLantern : MonoBehaviour
{
    public GameObject Ninja;
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        Ninja = GameObject.Find("Player");
        if(Ninja != null)
        {
            if (Ninja.transform.position.y + 4f > transform.position.y)
            {
                GetComponent<Rigidbody2D>().gravityScale = -0.2f;
            }
        }

        if (Ninja != null)
        {
            if (Ninja.transform.position.y + 6.5f < transform.position.y && GetComponent<Rigidbody2D>().gravityScale != 0)
            {
                Destroy(gameObject);
            }
        }
    }
}
