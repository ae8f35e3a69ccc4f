using UnityEngine;

/// <summary>
/// Spawns level chunks above the player, checking every 2 s.
/// </summary>
public class SinhMap : MonoBehaviour
{
    public GameObject Player;
    public GameObject NextMap;
    public GameObject[] Map = new GameObject[13];
    public float[] MapDistance = new float[13];
    public float nextdistance = 20f;
    public GameObject GameManager;
    
    public int num;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("TaoMap", 0f, 2f);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void TaoMap()
    {
        // The first chunk goes at y = 20 and can be any index from 1 to 11; index 0 is never
        // picked in either branch.
        if (NextMap == null)
        {
            num = Random.Range(1, 12);
            NextMap = Instantiate(Map[num], new Vector3(0, nextdistance, 0), Quaternion.identity);
            // The next chunk starts where this one ends: a chunk at 20 with length 15 puts the
            // next one at 35.
            nextdistance = NextMap.transform.position.y + MapDistance[num];
        }
        else if (Player.transform.position.y > NextMap.transform.position.y)
        {
            // Score bands widen the pool: up to 70 picks 1 to 4, up to 100 picks 1 to 9, above that
            // 1 to 11.
            if(GameManager.GetComponent<GameManager>().Score <= 70)
            {
                num = Random.Range(1, 5);
            }
            else if(GameManager.GetComponent<GameManager>().Score <= 100)
            {
                num = Random.Range(1, 10);
            }
            else
            {
                num = Random.Range(1, 12);
            }
            
            NextMap = Instantiate(Map[num], new Vector3(0, nextdistance, 0), Quaternion.identity);
            nextdistance = NextMap.transform.position.y + MapDistance[num];
        }
    }
}
