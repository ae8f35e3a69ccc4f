using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Applies the quality level from the High toggle every frame: level 3 when on, otherwise 0.
/// </summary>
public class Settings : MonoBehaviour
{
    public GameObject Low;
    public GameObject High;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {
        if(High.GetComponent<UnityEngine.UI.Toggle>().isOn)
        {
            QualitySettings.SetQualityLevel(3); // unity 2018
            print("high");
        }
        else
        {
            QualitySettings.SetQualityLevel(0); // unity 2018
        }
    }

    public void BackToMainGame()
    {
        SceneManager.LoadScene("MainGame");
    }
}
