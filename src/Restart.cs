using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Any touch reloads MainGame; the best score label is refreshed every frame.
/// </summary>
public class Restart : MonoBehaviour
{
    public PlayerValues playerValues;
    public Text UI_Highest;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This triggers on every frame with a touch, so LoadScene can be asked for more than once
        // before the scene changes.
        if(Input.touchCount > 0)
        {
            SceneManager.LoadScene("MainGame");
        }
        UI_Highest.text = "Your highest: " + playerValues.Highscore.ToString() + " m";
    }
}
