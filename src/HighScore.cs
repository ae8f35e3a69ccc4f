using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour
{
    public GameObject Ninja;
    public Text HighScoreUI;
    // Start is called before the first frame update
    void Start()
    {
        HighScoreUI.text = "High Score: " + PlayerPrefs.GetInt("HighScore");
    }

    // Update is called once per frame
    void Update()
    {
        int score = Mathf.RoundToInt(Ninja.transform.position.y + 3.5f);
        int saved = PlayerPrefs.GetInt("HighScore");
        // Saved every frame, keeping the larger; a missing key reads 0, so negatives never save.
        PlayerPrefs.SetInt("HighScore", Mathf.Max(saved, score));
    }
}
