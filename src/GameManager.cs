/*
 * Turns the player's height into a score, spawns a grave marker every 3 seconds and an extra AI
 * enemy at each 50 m mark, and runs the lose sequence. FixedUpdate converts the player's y to
 * metres, keeps the best value, and, when the player's sprite is hidden while PlayGame is
 * inactive, shows the best score and sets lost, which AI reads to stop. The sound and the
 * PauseCanvas slide start only once. SinhAI places each enemy on a GroupRip child, so TaoMo must
 * have made enough graves before that index is reached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public Text UIScore;
    public GameObject Ninja;
    public GameObject NewAI;
    public GameObject AI;
    public GameObject RealAI;
    public GameObject Rip;
    public GameObject NewRip;
    public GameObject RealRip;
    public GameObject PlayGame;
    public GameObject GroupRip;

    public GameObject PauseCanvas;
    public GameObject PlayButton;
    public GameObject UIPause;
    public GameObject UIScoreText;
    public bool lost = false;
    public bool playsound = false;

    public int Score;
    public int numAI;
    public int numGraves;
    public int ScoreMax;


    public float moveSpeed;
    // Start is called before the first frame update
    void Start()
    {
        numAI = 1;
        numGraves = 1;
        playsound = false;
        ScoreMax = 0;
        InvokeRepeating("TaoMo", 0f, 3f);
    }
    void FixedUpdate()
    {
        // Metres are y plus 3.5, rounded; for example y 46.6 gives 50.
        Score = Mathf.RoundToInt(Ninja.transform.position.y + 3.5f);
        if(Score > ScoreMax)
        {
            ScoreMax = Score;
        }
        if (Mathf.RoundToInt(Ninja.transform.position.y + 3.5f) < 0)
        {
            UIScore.text = "0 m";
        }
        else
        {
            UIScore.text = Mathf.RoundToInt(Ninja.transform.position.y + 3.5f) + " m";
        }

        // At 50 m, 50 / 50 + 1 = 2 exceeds numAI 1, so one AI spawns and numAI becomes 2; later
        // ticks at 50 m then fail the check, so each mark spawns only once, and 0 m gives 1, which
        // spawns nothing.
        if (Mathf.RoundToInt(Ninja.transform.position.y + 3.5f) % 50 == 0)
        {
         if (Mathf.RoundToInt(Ninja.transform.position.y + 3.5f) / 50 + 1 > numAI)
         {
          SinhAI();
         }
        }

        if (Ninja.GetComponent<SpriteRenderer>().enabled == false && PlayGame.activeSelf == false)
        {
            UIPause.SetActive(false);
            PlayButton.SetActive(false);
            UIScoreText.SetActive(true);
            UIScoreText.GetComponentInChildren<Text>().text = "Score\r\n";
            UIScoreText.GetComponentInChildren<Text>().text += ScoreMax;
            lost = true;
            // This guard keeps the lose sound and the slide of PauseCanvas to a single start.
            if (playsound == false)
            {
                GetComponent<AudioSource>().Play();
                playsound = true;
                StartCoroutine(runDown());
            }
        }
    }
    void TaoMo()
    {
        // Each grave sits 46.5 units above RealRip per count: numGraves 1 gives +46.5, 2 gives
        // +93.
        NewRip = Instantiate(Rip, RealRip.transform.position + new Vector3(0, 46.5f * numGraves), Quaternion.identity);
        NewRip.transform.SetParent(GroupRip.transform);
        numGraves += 1;
        NewRip.transform.eulerAngles = RealRip.transform.eulerAngles;
    }
    IEnumerator runDown()
    {
        // Slides PauseCanvas toward local (0,0,1), at most moveSpeed per frame, until its local y
        // is no longer above 0.
        while (PauseCanvas.transform.localPosition.y > 0)
        {
            PauseCanvas.transform.localPosition = Vector3.MoveTowards(PauseCanvas.transform.localPosition, new Vector3(0,0,1), moveSpeed);
            yield return null;
        }
        yield return null;
    }
    void SinhAI()
    {
        // The enemy appears at the GroupRip child at index numAI - 1 and is parented to the main
        // camera, so it moves with the view.
        NewAI = Instantiate(AI, GroupRip.transform.GetChild(numAI - 1).transform.position, Quaternion.identity, Camera.main.transform);
        NewAI.SetActive(true);
        numAI += 1;
    }
}
