/*
 * Applies saved settings when the main scene starts: the quality level from PlayerPrefs, then
 * either the stored music and effect volumes or zero for every listed source if mute is set.
 * GoSetting opens the settings scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingControl : MonoBehaviour
{
    public GameObject[] FXSound;
    public GameObject Music;
    // Start is called before the first frame update
    void Start()
    {
        QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("Quality"));
        // A missing Mute key reads as 0, so the stored volumes apply unless a nonzero mute flag
        // was saved.
        if (PlayerPrefs.GetInt("Mute") == 0)
        {
            Music.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("MusicBar");
            for (int i = 0; i < FXSound.Length; i++)
            {
                FXSound[i].GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("SoundBar");
            }
        }
        else
        {
            Music.GetComponent<AudioSource>().volume = 0;
            for (int i = 0; i < FXSound.Length; i++)
            {
                FXSound[i].GetComponent<AudioSource>().volume = 0;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GoSetting()
    {
        SceneManager.LoadScene("Setting");
    }
}
