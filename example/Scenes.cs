using UnityEngine;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;

/// <summary>
/// Lays out the scenes the game loads by name, as the editor's scene files would, on the engine
/// stand-in: the objects, names, tags, components and public field values the scripts use.
/// </summary>
public static class Scenes
{
    public static void Lay(string sceneName)
    {
        System.Console.WriteLine("scene " + sceneName);
        // Any other scene name lays out nothing, so the scene that Engine.Load has just cleared
        // stays empty.
        if (sceneName == "MainGame") new MainGame();
        if (sceneName == "Setting") new Setting();
    }

    /// <summary>
    /// The GameObject constructor already puts the object in the engine's scene list. An inactive
    /// object gets no Awake, Start or Update, and GameObject.Find skips it, until SetActive(true).
    /// The position is set while the object has no parent, so it is both its world and its local
    /// position.
    /// </summary>
    public static GameObject Make(string name, float x, float y, bool active = true, string tag = "Untagged")
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.transform.position = new Vector3(x, y);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Template takes the object and its current children out of the scene list, so it is never
    /// updated or found by name until Instantiate clones it back in. Components added after this
    /// call still reach the clones, because Clone copies the component list when Instantiate runs.
    /// </summary>
    public static GameObject Prefab(string name, string tag = "Untagged")
    {
        GameObject go = Make(name, 0f, 0f, true, tag);
        Engine.Template(go);
        return go;
    }

    /// <summary>A sprite with a box collider and a body.</summary>
    public static void Body(GameObject go, float gravity, float size = 1f)
    {
        go.AddComponent<SpriteRenderer>();
        // The collider is a square of size by size world units; the Shuriken's 0.3 gives a 0.3 by
        // 0.3 box.
        go.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
        go.AddComponent<Rigidbody2D>().gravityScale = gravity;
    }
}

public class MainGame
{
    /// <summary>
    /// Replaced by every new MainGame. After a scene reload the host must read Current again,
    /// because Engine.Load has marked the old instance's objects destroyed.
    /// </summary>
    public static MainGame Current;
    public GameObject Camera, Ninja, Ground, Dead, AI, GameManager, Map, UI, PlayGameUI, Score, BGSound,
        PauseButton, PTP, HighScore, PauseCanvas, PlayButton, UIPause, UIScoreText, SettingControl, SwipeUp,
        CaiText, ChuKia, ColoChange, BackChe, Intro, GroupRip, Shuriken;
    public GameObject[] Walls;
    public PlayerValues Values;

    /// <summary>
    /// The order matters because references are copied from fields when each part is laid out. The
    /// Shuriken must exist before the AI, and the AI, Dead and Ground must exist before LayNinja.
    /// LayManager must run before LayMap, and all of them before LayUI, which reads Map,
    /// GameManager, Score and PlayGameUI. Moving a step earlier would pass null.
    /// </summary>
    public MainGame()
    {
        Current = this;
        Camera = Scenes.Make("Main Camera", 0f, 0f, true, "MainCamera");
        Camera.AddComponent<Camera>();
        Camera.AddComponent<ProCamera2D>().enabled = false;
        Dead = Scenes.Make("Dead", 0f, 0f, false);
        Ground = Scenes.Make("Ground", 0f, -4.35f);
        Ground.AddComponent<SpriteRenderer>();
        Ground.AddComponent<BoxCollider2D>().size = new Vector2(6f, 1f);
        // The player starts inactive, so none of its scripts get Awake, Start or Update until
        // something activates it. The host treats a disabled SpriteRenderer on it as the end of a
        // run.
        Ninja = Scenes.Make("Player", 0f, -3.5f, false, "Player");
        Ninja.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        Scenes.Body(Ninja, 1f);
        Shuriken = Scenes.Prefab("Shuriken", "Shuriken");
        Scenes.Body(Shuriken, 0.1f, 0.3f);
        Shuriken.AddComponent<AudioSource>();
        Shuriken star = Shuriken.AddComponent<Shuriken>();
        star.tocdoxoay = 10f;
        // Fills slots 0 to 5 of the component's own shurikensounds array with empty clips.
        for (int i = 0; i < 6; i++) star.shurikensounds[i] = new AudioClip();
        AI = Scenes.Make("AI", 0f, 9f, false);
        AI.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        AI.AddComponent<SpriteRenderer>();
        // Unlike objects built with Body, the AI gets a sprite and a rigidbody but no collider.
        AI.AddComponent<Rigidbody2D>().gravityScale = 0.12f;
        AI enemy = AI.AddComponent<AI>();
        enemy.Shuriken = Shuriken;
        enemy.direction = 1;
        LayNinja();
        LayWalls();
        LayManager();
        LayMap();
        LayUI();
    }

