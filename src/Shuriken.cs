/*
 * A thrown star that waits two seconds, then is pushed toward where the player is at that moment,
 * leaves its parent and plays a random clip. Each physics step it spins, raises its throw strength
 * with score, and removes itself when the game is lost or it is ten units below the player. Once
 * it is moving, it also gains a little velocity each step.
 */
using UnityEngine;

public class Shuriken : MonoBehaviour
{
    public Vector2 ShurikenVector;
    public float dis_ninja;
    public float dis_wall;
    public GameObject Ninja;
    public GameObject Dead;
    public float angle;
    public GameObject GameManager;
    public GameObject RedLine;
    public GameObject GORedline;
    public float tocdoxoay;

    public float ForceShuriken;
    
    public Vector3 AIPos;

    public float goc;
    public bool shooting;

    public AudioClip[] shurikensounds = new AudioClip[6];
    
    // Start is called before the first frame update
    void Start()
    {
        // Shoot runs two seconds after this call; Ninja is found later in this same Start, so it
        // is set before Shoot reads it.
        Invoke("Shoot", 2f);
        Ninja = GameObject.Find("Player");
        GameManager = GameObject.Find("GameManager");
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if(GameManager.GetComponent<GameManager>().lost)
        {
            Destroy(gameObject);
        }

        transform.eulerAngles += new Vector3(0, 0, tocdoxoay);
        if(ForceShuriken < 3f)
        {
            // Recomputed each step only while below 3, so once it reaches 3 it stays fixed.
            ForceShuriken = 1.7f +  GameManager.GetComponent<GameManager>().Score/500;
        }
        
        if (transform.position.y + 10 < Ninja.transform.position.y)
        {
            Destroy();
        }
        if(GetComponent<Rigidbody2D>().velocity != Vector2.zero)
        {
            // Adds 0.01 to both components on every step while moving, so the star drifts steadily
            // up and right.
            GetComponent<Rigidbody2D>().velocity += new Vector2(0.01f, 0.01f);
        }
    }
    void Shoot()
    {
        dis_ninja = Vector3.Distance(transform.position, Ninja.transform.position);
        dis_wall = transform.position.x - -2.71f;

        ShurikenVector = Ninja.transform.position - transform.position;

        goc = transform.eulerAngles.z;

        // The offset is not normalised, so force grows with distance: a target twice as far gets
        // twice the push.
        GetComponent<Rigidbody2D>().AddForce(ShurikenVector * ForceShuriken * 55, ForceMode2D.Force);
        GetComponent<Rigidbody2D>().gravityScale = 0;
        // DetachChildren unparents every child of the parent, not only this star.
        transform.parent.DetachChildren();
        // Random.Range with ints excludes the top value, so this picks any of the six clips.
        GetComponent<AudioSource>().clip = shurikensounds[Random.Range(0, 6)];
        GetComponent<AudioSource>().Play();
    }
    void Destroy()
    {
        Destroy(gameObject);
    }
}
