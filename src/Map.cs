/*
 * Every 4 seconds, spawns level pieces around the player: lanterns from the start, then flying
 * lanterns, Gai, ChongChong and arrows once the GameManager score reaches 50, 70, 100 and 120.
 * Each kind keeps its newest object in slot 0 of its GO array, seeded in Start from the First
 * objects. A spawn raises the count to 1, stores the new object there, copies it into slot 0 and
 * lowers the count again, so each counter returns to 0 and slot 0 always holds the newest object.
 * Lanterns are added while the newest one is still above the player; the other kinds are added
 * once the player has passed the newest one.
 */
using UnityEngine;

public class Map : MonoBehaviour
{
    public Vector3 pos_arrow;
    public GameObject Ninja;
    public GameObject GroupLantern;
    public GameObject GroupGai;
    public GameObject GroupFlyingLantern;
    public GameObject GroupChongChong;
    public GameObject GroupArrow;
    public GameObject GameManager;
    public GameObject FirstLantern;
    public GameObject FirstFlyingLantern;
    public GameObject FirstChongChong;
    public GameObject FirstGai;
    public GameObject FirstArrow;

    public GameObject[] Gai = new GameObject[3];
    GameObject[] GOGai = new GameObject[1000];
    public GameObject[] Lantern = new GameObject[7];
    public GameObject[] FlyingLantern = new GameObject[3];
    public GameObject[] ChongChong = new GameObject[1];
    public GameObject[] Arrow = new GameObject[1];
    GameObject[] GOLantern = new GameObject[2];
    GameObject[] GOFlyingLantern = new GameObject[2];
    GameObject[] GOChongChong = new GameObject[2];
    GameObject[] GOArrow = new GameObject[2];
    int count_lantern;
    int count_flyinglantern;
    int count_gai;
    int count_chongchong;
    int count_arrow;
    int dir_arrow;
    void Start()
    {
        count_lantern = 0;
        count_gai = 0;
        count_flyinglantern = 0;
        count_chongchong = 0;
        count_arrow = 0;

        GOLantern[0] = FirstLantern;
        GOFlyingLantern[0] = FirstFlyingLantern;
        GOChongChong[0] = FirstChongChong;
        GOGai[0] = FirstGai;
        GOArrow[0] = FirstArrow;
        InvokeRepeating("SinhMap", 0, 4);
    }

    void FixedUpdate()
    {
 
    }
    void SinhMap()
    {
      
        if(GOLantern[0].transform.position.y > Ninja.transform.position.y)
        {
            count_lantern += 1;
            // The new lantern goes at x 0, 10 above the newest one (newest at y 20 gives 30);
            // integer Range(0, 6) returns an index from 0 to 5.
            GOLantern[count_lantern] = Instantiate(Lantern[UnityEngine.Random.Range(0, 6)], new Vector3(0f, GOLantern[count_lantern - 1].transform.position.y + 10), Quaternion.identity);
            GOLantern[count_lantern].transform.SetParent(GroupLantern.transform);
            // The count goes 0 to 1 and back to 0, so slot 1 ends up holding a duplicate of slot
            // 0.
            GOLantern[count_lantern - 1] = GOLantern[count_lantern];
            count_lantern -= 1;
        }
        if (GOGai[count_gai].transform.position.y < Ninja.transform.position.y && GameManager.GetComponent<GameManager>().Score >= 70) 
        {
            count_gai += 1;
            // A Gai appears at a random x between -2 and 2 and 10 above the player, using prefab
            // index 0 or 1.
            GOGai[count_gai] = Instantiate(Gai[UnityEngine.Random.Range(0, 2)], new Vector3(UnityEngine.Random.Range(-2f, 2f), Ninja.transform.position.y + 10, 0f), Quaternion.identity);
            GOGai[count_gai].transform.SetParent(GroupGai.transform);
            GOGai[count_gai - 1] = GOGai[count_gai];
            count_gai -= 1;
        }
        if(GOFlyingLantern[count_flyinglantern].transform.position.y < Ninja.transform.position.y && GameManager.GetComponent<GameManager>().Score >= 50)
        {
            count_flyinglantern += 1;
            // A flying lantern is placed at x 0, 12 above the player, using prefab 0 or 1.
            GOFlyingLantern[count_flyinglantern] = Instantiate(FlyingLantern[UnityEngine.Random.Range(0, 2)], new Vector3(0f, Ninja.transform.position.y + 12, 0f), Quaternion.identity);
            GOFlyingLantern[count_flyinglantern].transform.SetParent(GroupFlyingLantern.transform);
            GOFlyingLantern[count_flyinglantern - 1] = GOFlyingLantern[count_flyinglantern];
            count_flyinglantern -= 1;
        }
        if (GOChongChong[count_chongchong].transform.position.y < Ninja.transform.position.y && GameManager.GetComponent<GameManager>().Score >= 100)
        {
            count_chongchong += 1;
            // A ChongChong is placed at a random x between -1.5 and 1.5, 12 above the player.
            GOChongChong[count_chongchong] = Instantiate(ChongChong[0], new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), Ninja.transform.position.y + 12, 0f), Quaternion.identity);
            GOChongChong[count_chongchong].transform.SetParent(GroupChongChong.transform);
            GOChongChong[count_chongchong - 1] = GOChongChong[count_chongchong];
            count_chongchong -= 1;
        }
        if(GOArrow[count_arrow].transform.position.y < Ninja.transform.position.y && GameManager.GetComponent<GameManager>().Score >= 120)
        {
            // The side comes from the dir_arrow left by the previous spawn, before the new one is
            // drawn; the first spawn sees 0 and goes to x 4.
            if(dir_arrow == 1)
            {
                // The new arrow sits 10 above the newest one, so arrows stack in steps of 10.
                pos_arrow = new Vector3(-4f, GOArrow[count_arrow].transform.position.y + 10, 0f);
            }
            else
            {
                pos_arrow = new Vector3(4f, GOArrow[count_arrow].transform.position.y + 10, 0f);
            }
            count_arrow += 1;
            // Integer Range(1, 3) returns 1 or 2.
            dir_arrow = UnityEngine.Random.Range(1, 3);
            GOArrow[count_arrow] = Instantiate(Arrow[0], pos_arrow, Quaternion.identity);
            if(dir_arrow == 1)
            {
                // Direction 1 rotates the arrow by -90 degrees and direction 2 by 90.
                GOArrow[count_arrow].transform.eulerAngles = new Vector3(0, 0, -90);
            }
            else
            {
                GOArrow[count_arrow].transform.eulerAngles = new Vector3(0, 0, 90);
            }
            // Arrow.Shoot reads this value: 1 pushes right and 2 pushes left.
            GOArrow[count_arrow].GetComponent<Arrow>().dir_arrow = dir_arrow;
            GOArrow[count_arrow - 1] = GOArrow[count_arrow];
            count_arrow -= 1;
        }
    }
}