    void LayNinja()
    {
        PlayerMovement move = Ninja.AddComponent<PlayerMovement>();
        move.disx = 3f;
        move.disy = 6f;
        move.Ninja = Ninja;
        move.AI = AI;
        move.Ground = Ground;
        move.Dead = Dead;
        // PlayerValues is a plain object rather than a component, so it is not in the scene.
        // Keeping it on MainGame lets the host read the same instance that AssignPlayerValues
        // gets.
        Values = new PlayerValues();
        SkinObj skin = new SkinObj();
        skin.Skin = new Sprite();
        AssignPlayerValues assign = Ninja.AddComponent<AssignPlayerValues>();
        assign.playerValues = Values;
        assign.Skins = new[] { skin };
        assign.spriteRenderer = Ninja.GetComponent<SpriteRenderer>();
        Ground ground = Ground.AddComponent<Ground>();
        ground.Ninja = Ninja;
        ground.Dead = Dead;
    }

    void LayWalls()
    {
        // Index 0 is Left at (-2.7, 0), 1 is Left at (-2.7, 17.32), 2 is Right at (2.7, 0) and 3
        // is Right at (2.7, 17.32). Each segment is 17.32 tall, so on each side the two segments
        // stack edge to edge, from -8.66 up to 25.98. Each segment's tag equals its name.
        Walls = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            string side = i < 2 ? "Left" : "Right";
            Walls[i] = Scenes.Make(side, i < 2 ? -2.7f : 2.7f, i % 2 * 17.32f, true, side);
            Walls[i].AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 17.32f);
        }
        // Every Wall component gets all four segments, so all segments must exist before this
        // loop. The fields assume that indexes 0 and 1 are left and 2 and 3 are right.
        foreach (GameObject segment in Walls)
        {
            Wall wall = segment.AddComponent<Wall>();
            wall.Ninja = Ninja;
            wall.AI = AI;
            wall.Left1 = Walls[0];
            wall.Left2 = Walls[1];
            wall.Right1 = Walls[2];
            wall.Right2 = Walls[3];
        }
    }

    void LayManager()
    {
        GameManager = Scenes.Make("GameManager", 0f, 0f, false);
        GameManager.AddComponent<AudioSource>();
        GameManager manager = GameManager.AddComponent<GameManager>();
        Score = Scenes.Make("Score", 0f, 0f, false);
        PlayGameUI = Scenes.Make("PlayGameUI", 0f, 0f);
        PauseCanvas = Scenes.Make("PauseCanvas", 0f, 10f);
        PlayButton = Scenes.Make("PlayButton", 0f, 0f);
        UIPause = Scenes.Make("UIPause", 0f, 0f);
        UIScoreText = Scenes.Make("UIScoreText", 0f, 0f, false);
        // ScoreLabel is parented under UIScoreText, so GetComponentInChildren<Text> on UIScoreText
        // finds its Text; the host prints the final score that way.
        Scenes.Make("ScoreLabel", 0f, 0f).AddComponent<Text>().transform.SetParent(UIScoreText.transform);
        GroupRip = Scenes.Make("GroupRip", 0f, 0f);
        manager.UIScore = Score.AddComponent<Text>();
        manager.Ninja = Ninja;
        manager.AI = AI;
        // Rip is a prefab kept out of the scene, while RealRip is an ordinary scene object.
        manager.Rip = Scenes.Prefab("Rip");
        manager.RealRip = Scenes.Make("RealRip", 0f, 0f);
        manager.PlayGame = PlayGameUI;
        manager.GroupRip = GroupRip;
        manager.PauseCanvas = PauseCanvas;
        manager.PlayButton = PlayButton;
        manager.UIPause = UIPause;
        manager.UIScoreText = UIScoreText;
        manager.moveSpeed = 0.5f;
    }

    void LayMap()
    {
        Map = Scenes.Make("Map", 0f, 0f, false);
        SinhMap chunks = Map.AddComponent<SinhMap>();
        chunks.Player = Ninja;
        chunks.GameManager = GameManager;
        // Only indexes 1 to 11 are filled, and slot 0 is left unset. The distance grows by one per
        // index: Map1 gets 15 and Map11 gets 25.
        for (int i = 1; i <= 11; i++)
        {
            chunks.Map[i] = Scenes.Prefab("Map" + i);
            chunks.MapDistance[i] = 14f + i;
        }
        Map hazards = Map.AddComponent<Map>();
        hazards.Ninja = Ninja;
        hazards.GameManager = GameManager;
        hazards.GroupLantern = Scenes.Make("GroupLantern", 0f, 0f);
        hazards.GroupGai = Scenes.Make("GroupGai", 0f, 0f);
        hazards.GroupFlyingLantern = Scenes.Make("GroupFlyingLantern", 0f, 0f);
        hazards.GroupChongChong = Scenes.Make("GroupChongChong", 0f, 0f);
        hazards.GroupArrow = Scenes.Make("GroupArrow", 0f, 0f);
        hazards.FirstLantern = Scenes.Make("FirstLantern", 0f, 6.5f);
        hazards.FirstGai = Scenes.Make("FirstGai", 0f, 0f);
        hazards.FirstFlyingLantern = Scenes.Make("FirstFlyingLantern", 0f, 0f);
        hazards.FirstChongChong = Scenes.Make("FirstChongChong", 0f, 0f);
        hazards.FirstArrow = Scenes.Make("FirstArrow", 0f, 0f);
        // Lantern prefabs get no components beyond their transform.
        for (int i = 0; i < 6; i++) hazards.Lantern[i] = Scenes.Prefab("Lantern" + i);
        for (int i = 0; i < 2; i++)
        {
            // Gai prefabs are tagged Gai, scaled to half size and given a 1 by 1 box with gravity
            // 0.1. FlyingLantern prefabs get a rigidbody with gravity 0 and no collider.
            hazards.Gai[i] = Scenes.Prefab("Gai" + i, "Gai");
            hazards.Gai[i].transform.localScale = new Vector3(0.5f, 0.5f, 1f);
            Scenes.Body(hazards.Gai[i], 0.1f);
            hazards.Gai[i].AddComponent<Gai>();
            hazards.FlyingLantern[i] = Scenes.Prefab("FlyingLantern" + i);
            hazards.FlyingLantern[i].AddComponent<Rigidbody2D>().gravityScale = 0f;
            hazards.FlyingLantern[i].AddComponent<FlyingLantern>();
        }
        // Only slot 0 of ChongChong and of Arrow is filled. ChongChong falls with gravity 1, while
        // Arrow has gravity 0 and the tag Arrow; both get 0.5 boxes.
        hazards.ChongChong[0] = Scenes.Prefab("ChongChong");
        Scenes.Body(hazards.ChongChong[0], 1f, 0.5f);
        hazards.ChongChong[0].AddComponent<ChongChong>();
        hazards.Arrow[0] = Scenes.Prefab("Arrow", "Arrow");
        Scenes.Body(hazards.Arrow[0], 0f, 0.5f);
        hazards.Arrow[0].AddComponent<Arrow>();
    }

    void LayUI()
    {
        UI = Scenes.Make("UI", 0f, 0f);
        // UIContact and UpAndDown share the UI object, which is how the host reaches both through
        // GetComponent on game.UI.
        UIContact contact = UI.AddComponent<UIContact>();
        UpAndDown slide = UI.AddComponent<UpAndDown>();
        BGSound = Scenes.Make("BGSound", 0f, 0f, false);
        BGSound.AddComponent<AudioSource>();
        PauseButton = Scenes.Make("PauseButton", 0f, 0f, false);
        PTP = Scenes.Make("PTP", 0f, 0f);
        // HighScore starts inactive and holds both the HighScore component and the Text it writes,
        // which the host prints.
        HighScore = Scenes.Make("HighScore", 0f, 0f, false);
        HighScore best = HighScore.AddComponent<HighScore>();
        best.Ninja = Ninja;
        best.HighScoreUI = HighScore.AddComponent<Text>();
        contact.Ninja = Ninja;
        contact.GameManager = GameManager;
        contact.PlayGameUI = PlayGameUI;
        contact.Score = Score;
        contact.BGSound = BGSound;
        contact.Map = Map;
        contact.Pause = PauseButton;
        contact.PTP = PTP;
        contact.HighScore = HighScore;
        slide.PauseCanvas = PauseCanvas;
        slide.pauseButt = PauseButton;
        slide.moveSpeed = 0.5f;
        SettingControl = Scenes.Make("SettingControl", 0f, 0f);
        SettingControl control = SettingControl.AddComponent<SettingControl>();
        control.Music = BGSound;
        // FXSound holds the GameManager object, the one with an AudioSource from LayManager.
        control.FXSound = new[] { GameManager };
        SwipeUp = Scenes.Make("SwipeUp", 0f, 0f);
        CaiText = Scenes.Make("CaiText", 0f, 0f, false);
        ChuKia = Scenes.Make("chuKia", 0f, 0f);
        SwipeUp hint = SwipeUp.AddComponent<SwipeUp>();
        hint.CaiText = CaiText;
        hint.chuKia = ChuKia;
        hint.Players = Ninja;
        BackChe = Scenes.Make("BackChe", 0f, 0f);
        ColoChange = Scenes.Make("ColoChangeDemo", 0f, 0f);
        ColoChange.AddComponent<SpriteRenderer>();
        ColoChangeDemo fade = ColoChange.AddComponent<ColoChangeDemo>();
        fade.Ro = new Color(1f, 0f, 0f, 1f);
        fade.Mo = new Color(0f, 0f, 0f, 0f);
        fade.BackChe = BackChe;
        Intro = Scenes.Make("Intro", 0f, 5f);
        Intro.AddComponent<Intro>();
    }
}

