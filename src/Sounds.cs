using UnityEngine;

/// <summary>
/// Holds an array of up to ten clips for other scripts to pick from.
/// </summary>
public class Sounds : MonoBehaviour
{
    public AudioClip[] AmThanh = new AudioClip[10];

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
