/*
 * Tests of a run from the menu: swipe jumps, deaths, scoring, the camera, the pause and game-over
 * screens, and restarting. They rely on helpers inherited from SceneTest (StartRun, Swipe, Hold,
 * Spawn, AssertDead) together with the shared game, Body and Sprite references. Each test sets up
 * state, advances a counted number of frames, and then checks objects, Rigidbody2D values,
 * Time.timeScale or PlayerPrefs. The expected numbers assume a 0.02 physics step, so changing
 * frame counts or the step shifts most asserts.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests : SceneTest
{
    [Fact]
    public void PlayStartsTheRunFromTheMenu()
    {
        Time.timeScale = 0f;
        // played and timeScale are preset to odd values so the asserts can show that StartRun
        // resets played to 1 and time to 1.
        game.Ninja.GetComponent<PlayerMovement>().played = 2;
        StartRun();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, game.Ninja.GetComponent<PlayerMovement>().played);
        foreach (GameObject shown in new[] { game.Ninja, game.GameManager, game.Score, game.BGSound, game.Map, game.PauseButton, game.HighScore })
            Assert.True(shown.activeSelf, shown.name);
        Assert.False(game.PlayGameUI.activeSelf);
        Assert.False(game.PTP.activeSelf);
    }

    [Fact]
    public void TutorialSwipeJumpsClampedAndEndsTheTutorial()
    {
        StartRun();
        Swipe(1f, 10f);
        Assert.Equal(2, game.Ninja.GetComponent<PlayerMovement>().played);
        // Worked numbers: the swipe (1, 10) is clamped to a velocity of (0.6, 6). One step of
        // gravity at scale 0.4 then takes 9.81 × 0.4 × 0.02 = 0.07848 off y, leaving about 5.9215.
        Assert.Equal(0.4f, Body.gravityScale);
        Assert.Equal(0.6f, Body.velocity.x, 3);
        Assert.Equal(6f - 9.81f * 0.4f * 0.02f, Body.velocity.y, 3);
        Assert.True(Sprite.flipX);
    }

    [Fact]
    public void TutorialRefusesATapOrAShortSwipe()
    {
        StartRun();
        // A tap at (0, 0) and a short swipe at (0.3, 0.5) are both refused: played stays 1 and
        // gravityScale keeps its default of 1.
        Swipe(0f, 0f);
        Swipe(0.3f, 0.5f);
        Assert.Equal(1, game.Ninja.GetComponent<PlayerMovement>().played);
        Assert.Equal(1f, Body.gravityScale);
    }

    [Fact]
    public void PlaySwipesJumpTurnAndWaitingFallsFaster()
    {
        StartRun();
        Swipe(0f, 3f);
        Swipe(0.5f, 2f);
        Assert.Equal(0.3f, Body.velocity.x, 3);
        // The second swipe, (0.5, 2), gives x 0.3 and y 2 × 53 × 0.02 = 2.12. The same 0.07848 of
        // gravity brings y to about 2.0415.
        Assert.Equal(2f * 53f * 0.02f - 9.81f * 0.4f * 0.02f, Body.velocity.y, 3);
        Assert.True(Sprite.flipX);
        Program.Frames(10);
        // Ten frames later gravityScale is expected to have risen to 0.5. The downward swipe (-1,
        // -1) then turns the ninja back and speeds the fall without changing that scale.
        Assert.Equal(0.5f, Body.gravityScale, 3);
        float fall = Body.velocity.y;
        Swipe(-1f, -1f);
        Assert.False(Sprite.flipX);
        Assert.Equal(0.5f, Body.gravityScale, 3);
        Assert.True(Body.velocity.y < fall);
    }

    [Fact]
    public void LeavingTheShaftKillsOnlyWithOneFingerDown()
    {
        StartRun();
        Swipe(0f, 3f);
        // Being placed at x 3.5 does not kill on its own within a frame. Death comes only once a
        // touch in the Began phase is present.
        game.Ninja.transform.position = new Vector3(3.5f, 0f);
        Program.Frames(1);
        Assert.True(Sprite.enabled);
        Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
        Program.Frames(1);
        AssertDead(RigidbodyType2D.Static);
    }

    [Fact]
    public void LandingAfterAJumpSquashesAndStretchesBackTo07()
    {
        StartRun();
        Swipe(0f, 3f);
        float smallest = 1f;
        // Two hundred frames are enough to rise and land. The smallest x scale seen must drop
        // below 0.6, and the scale must settle back at 0.7.
        for (int i = 0; i < 200; i++)
        {
            Program.Frames(1);
            smallest = System.Math.Min(smallest, game.Ninja.transform.localScale.x);
        }
        Assert.True(smallest < 0.6f);
        Assert.Equal(0.7f, game.Ninja.transform.localScale.x, 3);
    }

    [Fact]
    public void CameraFollowsAndEnemyShowsAboveTheGround()
    {
        StartRun();
        ProCamera2D follow = game.Camera.GetComponent<ProCamera2D>();
        // At 5 the camera follows, the enemy shows and the ground sprite hides. At -1 the
        // following is turned off again.
        Hold(5f);
        Program.Frames(1);
        Assert.True(follow.enabled);
        Assert.True(game.AI.activeSelf);
        Assert.False(game.Ground.GetComponent<SpriteRenderer>().enabled);
        Hold(-1f);
        Program.Frames(1);
        Assert.False(follow.enabled);
    }

    [Fact]
    public void ScoreShowsHeightAndHighScoreKeepsTheBest()
    {
        PlayerPrefs.SetInt("HighScore", 7);
        StartRun();
        Assert.Equal("High Score: 7", game.HighScore.GetComponent<Text>().text);
        Hold(20.4f);
        Program.Frames(1);
        // The score text for 20.4 is expected to be 24 m. Dropping to -5 shows 0 m, while ScoreMax
        // and the saved HighScore keep 24, which replaces the seeded 7.
        Assert.Equal("24 m", game.Score.GetComponent<Text>().text);
        Hold(-5f);
        Program.Frames(1);
        Assert.Equal("0 m", game.Score.GetComponent<Text>().text);
        Assert.Equal(24, game.GameManager.GetComponent<GameManager>().ScoreMax);
        Assert.Equal(24, PlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void AShurikenKillsAndTheGameOverPanelComesDown()
    {
        StartRun();
        Hold(1.2f);
        Program.Frames(1);
        Body.bodyType = RigidbodyType2D.Dynamic;
        // The shuriken is placed just beside the now Dynamic ninja. It is expected to be destroyed
        // on contact within one frame, leaving a Static body.
        Spawn(game.Shuriken, 0.4f, 1.2f);
        Program.Frames(1);
        Assert.Null(GameObject.Find("Shuriken(Clone)"));
        AssertDead(RigidbodyType2D.Static);
        Program.Frames(3);
        Vector3 at = game.PauseCanvas.transform.localPosition;
        Program.Frames(1);
        // Once it starts moving, the game-over panel slides 0.5 per frame. After 25 more frames it
        // sits at or below 0, with the score shown and the manager's audio playing.
        Assert.Equal(0.5f, Vector3.Distance(at, game.PauseCanvas.transform.localPosition), 3);
        Program.Frames(25);
        GameManager manager = game.GameManager.GetComponent<GameManager>();
        Assert.True(manager.lost);
        Assert.False(game.UIPause.activeSelf);
        Assert.False(game.PlayButton.activeSelf);
        Assert.Equal("Score\r\n5", game.UIScoreText.GetComponentInChildren<Text>().text);
        Assert.True(game.GameManager.GetComponent<AudioSource>().isPlaying);
        Assert.True(game.PauseCanvas.transform.localPosition.y <= 0f);
    }

    [Fact]
    public void FallingOntoTheGroundAfterClimbingKills()
    {
        StartRun();
        game.Ninja.transform.position = new Vector3(0f, 2f);
        Program.Frames(1);
        // After one frame at height 2 the ground has turned into a trigger. Falling back onto it
        // within 200 frames must then kill, leaving a Kinematic body.
        Assert.True(game.Ground.GetComponent<BoxCollider2D>().isTrigger);
        for (int i = 0; i < 200 && Sprite.enabled; i++) Program.Frames(1);
        AssertDead(RigidbodyType2D.Kinematic);
    }

    [Fact]
    public void Stupid2DKillsTheNinja()
    {
        StartRun();
        GameObject other = Scenes.Make("Other", 0f, 0f);
        other.AddComponent<SpriteRenderer>();
        other.AddComponent<BoxCollider2D>();
        other.AddComponent<Rigidbody2D>().gravityScale = 0f;
        Stupid2D script = other.AddComponent<Stupid2D>();
        // Stupid2D is pointed at its own object, so the shuriken overlapping it at (0.5, 0) kills
        // that object. The object goes kinematic and hidden, Dead is shown, and the shuriken is
        // removed.
        script.Ninja = other;
        script.Dead = game.Dead;
        Spawn(game.Shuriken, 0.5f, 0f);
        Program.Frames(1);
        Assert.True(other.GetComponent<Rigidbody2D>().isKinematic);
        Assert.False(other.GetComponent<SpriteRenderer>().enabled);
        Assert.True(game.Dead.activeSelf);
        Assert.Null(GameObject.Find("Shuriken(Clone)"));
    }

    [Fact]
    public void PauseMenuSlidesStopsTimeAndReloads()
    {
        StartRun();
        UpAndDown pause = game.UI.GetComponent<UpAndDown>();
        // Clicked lowers the pause panel over 25 frames and stops time. ClickedUp raises it back
        // to y 10 and restores time and the pause button.
        pause.Clicked();
        Program.Frames(25);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(game.PauseButton.activeSelf);
        Assert.True(game.PauseCanvas.transform.localPosition.y <= 0f);
        pause.ClickedUp();
        Program.Frames(25);
        Assert.Equal(10f, game.PauseCanvas.transform.localPosition.y, 3);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(game.PauseButton.activeSelf);
        game.UI.GetComponent<UIContact>().PauseGame();
        Assert.Equal(0f, Time.timeScale);
        game.UI.GetComponent<UIContact>().UnPauseGame();
        // Home loads a new MainGame with the ninja hidden. Restart from there shows the ninja and
        // leaves the Restart preference at 0.
        pause.Home();
        Program.Frames(2);
        Assert.NotSame(game, MainGame.Current);
        Assert.False(MainGame.Current.Ninja.activeSelf);
        MainGame.Current.UI.GetComponent<UpAndDown>().Restart();
        Program.Frames(2);
        Assert.True(MainGame.Current.Ninja.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
    }

    [Fact]
    public void RestartWorksOnlyAfterDeathAndTheFadeFollows()
    {
        StartRun();
        UIContact menu = game.UI.GetComponent<UIContact>();
        // While the sprite is still on, Restart only shows BackChe and keeps the same scene. Once
        // the sprite is off, it reloads and stores Restarted 1.
        menu.Restart();
        Program.Frames(1);
        Assert.Same(game, MainGame.Current);
        Assert.True(game.BackChe.activeSelf);
        Sprite.enabled = false;
        menu.Restart();
        Program.Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("Restarted"));
        MainGame next = MainGame.Current;
        Assert.False(next.BackChe.activeSelf);
        // Fifty frames in, the fade's red channel should sit between 0.4 and 0.6. After 60 more
        // frames ColoChangeDemo is gone, and quitting is expected to clear Restarted.
        Program.Frames(50);
        Color half = next.ColoChange.GetComponent<SpriteRenderer>().color;
        Assert.True(half.r < 0.6f && half.r > 0.4f);
        Program.Frames(60);
        Assert.Null(GameObject.Find("ColoChangeDemo"));
        Application.Quit();
        Assert.Equal(0, PlayerPrefs.GetInt("Restarted"));
    }

    [Fact]
    public void GameOverScreenShowsTheBestAndReloadsOnTouch()
    {
        GameObject screen = Scenes.Make("GameOver", 0f, 0f);
        Restart over = screen.AddComponent<Restart>();
        // A Highscore of 42 is shown as "Your highest: 42 m" after one frame. Any touch on the
        // next frame loads a new scene.
        over.playerValues = new PlayerValues { Highscore = 42 };
        over.UI_Highest = screen.AddComponent<Text>();
        Program.Frames(1);
        Assert.Equal("Your highest: 42 m", over.UI_Highest.text);
        Input.touches = new[] { new Touch() };
        Program.Frames(1);
        Assert.NotSame(game, MainGame.Current);
    }
}
