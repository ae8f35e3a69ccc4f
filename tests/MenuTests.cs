/*
 * Tests of the settings screen, the skin choice and the explosion script, run on the scene harness
 * inherited from SceneTest. Each test sets PlayerPrefs or input, advances whole frames with
 * Program.Frames, and then checks stored preferences, widget values, the quality level or audio
 * volumes. A check placed before the frames it needs would see old state.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void SettingsScreenSavesAndTheGameAppliesThem()
    {
        Engine.Load("Setting");
        Setting screen = Setting.Current;
        Program.Frames(1);
        // With no saved preferences, one frame is enough for the screen to store its first-run
        // values. Even so, the music slider is expected to show 0.5 rather than the stored 1.
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("MusicBar"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("SoundBar"));
        Assert.Equal(3, PlayerPrefs.GetInt("Quality"));
        Assert.Equal(0.5f, screen.MusicBar.value);
        screen.MusicBar.value = 0.3f;
        screen.SoundFXBar.value = 0.6f;
        screen.Mute.isOn = true;
        screen.GraphHigh.isOn = false;
        GameSetting menu = screen.Menu.GetComponent<GameSetting>();
        // The handlers are called directly instead of through UI events. Each copies its widget
        // into PlayerPrefs, so turning GraphHigh off is expected to store Quality 2.
        menu.MusicUpdate();
        menu.SoundUpdate();
        menu.MuteSetting(true);
        menu.GraphUpdate();
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("MusicBar"));
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("SoundBar"));
        Assert.Equal(1, PlayerPrefs.GetInt("Mute"));
        Assert.Equal(2, PlayerPrefs.GetInt("Quality"));
        Program.Frames(1);
        // While still on this screen the applied level is 0. The stored 2 only takes effect after
        // BackBB and two frames in the main game.
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        menu.Facebook();
        Assert.StartsWith("https://www.facebook.com/", Application.openedURL);
        menu.BackBB();
        Program.Frames(2);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.Equal(0f, MainGame.Current.BGSound.GetComponent<AudioSource>().volume);
        Assert.Equal(0f, MainGame.Current.GameManager.GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void LaterLaunchLoadsSavedSettingsAndUnmutedVolumesApply()
    {
        PlayerPrefs.SetInt("FirstTime", 1);
        PlayerPrefs.SetFloat("MusicBar", 0.3f);
        PlayerPrefs.SetFloat("SoundBar", 0.6f);
        PlayerPrefs.SetInt("Mute", 1);
        PlayerPrefs.SetInt("Quality", 2);
        game.SettingControl.GetComponent<SettingControl>().GoSetting();
        Program.Frames(2);
        Setting screen = Setting.Current;
        Assert.Equal(0.3f, screen.MusicBar.value);
        Assert.Equal(0.6f, screen.SoundFXBar.value);
        Assert.True(screen.Mute.isOn);
        Assert.True(screen.GraphLow.isOn);
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        // Mute is cleared after the screen has already shown it, so going back should apply the
        // stored 0.3 and 0.6 unmuted.
        PlayerPrefs.SetInt("Mute", 0);
        GameObject.Find("Settings").GetComponent<Settings>().BackToMainGame();
        Program.Frames(2);
        Assert.Equal(0.3f, MainGame.Current.BGSound.GetComponent<AudioSource>().volume);
        Assert.Equal(0.6f, MainGame.Current.GameManager.GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void TheChosenSkinDressesTheNinja()
    {
        SkinObj second = new SkinObj { Skin = new Sprite() };
        AssignPlayerValues assign = game.Ninja.GetComponent<AssignPlayerValues>();
        // The first skin is kept in place, so skinNum 1 selects the new sprite, and that sprite
        // must end up on the ninja's renderer.
        assign.Skins = new[] { assign.Skins[0], second };
        game.Values.skinNum = 1;
        StartRun();
        Assert.Same(second.Skin, Sprite.sprite);
    }

    [Fact]
    public void AKeyPushesTheBodyAwayFromThePointer()
    {
        GameObject box = Scenes.Make("Box", 1f, 0f);
        box.AddComponent<Rigidbody>();
        ExplosionForceBH blast = box.AddComponent<ExplosionForceBH>();
        blast.power = 500f;
        blast.radius = 5f;
        blast.ple = game.Camera.GetComponent<Camera>();
        // anyKeyDown stays true for exactly one frame, so only one blast fires. The five later
        // frames let the stub move the box by its new velocity, which is expected to point along x
        // only.
        Input.mousePosition = new Vector3(540f, 960f);
        Input.anyKeyDown = true;
        Program.Frames(1);
        Input.anyKeyDown = false;
        Program.Frames(5);
        Assert.True(box.transform.position.x > 1.5f);
        Assert.Equal(0f, box.transform.position.y, 3);
    }
}
