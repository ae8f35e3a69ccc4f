using UnityEngine;

/// <summary>
/// Same hazard and wall handling as PlayerMovement, but it uses the 3D Rigidbody, so a ninja with
/// only a Rigidbody2D would make GetComponent return null here.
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
            Ninja.GetComponent<Rigidbody>().isKinematic = true;
            transform.GetComponent<SpriteRenderer>().enabled = false;
            Dead.SetActive(true);
        }
    }
}
