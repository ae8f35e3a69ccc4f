/*
 * Handlers for the main scene's buttons. PlayGame starts play by activating the game objects and
 * hiding the start UI, PauseGame and UnPauseGame set timeScale, and Restart reloads the scene.
 * Start sets timeScale to 1, so a reload never keeps a pause.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIContact : MonoBehaviour
{
    public GameObject Ninja;
    public GameObject GameManager;

    public GameObject PlayGameUI;
    public GameObject Score;
    public GameObject BGSound;
    public GameObject Map;
    public GameObject Pause;
    public GameObject PTP;
    
    public GameObject HighScore;
    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        
    }

    public void PlayGame()
    {
        Ninja.SetActive(true);
        GameManager.SetActive(true);
        PlayGameUI.SetActive(false);
        Score.SetActive(true);
        BGSound.SetActive(true);
        Map.SetActive(true);
        Pause.SetActive(true);
        HighScore.SetActive(true);
        PTP.SetActive(false);
    }

    public void First()
    {
        // Setting played to 1 sends PlayerMovement back through the tutorial path on its next
        // physics step.
        Ninja.GetComponent<PlayerMovement>().played = 1;
    }

    public void PauseGame()
    {
        Time.timeScale = 0;
    }
    
    public void UnPauseGame()
    {
        Time.timeScale = 1;
    }

    public void Restart()
    {
        // Reloads only after death, which hides the ninja's sprite; while the ninja is alive the
        // call does nothing.
        if(!Ninja.GetComponent<SpriteRenderer>().enabled)
        {
            PlayerPrefs.SetInt("Restarted", 1);
            SceneManager.LoadScene("MainGame");
        }
    }


    void OnApplicationQuit()
    {
        // Clears the Restarted flag on quit, so it does not carry into the next session.
        PlayerPrefs.SetInt("Restarted", 0);
    }
}
