/*
 * Ground turns into a trigger once the player rises above y 1; the player touching it after that
 * is stopped, made kinematic and hidden, and Dead is shown; GameManager treats the hidden sprite
 * as a loss.
 */
using UnityEngine;

public class Ground : MonoBehaviour
{
    public GameObject Ninja;
    public GameObject Dead;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        if (Ninja.transform.position.y > 1)
        {
            GetComponent<BoxCollider2D>().isTrigger = true;
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only an object named exactly "Player" triggers this.
        if (other.name == "Player")
        {
            Ninja.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            Ninja.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            Ninja.GetComponent<SpriteRenderer>().enabled = false;
            Dead.SetActive(true);
        }
    }
}
