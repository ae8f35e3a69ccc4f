/*
 * Slides a pause panel down into view and back to its starting local position. Clicked freezes
 * time and hides the pause button before runDown moves the panel; runUp restores time and the
 * button only once the panel is back. Restart stores a flag that Start reads after the reload,
 * calling UIContact.PlayGame at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class UpAndDown : MonoBehaviour
{
    public GameObject PauseCanvas;
    public GameObject pauseButt;
    public float moveSpeed;
    public Vector3 pos;
    // Start is called before the first frame update
    void Start()
    {
        // The panel's starting position is the target runUp returns to.
        pos = PauseCanvas.transform.localPosition;
        if (PlayerPrefs.GetInt("Restart") == 1)
        {
            PlayerPrefs.SetInt("Restart", 0);
            transform.GetComponent<UIContact>().PlayGame();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Clicked()
    {
        // Coroutines resumed by yield return null still advance each rendered frame at timeScale
        // 0, and moveSpeed is a distance per frame, so the slide runs while paused.
        Time.timeScale = 0;
        pauseButt.SetActive(false);
        StartCoroutine(runDown());
    }
    
    public void ClickedUp()
    {
        StartCoroutine(runUp());
    }

    IEnumerator runDown()
    {
        while (PauseCanvas.transform.localPosition.y > 0)
        {
            print(PauseCanvas.transform.localPosition.y);

            // The target's z is 1, so depth also moves toward 1; the loop ends as soon as y
            // reaches 0.
            PauseCanvas.transform.localPosition = Vector3.MoveTowards(PauseCanvas.transform.localPosition,
                new Vector3(0f, 0f, 1),
                moveSpeed);
            yield return null;
        }
        yield return null;
    }

    IEnumerator runUp()
    {
        // Stops on y alone; any x or z offset still remaining is left as it is.
        while (PauseCanvas.transform.localPosition.y < pos.y)
        {
            PauseCanvas.transform.localPosition = Vector3.MoveTowards(PauseCanvas.transform.localPosition,
                pos,
                moveSpeed); 
            yield return null;
        }
        Time.timeScale = 1;
        pauseButt.SetActive(true);
        yield return null;
    }

    public void Home()
    {
        SceneManager.LoadScene("MainGame");
    }
    
    public void Restart()
    {
        PlayerPrefs.SetInt("Restart", 1);
        SceneManager.LoadScene("MainGame");
    }
}
