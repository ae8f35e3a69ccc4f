/*
 * Backs a settings screen. On load it restores the sliders and toggles from PlayerPrefs, and its
 * public handlers write each change back. Music and sound levels, a mute flag and a quality level
 * of 2 or 3 share keys with SettingControl, which reads them when the main scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GameSetting : MonoBehaviour
{
    public Slider MusicBar;
    public Slider SoundFXBar;
    public Toggle Mute;
    public Toggle GraphHigh;
    public Toggle GraphLow;
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so a zero FirstTime means nothing is stored yet;
        // defaults of volume 1 and quality 3 are written then.
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            PlayerPrefs.SetInt("FirstTime", 1);
            PlayerPrefs.SetFloat("MusicBar", 1f);
            PlayerPrefs.SetFloat("SoundBar", 1f);
            PlayerPrefs.SetInt("Quality", 3);
        }
        else
        {
            MusicBar.value = PlayerPrefs.GetFloat("MusicBar");
            SoundFXBar.value = PlayerPrefs.GetFloat("SoundBar");
            Mute.isOn = (PlayerPrefs.GetInt("Mute") == 1);
            // Only a stored quality of 2 switches the low toggle on; any other value leaves the
            // toggles as placed in the scene.
            if(PlayerPrefs.GetInt("Quality") == 2)
            {
                GraphLow.isOn = true;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void MusicUpdate()
    {
        PlayerPrefs.SetFloat("MusicBar", MusicBar.value);
    }

    public void SoundUpdate()
    {
        PlayerPrefs.SetFloat("SoundBar", SoundFXBar.value);
    }

    /// <summary>
    /// The key argument is ignored; the toggle's own state decides what is stored.
    /// </summary>
    public void MuteSetting(bool key)
    {
        if (Mute.isOn)        //Tut le
        {
            PlayerPrefs.SetInt("Mute", 1);
        }
        else
        {
            PlayerPrefs.SetInt("Mute", 0);
        }
    }

    public void GraphUpdate()
    {
        // The high toggle alone decides: on applies and stores level 3, and anything else applies
        // and stores level 2.
        if (GraphHigh.isOn)
        {
            QualitySettings.SetQualityLevel(3);     // unity 2018
            PlayerPrefs.SetInt("Quality", 3);
        }
        else
        {
            QualitySettings.SetQualityLevel(2);     //unity 2018
            PlayerPrefs.SetInt("Quality", 2);
        }
    }

    public void BackBB()
    {
        SceneManager.LoadScene("MainGame");
    }

    public void Facebook()
    {
        Application.OpenURL("https://www.facebook.com/ExampleStudio");
    }
}
