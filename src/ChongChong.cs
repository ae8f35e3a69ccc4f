using UnityEngine;

public class ChongChong : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // Position freezes after 0.1 s; the spin still runs, as it writes angles directly.
        Invoke("FreezeX", 0.1f);
    }

    void FixedUpdate()
    {
        transform.eulerAngles += new Vector3(0, 0, 3f);
    }
    void FreezeX()
    {
        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePosition;
    }
}
