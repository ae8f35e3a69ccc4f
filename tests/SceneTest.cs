/*
 * Base class for scene tests. Its constructor resets static state and loads the MainGame layout,
 * so each test starts the same way. The helpers drive a run the way Program does and check its
 * results. Tests run one at a time because prefs, time scale and input are shared static state.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh MainGame layout, cleared prefs and no input.</summary>
public abstract class SceneTest
{
    protected MainGame game;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        // Static values carry over from earlier tests, so they are reset before the scene loads.
        Time.timeScale = 1f;
        Input.touches = new Touch[0];
        Input.anyKeyDown = false;
        Engine.SceneLoader = Scenes.Lay;
        Engine.Load("MainGame");
        game = MainGame.Current;
    }

    protected Rigidbody2D Body { get { return game.Ninja.GetComponent<Rigidbody2D>(); } }
    protected SpriteRenderer Sprite { get { return game.Ninja.GetComponent<SpriteRenderer>(); } }

    /// <summary>The Play button: UIContact.PlayGame and First.</summary>
    protected void StartRun()
    {
        Program.Frames(2);
        UIContact menu = game.UI.GetComponent<UIContact>();
        menu.PlayGame();
        menu.First();
        Program.Frames(2);
    }

    /// <summary>A swipe measured in world units.</summary>
    protected static void Swipe(float dx, float dy)
    {
        // Screen pixels are world units times 192, all from (540, 500); Swipe(0, 2) ends at (540,
        // 884).
        Program.Swipe(new Vector2(540f, 500f), new Vector2(540f + dx * 192f, 500f + dy * 192f));
    }

    /// <summary>Holds the ninja still at a height.</summary>
    protected void Hold(float y)
    {
        // A static body is not moved by gravity while it is held.
        Body.bodyType = RigidbodyType2D.Static;
        game.Ninja.transform.position = new Vector3(0f, y);
    }

    protected void AssertDead(RigidbodyType2D stopped)
    {
        // The body type left after death varies, so the caller passes it.
        Assert.Equal(stopped, Body.bodyType);
        Assert.False(Sprite.enabled);
        Assert.True(game.Dead.activeSelf);
    }

    protected static GameObject Spawn(GameObject prefab, float x, float y)
    {
        return Object.Instantiate(prefab, new Vector3(x, y), Quaternion.identity);
    }
}
