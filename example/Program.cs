using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the host's part: loads MainGame, then plays one run as a player would, with button clicks
/// and touches, and prints what the screen shows.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Engine.SceneLoader = Scenes.Lay;
        Engine.Load("MainGame");
        MainGame game = MainGame.Current;
        Frames(5);
        UIContact menu = game.UI.GetComponent<UIContact>();
        menu.PlayGame();
        menu.First();
        Frames(10);
        for (int i = 0; i < 8; i++)
        {
            Swipe(new Vector2(540f, 300f), new Vector2(560f, 1500f));
            Frames(20);
            Console.WriteLine(game.Score.GetComponent<Text>().text + "   " + game.HighScore.GetComponent<Text>().text);
        }
        UpAndDown pause = game.UI.GetComponent<UpAndDown>();
        pause.Clicked();
        Frames(30);
        Console.WriteLine("paused, time scale " + Time.timeScale);
        pause.ClickedUp();
        Frames(30);
        Console.WriteLine("resumed, time scale " + Time.timeScale);
        for (int i = 0; i < 3000 && game.Ninja.GetComponent<SpriteRenderer>().enabled; i++) Engine.Frame();
        Frames(5);
        Console.WriteLine(game.UIScoreText.GetComponentInChildren<Text>().text);
        menu.Restart();
        Engine.Frame();
        MainGame.Current.UI.GetComponent<UIContact>().PlayGame();
        Engine.Frame();
        Console.WriteLine(MainGame.Current.HighScore.GetComponent<Text>().text);
        Application.Quit();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    /// <summary>A one-finger swipe: the touch begins in one frame and ends in the next.</summary>
    public static void Swipe(Vector2 from, Vector2 to)
    {
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = from } };
        Engine.Frame();
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = to } };
        Engine.Frame();
        Input.touches = new Touch[0];
    }
}