/// <summary>
/// Builds the Setting scene. The sliders start at 0.5, the High toggle starts on and the Low toggle
/// off. GameSetting receives the Slider and Toggle components, while Settings receives only the two
/// toggles' GameObjects.
/// </summary>
public class Setting
{
    public static Setting Current;
    public GameObject Menu;
    public Slider MusicBar, SoundFXBar;
    public Toggle Mute, GraphHigh, GraphLow;

    public Setting()
    {
        Current = this;
        MusicBar = Scenes.Make("MusicBar", 0f, 0f).AddComponent<Slider>();
        SoundFXBar = Scenes.Make("SoundFXBar", 0f, 0f).AddComponent<Slider>();
        // A chained assignment sets both sliders to 0.5.
        MusicBar.value = SoundFXBar.value = 0.5f;
        Mute = Scenes.Make("Mute", 0f, 0f).AddComponent<Toggle>();
        GraphHigh = Scenes.Make("High", 0f, 0f).AddComponent<Toggle>();
        GraphHigh.isOn = true;
        GraphLow = Scenes.Make("Low", 0f, 0f).AddComponent<Toggle>();
        Menu = Scenes.Make("GameSetting", 0f, 0f);
        GameSetting setting = Menu.AddComponent<GameSetting>();
        setting.MusicBar = MusicBar;
        setting.SoundFXBar = SoundFXBar;
        setting.Mute = Mute;
        setting.GraphHigh = GraphHigh;
        setting.GraphLow = GraphLow;
        Settings quality = Scenes.Make("Settings", 0f, 0f).AddComponent<Settings>();
        quality.High = GraphHigh.gameObject;
        quality.Low = GraphLow.gameObject;
    }
}
