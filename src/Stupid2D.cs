using UnityEngine;

/// <summary>
/// Same hazard and wall handling as PlayerMovement, but a hit makes the ninja's body kinematic.
/// </summary>
public class Stupid2D : MonoBehaviour
{
    public GameObject Ninja;
    public GameObject Dead;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Left")
        {
            Ninja.GetComponent<SpriteRenderer>().flipX = true;
        }
        else if (other.gameObject.tag == "Right")
        {
            Ninja.GetComponent<SpriteRenderer>().flipX = false;
        }

        if (other.gameObject.tag == "Shuriken" || other.gameObject.tag == "Gai" || other.gameObject.tag == "Arrow")
        {
            Destroy(other.gameObject);
            Ninja.GetComponent<Rigidbody2D>().isKinematic = true;
            transform.GetComponent<SpriteRenderer>().enabled = false;
            Dead.SetActive(true);
        }
    }
}
