// The scenes, built in code as the Unity scenes hold them: the objects the scripts use, their
// components and the references between them, and the buttons wired to the scripts' methods.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Maps each scene name to the method that builds it. ClothEditor, Add_Coins and Reset_ES2 have
    /// builders here but are not among the names given to Engine.BuildScenes.
    /// </summary>
    static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
    {
        { "Intro", Intro }, { "MainMenu", MainMenu }, { "Ch_Show_Fighter", ShowFighter },
        { "Challenge", Challenge }, { "Ch_Selection", ChallengeSelectionScene }, { "MMA_GameScene", Fight }, { "Tutorial", Tutorial }, { "ClothEditor", ClothTools },
        { "Add_Coins", () => Obj("Add_Coins").AddComponent<Add_Coins>() }, { "Reset_ES2", () => Obj("Reset_ES2").AddComponent<Reset_ES2>() },
    };

    /// <summary>
    /// Replaces the engine's scene list and installs the callback that builds a scene by name. Call
    /// it before any scene is loaded by name.
    /// </summary>
    public static void Register()
    {
        Engine.BuildScenes.Clear();
        // The list is cleared first, so calling Register twice leaves these seven names once each,
        // in this order.
        Engine.BuildScenes.AddRange(new[] { "Intro", "MainMenu", "Tutorial", "Ch_Show_Fighter", "Challenge", "Ch_Selection", "MMA_GameScene" });
        Engine.SceneBuilder = name =>
        {
            // A name without a builder returns false before Held is touched, so the previous
            // scene's entries stay.
            if (!builders.TryGetValue(name, out Action build)) return false;
            // Held is emptied before each build, so no entries keyed by the last scene's objects
            // carry over into the new one.
            Held.Clear();
            build();
            return true;
        };
    }

    /// <summary>Buttons that act while held: the message sent when pressed down, then the one sent when let go.</summary>
    public static readonly Dictionary<GameObject, string[]> Held = new Dictionary<GameObject, string[]>();

    // ---- helpers ----
    static GameObject Obj(string name, GameObject parent = null, bool active = true, params Type[] types)
    {
        // The components are added at construction. Passing false to SetParent keeps the new
        // object's local position, rotation and scale rather than its world ones.
        var g = new GameObject(name, types);
        if (parent != null) g.transform.SetParent(parent.transform, false);
        g.SetActive(active);
        return g;
    }
    static Text Label(string name, GameObject parent, string text = "", bool active = true)
    {
        // RectTransform is given at creation so the Text sits in the UI layout like the other
        // canvas children.
        Text t = Obj(name, parent, active, typeof(RectTransform)).AddComponent<Text>();
        t.text = text;
        return t;
    }
    static Image Picture(string name, GameObject parent, bool active = true)
    {
        return Obj(name, parent, active, typeof(RectTransform)).AddComponent<Image>();
    }
    /// <summary>A button that sends each given method (with its argument) to its target, in order.</summary>
    static GameObject Btn(string name, GameObject parent, GameObject target, string method, object arg = null, bool active = true)
    {
        // The Image is added before the Button. Further listeners go on through Wire, and onClick
        // runs its listeners in the order they were added.
        GameObject g = Obj(name, parent, active, typeof(RectTransform));
        g.AddComponent<Image>();
        g.AddComponent<Button>();
        Wire(g, target, method, arg);
        return g;
    }
    static void Wire(GameObject button, GameObject target, string method, object arg = null)
    {
        // The lambda captures target, method and arg when the button is wired. A null arg suits
        // methods without a parameter.
        button.GetComponent<Button>().onClick.AddListener(() => target.SendMessage(method, arg));
    }
    /// <summary>
    /// Creates an empty, named asset, for example Blank&lt;Sprite&gt;("LW Champion"), for fields
    /// that only need an object of the right type.
    /// </summary>
    static T Blank<T>(string name) where T : UnityEngine.Object, new() { return new T { name = name }; }
    /// <summary>
    /// Resources.Load returns null when no asset of that name is under Fighters.
    /// </summary>
    static GameObject Fighter(string name) { return Resources.Load<GameObject>("Fighters/" + name); }
    static List<GameObject> Roster(Func<FighterStats, bool> which)
    {
        // Loads every asset under Fighters. Each must be a GameObject, or Cast throws, and each
        // must carry FighterStats, because the filters passed in read its fields.
        return Resources.LoadAll("Fighters").Cast<GameObject>().Where(g => which(g.GetComponent<FighterStats>())).ToList();
    }
    static LoadLevel Loader(GameObject canvas)
    {
        // The loader lives at the scene root, and its loading screen starts hidden under the
        // canvas.
        LoadLevel l = Obj("LevelLoader").AddComponent<LoadLevel>();
        l.LoadingScreenGO = Picture("LoadingScreen", canvas, false).gameObject;
        return l;
    }
    static void Sound()
    {
        Obj("SoundSetting").AddComponent<Sound_ON_OFF>();
        // The music object gets this exact name. It plays an empty clip named MenuLoop.
        AudioSource music = Obj("LoopSound(Clone)").AddComponent<AudioSource>();
        music.clip = Blank<AudioClip>("MenuLoop");
        music.Play();
    }

    // ---- scenes ----
    static void Intro()
    {
        GameObject canvas = Obj("Canvas");
        // The intro's loading screen is created active and handed to PlayMovie as an Image.
        Obj("IntroMovie").AddComponent<PlayMovie>().LoadingScreenImage = Picture("LoadingScreen", canvas);
    }

    static void MainMenu()
    {
        GameObject canvas = Obj("Canvas");
        Sound();
        Label("Title", canvas, "MMA FIGHTING");
        Label("Tip", canvas).gameObject.AddComponent<RandomGameTips>();
        Save_Fighter starters = Obj("Starters").AddComponent<Save_Fighter>();
        // The four fighters given to a new player.
        starters.All_Your_Fighters_ON_Start.AddRange(new[] { "Konor", "Hose", "Nick", "Stipe" });
        LoadLevel loader = Loader(canvas);
        Btn("Quick Fight", canvas, loader.gameObject, "QuickFightFunc");
        Btn("Challenges", canvas, loader.gameObject, "LoadLevelFunc", "Challenge");
        // The Tutorial button's default listener is replaced by two. Tutorial_Selection gets
        // lesson 0 first, then the Tutorial scene loads; both go to the loader object, which
        // carries both components.
        GameObject tutorial = Btn("Tutorial", canvas, loader.gameObject, "LoadLevelFunc", "Tutorial");
        loader.gameObject.AddComponent<Tutorial_Selection>();
        tutorial.GetComponent<Button>().onClick.RemoveAllListeners();
        Wire(tutorial, loader.gameObject, "TutorialSelection", 0);
        Wire(tutorial, loader.gameObject, "LoadLevelFunc", "Tutorial");
        // The tutorial's lessons: a panel that the Lessons button shows in place of the menu, one button a lesson.
        GameObject lessons = Obj("Lessons", canvas, false, typeof(RectTransform));
        lessons.AddComponent<Animator>();
        lessons.AddComponent<Play_Single_Animation>();
        // The Lessons button first asks the panel's Play_Single_Animation to play PanelIn, then
        // shows the panel through the wiring below.
        GameObject openButton = Btn("Lessons Button", canvas, lessons, "Play_Animation", "PanelIn");
        // Find looks up the children by the names Btn gave them. These four are the items hidden
        // while the lessons panel is up.
        GameObject[] menu = { canvas.transform.Find("Quick Fight").gameObject, canvas.transform.Find("Challenges").gameObject, tutorial, openButton };
        ShowGameObject open = Obj("Show Lessons").AddComponent<ShowGameObject>(), close = Obj("Hide Lessons").AddComponent<ShowGameObject>();
        // Open and close mirror each other: open shows the lessons and hides the menu, close does
        // the reverse.
        open.ShowGameObjectGO = close.HideGameObjectsGO = new[] { lessons };
        open.HideGameObjectsGO = close.ShowGameObjectGO = menu;
        Wire(openButton, open.gameObject, "Show");
        for (int i = 0; i < 8; i++)
        {
            // Lesson buttons are named from 1 but send a 0-based index. Lesson 3 sends
            // TutorialSelection(2), then loads the Tutorial scene.
            GameObject lesson = Btn("Lesson " + (i + 1), lessons, loader.gameObject, "TutorialSelection", i);
            Wire(lesson, loader.gameObject, "LoadLevelFunc", "Tutorial");
        }
        Btn("Lessons Back", lessons, close.gameObject, "Show");
        // With no RoundTimer the panel gets no End Round button.
        Options(canvas, null);
        Btn("Exit", canvas, Obj("ExitGame").AddComponent<EXITgame>().gameObject, "ExitGame");
    }

    /// <summary>The options button and panel (AI_Options); in a fight it also ends the round.</summary>
    static AI_Options Options(GameObject canvas, RoundTimer timer)
    {
        AI_Options o = Obj("Options").AddComponent<AI_Options>();
        o.RoundTimer_S = timer;
        Btn("Options Button", canvas, o.gameObject, "OpenUI");
        // The panel starts hidden. UI_Border refers to it, and OpenUI and CloseUI are the buttons
        // wired to show and hide it.
        GameObject panel = o.UI_Border = Obj("OptionsPanel", canvas, false, typeof(RectTransform));
        o.QualityText = Label("Quality", panel);
        o.Music_Text = Label("Music", panel);
        o.Sound_Text = Label("Sound", panel);
        o.Shadow_Text = Label("Shadows", panel);
        Btn("Quality Button", panel, o.gameObject, "SetQuality");
        Btn("Music Button", panel, o.gameObject, "MusicBtn");
        Btn("Sound Button", panel, o.gameObject, "Sound_Btn");
        Btn("Shadows Button", panel, o.gameObject, "ShadowBtn");
        // End Round is only built for a fight, where a timer is passed in.
        if (timer != null) Btn("End Round", panel, o.gameObject, "EndRound");
        Btn("Resume", panel, o.gameObject, "CloseUI");
        return o;
    }

    /// <summary>
    /// Each label is named with the prefix p, such as "P1 Power". The out parameters are filled in
    /// a different order from their creation, so callers match them by position in the signature.
    /// </summary>
    static void StatTexts(string p, GameObject panel, out Text name, out Text surname, out Text power, out Text health, out Text speed,
        out Text stamina, out Text defence, out Text total, out Text country, out Text style, out Image weight, out Image flag)
    {
        name = Label(p + " Name", panel); surname = Label(p + " Surname", panel); country = Label(p + " Country", panel);
        style = Label(p + " Style", panel); power = Label(p + " Power", panel); health = Label(p + " Health", panel);
        speed = Label(p + " Speed", panel); stamina = Label(p + " Stamina", panel); defence = Label(p + " Defence", panel);
        total = Label(p + " Total", panel); weight = Picture(p + " Weight", panel); flag = Picture(p + " Flag", panel);
    }

    /// <summary>
    /// A bare fighter stand with an Animator.
    /// </summary>
    static GameObject Stand(string name)
    {
        GameObject g = Obj(name);
        g.AddComponent<Animator>();
        return g;
    }

    /// <summary>Fighter selection: quick fight (both fighters) or a challenge bout (yours and the opponent).</summary>
    static void ShowFighter()
    {
        GameObject canvas = Obj("Canvas");
        Sound();
        SelectionScene s = Obj("Selection").AddComponent<SelectionScene>();
        s.Player1GO = Stand("Player1");
        s.Player2GO = Stand("Player2");
        GameObject p1 = Obj("Player1 Panel", canvas, true, typeof(RectTransform)), p2 = Obj("Player2 Panel", canvas, true, typeof(RectTransform));
        // Each label is written straight into the matching SelectionScene field through out.
        StatTexts("P1", p1, out s.Player1Name, out s.Player1SurName, out s.Player1Power, out s.Player1Health, out s.Player1Speed, out s.Player1Stamina,
            out s.Player1Defence, out s.Player1TotalStrength, out s.Player1Country, out s.Player1Style, out s.Player1WeightClassImage, out s.Player1FlagImage);
        StatTexts("P2", p2, out s.Player2Name, out s.Player2SurName, out s.Player2Power, out s.Player2Health, out s.Player2Speed, out s.Player2Stamina,
            out s.Player2Defence, out s.Player2TotalStrength, out s.Player2Country, out s.Player2Style, out s.Player2WeightClassImage, out s.Player2FlagImage);
        s.UnlockGO = Obj("Locked", p1, false, typeof(RectTransform));
        s.UnlockGO.AddComponent<Image>();
        s.Price_Text = Label("Price", s.UnlockGO);
        s.UnlockBorder_Challenge = Picture("Challenge Reward", p1, false).gameObject;
        // Reward sprites in LW, MW, HW, Rumble order, each named like "MW Champion".
        s.Unlock_Challange_Sprites = new[] { "LW", "MW", "HW", "Rumble" }.Select(n => Blank<Sprite>(n + " Champion")).ToArray();

        Boosts boosts = Label("Boosts", canvas).gameObject.AddComponent<Boosts>();
        boosts.gameObject.AddComponent<AudioSource>();
        boosts.gameObject.AddComponent<PlaySingleAudio>().SoundFile = Blank<AudioClip>("Success");
        // Boosts writes into the same Text objects as Player 1's stat panel, so boosted values
        // show there.
        boosts.Power_Text = s.Player1Power; boosts.Health_Text = s.Player1Health; boosts.Speed_Text = s.Player1Speed;
        boosts.Stamina_Text = s.Player1Stamina; boosts.Defence_Text = s.Player1Defence; boosts.TotalStrength_Text = s.Player1TotalStrength;
        boosts.UnlockBorder_GO = s.UnlockGO;
        boosts.Boost_Flash_Light_GO = Picture("BoostFlash", canvas, false).gameObject;
        boosts.Boost_Flash_Light_GO.AddComponent<Animator>();
        GameObject panel = Obj("BoostPanel", canvas, false, typeof(RectTransform));
        // The boost animation starts hidden. Its four frames are "Blizzard 1" to "Blizzard 4".
        UI_Sequence sequence = Obj("BoostSequence", canvas, false, typeof(RectTransform)).AddComponent<UI_Sequence>();
        sequence.SequenceImage = sequence.gameObject.AddComponent<Image>();
        sequence.Sequenz = Enumerable.Range(1, 4).Select(i => Blank<Sprite>("Blizzard " + i)).ToArray();
        boosts.UI_SequenceGO = sequence.gameObject;
        // The selection scene refers to the Boosts object so it can have the boosts worked out
        // again.
        s.RecalcBoosts = boosts.gameObject;

        AdManager ads = Obj("Ads").AddComponent<AdManager>();
        ads.Boosts = boosts.gameObject;
        ads.Boost_Sequence = sequence.gameObject;
        ads.Boost_Sequence_Panel = panel;
        ads.ASK_Boost_Border_GO = Obj("AskForBoosts", canvas, false, typeof(RectTransform));
        Label("Ask", ads.ASK_Boost_Border_GO, "No boosts left: watch a video for 5 more?");
        ads.ASK_Boost_Border_GO.AddComponent<DisableGameObject>();
        // Watch Video sends ShowUnityVideo(false), then hides the question. Get Boosts below sends
        // ShowUnityVideo(true).
        Wire(Btn("Watch Video", ads.ASK_Boost_Border_GO, ads.gameObject, "ShowUnityVideo", false), ads.ASK_Boost_Border_GO, "DisableGOFunc");

        Btn("P1 Left", canvas, s.gameObject, "Player1SwipeL");
        Btn("P1 Right", canvas, s.gameObject, "Player1SwipeR");
        Btn("P2 Left", canvas, s.gameObject, "Player2SwipeL");
        Btn("P2 Right", canvas, s.gameObject, "Player2SwipeR");
        Btn("Boost", canvas, boosts.gameObject, "Add_Boost_Points");
        Btn("Get Boosts", canvas, ads.gameObject, "ShowUnityVideo", true);
        LoadLevel loader = Loader(canvas);
        Btn("Fight", canvas, loader.gameObject, "LoadLevelFunc", "MMA_GameScene");
        Btn("Back", canvas, loader.gameObject, "LoadLevelFunc", "MainMenu");
    }

    /// <summary>The editor tools: a cloth whose coefficients come from a texture, and the rotator example.</summary>
    static void ClothTools()
    {
        GameObject cloth = Obj("Cloth");
        var mesh = new Mesh { name = "Shorts" };
        // Four vertices along x, one for each texel of the coefficient map.
        mesh.vertices = Enumerable.Range(0, 4).Select(i => new Vector3(i, 0, 0)).ToArray();
        // Each UV sits at a texel centre: (i + 0.5) / 4 gives 0.125, 0.375, 0.625 and 0.875, so
        // vertex i reads pixel i.
        mesh.uv = Enumerable.Range(0, 4).Select(i => new Vector2((i + 0.5f) / 4, 0.5f)).ToArray();
        cloth.AddComponent<SkinnedMeshRenderer>().sharedMesh = mesh;
        cloth.AddComponent<Cloth>();
        ClothEditor editor = cloth.AddComponent<ClothEditor>();
        // The coefficient map: red (distance) rises from left to right.
        editor.clothUV = new Texture2D(4, 1) { name = "ClothUV" };
        // Red is x / 4: 0, 0.25, 0.5 and 0.75 across the four pixels.
        for (int x = 0; x < 4; x++) editor.clothUV.SetPixel(x, 0, new Color(x / 4f, 0, 0, 1));
        // Its two memory slots, as the inspector holds them.
        ClothEditorTools tools = cloth.AddComponent<ClothEditorTools>();
        // Reads the non-public instance field "memory" by reflection. It throws if the field is
        // missing or holds no array.
        var memory = (Array)typeof(ClothEditorTools).GetField("memory", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tools);
        // Fills each slot with a new element. Passing true lets Activator use a non-public
        // parameterless constructor.
        for (int i = 0; i < memory.Length; i++) memory.SetValue(Activator.CreateInstance(memory.GetType().GetElementType(), true), i);
        Obj("Rotator").AddComponent<CodeStage.AntiCheat.Examples.ActRotatorExample>();
    }

    /// <summary>The challenge ladder: class tabs, eight stage buttons with stars, reset.</summary>
    static void Challenge()
    {
        GameObject canvas = Obj("Canvas");
        Sound();
        ChallengeScript c = Obj("Ladder").AddComponent<ChallengeScript>();
        // LoadLevelGO is the LevelLoader that has the loading screen. The ladder object gets a
        // LoadLevel of its own without one.
        c.LoadLevelGO = Loader(canvas).gameObject;
        c.gameObject.AddComponent<LoadLevel>();
        string[] classes = { "LW", "MW", "HW", "Rumble" };
        // Tabs unchosen and stages locked, as the script leaves them, until a class is shown.
        c.ChallengeImages = classes.Select(n => Btn(n + " Tab", canvas, c.gameObject, "ChangeGameMode", n + "_Challenge").GetComponent<Image>()).ToArray();
        // Every tab starts gray, none chosen.
        foreach (Image tab in c.ChallengeImages) tab.color = Color.gray;
        for (int i = 0; i < 8; i++)
        {
            // Stage buttons send a 0-based index: "Stage 1" sends StartChallenge(0).
            GameObject stage = Btn("Stage " + (i + 1), canvas, c.gameObject, "StartChallenge", i);
            // Animator, colour and Button start off, so every stage is locked until the script
            // opens it.
            stage.AddComponent<Animator>().enabled = false;
            stage.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.7f);
            stage.GetComponent<Button>().enabled = false;
            c.Challenge_Btns_List.Add(stage);
            // Star i and stage i are added in the same pass, so Stars_List and Challenge_Btns_List
            // share indexes. Each star is a child of its stage.
            c.Stars_List.Add(Picture("Star " + (i + 1), stage).gameObject);
            c.Stars_List[i].GetComponent<Image>().enabled = false;
        }
        // Fighters with ChallengeUnlock set are kept out of the class ladders.
        bool reward(FighterStats f) { return f.ChallengeUnlock; }
        c.Challange_Fighters_LW = Roster(f => f.weightclass == FighterStats.WeightClass.Lightweight && !reward(f));
        c.Challange_Fighters_MW = Roster(f => f.weightclass == FighterStats.WeightClass.Middleweight && !reward(f));
        c.Challange_Fighters_HW = Roster(f => f.weightclass == FighterStats.WeightClass.Heavyweight && !reward(f));
        // The Rumble ladder is this fixed list of eight, in order. A name with no asset becomes a
        // null entry.
        c.Challange_Fighters_Rumble = new[] { "Khab", "Tony", "Israel", "Yoel", "Fedor", "Francis", "Daniel", "Anderson" }.Select(Fighter).ToList();
        // One dummy fighter for each class.
        c.DummyFighter_LW = Fighter("Brice");
        c.DummyFighter_MW = Fighter("Juri");
        c.DummyFighter_HW = Fighter("Brok");
        c.DummyFighter_Rumble = Fighter("Shack");
        Btn("Reset", canvas, c.gameObject, "Reset_Challenge");
        // Back goes through the loader with the loading screen.
        Btn("Back", canvas, c.LoadLevelGO, "LoadLevelFunc", "MainMenu");
    }

    /// <summary>Picking your fighter for a challenge class from the fighters you own.</summary>
    static void ChallengeSelectionScene()
    {
        GameObject canvas = Obj("Canvas");
        Sound();
        ChallengeSelection s = Obj("Selection").AddComponent<ChallengeSelection>();
        s.Player1GO = Stand("Player1");
        StatTexts("P1", Obj("Player1 Panel", canvas, true, typeof(RectTransform)), out s.Player1Name, out s.Player1SurName, out s.Player1Power,
            out s.Player1Health, out s.Player1Speed, out s.Player1Stamina, out s.Player1Defence, out s.Player1TotalStrength, out s.Player1Country,
            out s.Player1Style, out s.Player1WeightClassImage, out s.Player1FlagImage);
        Btn("P1 Left", canvas, s.gameObject, "Player1SwipeL");
        Btn("P1 Right", canvas, s.gameObject, "Player1SwipeR");
        LoadLevel loader = Loader(canvas);
        // Start saves the chosen fighter before it loads the Challenge scene, because its two
        // listeners run in the order they were added.
        GameObject start = Btn("Start", canvas, s.gameObject, "Save_Player_When_Click_On_Start");
        Wire(start, loader.gameObject, "LoadLevelFunc", "Challenge");
    }
}
