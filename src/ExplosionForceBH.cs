/*
 * On any key or mouse press, applies a 3D explosion force to this object's Rigidbody from the
 * world point under the mouse, moved to this object's depth.
 */
using UnityEngine;

public class ExplosionForceBH : MonoBehaviour
{
    public float power;
    public float radius;
    public float up;
    public Camera ple;

    void Start()
    {
        
    }
    void Update()
    {
        if (Input.anyKeyDown)
        {
            Vector3 explosionPos = ple.ScreenToWorldPoint(Input.mousePosition);
            explosionPos.z = transform.position.z;
            transform.GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, up);
        }
        
    }
}
