/*
 * An enemy that patrols sideways, hops upward once a second and throws a shuriken every three
 * seconds, with movement and throwing halted once GameManager reports lost. Start sets up both
 * timers, finds the player and GameManager by object name, and picks a random speed, and
 * FixedUpdate steps it and turns it at the side limits.
 */
using UnityEngine;

public class AI : MonoBehaviour
    {
    public GameObject Ninja;
    public GameObject Shuriken;
    public GameObject GO;
    public GameObject GameManager;
    public Vector2 ShurikenVector;
    public bool flying = false;
    public int direction;
    public float ToadoYTarget;
    public float speedAI;

    void Start()
    {
        JumpOut();
        InvokeRepeating("Jump", 0f, 1f);
        Ninja = GameObject.Find("Player");
        GameManager = GameObject.Find("GameManager");
        ToadoYTarget = transform.position.y;
        speedAI = Random.Range(0.05f, 0.1f);
    }

    void FixedUpdate()
    {
        if (!GameManager.GetComponent<GameManager>().lost)
        {
            // direction is subtracted, so 1 moves left and -1 moves right; speedAI, between 0.05
            // and 0.1, is the distance per physics tick.
            transform.position -= new Vector3(direction *speedAI , 0f, 0f);
            // Past either x limit the sign flips so the next ticks head back, and flipX is set so
            // the sprite faces the new way.
            if (transform.position.x < -2.68f)
            {
                direction = -direction;
                GetComponent<SpriteRenderer>().flipX = true;
            }
            else if (transform.position.x > 2.45f)
            {
                direction = -direction;
                GetComponent<SpriteRenderer>().flipX = false;
            }

            if (transform.position.y < Camera.main.transform.position.y - 0.2f)
            {
               
            }
        }
    }

    void MakeShuriken()
    {
        if(!GameManager.GetComponent<GameManager>().lost)
        {
            // The shuriken spawns 0.48 times direction along x and 0.53 above this object, and is
            // then parented to it so it follows later moves.
            GO = Instantiate(Shuriken, new Vector3(transform.position.x + direction * 0.48f, transform.position.y + 0.53f, transform.position.z), Quaternion.identity);
            GO.GetComponent<Shuriken>().AIPos = transform.position;
            GO.transform.SetParent(transform);
            GO.transform.localScale = new Vector3(1.428571f, 1.428571f, 1.428571f);
        }
    }
    void Jump()
    {
        GetComponent<Rigidbody2D>().AddForce(Vector2.up * 60f);
    }
    void JumpOut()
    {
        GetComponent<Rigidbody2D>().AddForce(new Vector2(-0.01f, 0.01f));
        // Throwing starts 3 seconds after spawn and repeats every 3 seconds.
        InvokeRepeating("MakeShuriken", 3, 3f);
    }
}
