/*
 * Fades its sprite from Ro to Mo over about 100 physics ticks and then destroys its object;
 * BackChe is hidden at start when the "Restarted" pref is 1.
 */
using UnityEngine;

public class ColoChangeDemo : MonoBehaviour
{
    public Color Ro;
    public Color Mo;
    public bool tooled = false;
    public float ngu;
    public GameObject AI;
    public GameObject BackChe;
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("Restarted") == 1)
        {
            BackChe.SetActive(false);
            
        }
        
    }

    void FixedUpdate()
    {
        // Reaching Mo resets the colour and ngu, so the fade restarts from Ro.
        if(GetComponent<SpriteRenderer>().color == Mo)
        {
            GetComponent<SpriteRenderer>().color = Ro;
            ngu = 0f;
        }
        // ngu grows by 0.01 per tick, so Lerp reaches Mo near ngu 1, after about 100 ticks.
        ngu = ngu + 0.01f;
        GetComponent<SpriteRenderer>().color = Color.Lerp(Ro, Mo, ngu);
        if (GetComponent<SpriteRenderer>().color == Mo)
        {
            TatTool();
        }
    }
    void TatTool()
    {
        Destroy(gameObject);
    }
}
