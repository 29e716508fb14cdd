// The fight scene (MMA_GameScene), built in code as the Unity scene holds it: the game logic object
// with its scripts, the two fighters with their hit boxes and body colliders, the cameras, the HUD,
// the ground and mini-game buttons, the rage objects, the ending and the win board; the Tutorial scene is
// the same fight with the tutorial's steps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>A bar of the HUD: an image whose width the scripts scale.</summary>
    static Image Bar(string name, GameObject parent, float width = 300)
    {
        // Picture makes the image; the bar then gets a fixed height of 20 and its starting width,
        // 300 unless one is given. The screen readout reports sizeDelta.x as the width of any
        // image whose name ends in Bar.
        Image i = Picture(name, parent);
        ((RectTransform)i.transform).sizeDelta = new Vector2(width, 20);
        return i;
    }

    /// <summary>A tagged collider on a part of a fighter.</summary>
    static GameObject Box(string name, GameObject parent, string tag)
    {
        // The object is made under the fighter, so GetComponent<Collider> on the fighter's own
        // object still finds the fighter's capsule and not this one.
        GameObject g = Obj(name, parent);
        // The tag tells struck colliders apart: hit boxes pass Untagged, and the colliders that
        // take hits pass BodyP1 or BodyP2.
        g.tag = tag;
        g.AddComponent<CapsuleCollider>();
        return g;
    }

    /// <summary>A fighter: animator, physics, health, input, facing and ground game; the AI's scripts on Player 2.</summary>
    static GameObject Boxer(string name, bool ai, Vector3 position)
    {
        // Both fighters are built alike. The ai flag goes to each of the four scripts that take
        // one, and only the AI gets the two extra scripts.
        GameObject g = Obj(name);
        g.transform.position = position;
        // The controller is loaded from Resources by name, so both fighters get the controller of
        // that one name.
        g.AddComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("NewBoxerAC 1");
        // This capsule is the fighter's body for the ring's trigger and for the contact command,
        // which both look it up with GetComponent<Collider> on the fighter's own object.
        g.AddComponent<CapsuleCollider>();
        g.AddComponent<Rigidbody>();
        g.AddComponent<AudioSource>();
        g.AddComponent<HealthScript>().AIBool = ai;
        g.AddComponent<InputScript>().AI_Bool = ai;
        g.AddComponent<LookAtScript>();
        g.AddComponent<Tackle>().AiBool = ai;
        g.AddComponent<IK>();
        // The AI scripts are added switched off, and nothing in this builder turns them on.
        if (ai) { g.AddComponent<AICombat>().enabled = false; g.AddComponent<AIMovement>().enabled = false; }
        return g;
    }

    /// <summary>
    /// Both scenes come from one builder. The flag is handed to each script that takes it, and it
    /// adds the tutorial block at the end.
    /// </summary>
    static void Fight() { FightScene(false); }
    static void Tutorial() { FightScene(true); }

    static void FightScene(bool tutorial)
    {
        // Maps a field name to the object it stands for. FillBlanks gives every still-empty
        // GameObject, Transform or component field of that name this object, so several keys point
        // to one object when scripts call it by different names.
        var named = new Dictionary<string, GameObject>();
        GameObject canvas = Obj("Canvas");
        GameObject logic = named["GameLogicGO"] = Obj("GameLogic");
        SpawnScript spawn = logic.AddComponent<SpawnScript>();
        spawn.TutorialBool = tutorial;
        StartScript start = logic.AddComponent<StartScript>();
        start.TutorialBool = tutorial;
        // Five entries, 1 through 5, are added to whatever the list already holds.
        start.WarmingUpList.AddRange(new[] { 1, 2, 3, 4, 5 });
        // What StartScript.EnableALL switches on at the bell is built off.
        Controller controller = logic.AddComponent<Controller>();
        controller.enabled = false;
        TouchScript touch = logic.AddComponent<TouchScript>();
        touch.TutorialBool = tutorial;
        touch.enabled = false;
        RoundTimer timer = logic.AddComponent<RoundTimer>();
        // The tutorial's clock stands still.
        timer.SpeedTime = tutorial ? 0 : 2.5f;
        // TimeInt 5 matches the 5:00 that the clock label is created with.
        timer.TimeInt = 5;
        timer.enabled = false;
        logic.AddComponent<RoundPoints>();
        logic.AddComponent<WinningByPoints>();
        Ending ending = logic.AddComponent<Ending>();
        logic.AddComponent<ReplayScript>();
        logic.AddComponent<WinScript>();
        ComboBarsScript combo = logic.AddComponent<ComboBarsScript>();
        logic.AddComponent<AudioSource>();

        // The fighters, in reach of each other in the ring.
        GameObject p1 = named["Player1"] = Boxer("Player1", false, new Vector3(0, 1.01f, -0.6f));
        // The two fighters start 1.2 apart along z at the same height, with Player 1 on the
        // negative side.
        GameObject p2 = named["Player2"] = Boxer("Player2", true, new Vector3(0, 1.01f, 0.6f));
        // Player 1 also answers to OtherOpponent and OtherPlayer, so a script's empty field of
        // those names ends up holding the player. Fields set explicitly below, such as
        // LookAtScript.OtherOpponent, keep their value, because FillBlanks fills only empty ones.
        foreach (string alias in new[] { "Player1GO", "Player_1", "OtherOpponent", "OtherPlayer" }) named[alias] = p1;
        foreach (string alias in new[] { "Player2GO", "Player_2" }) named[alias] = p2;
        foreach (GameObject p in new[] { p1, p2 })
        {
            // Each pass wires one fighter to itself and to the other: for Player 1 the other is
            // Player 2, and the reverse.
            GameObject other = p == p1 ? p2 : p1;
            Animator self = p.GetComponent<Animator>(), them = other.GetComponent<Animator>();
            HealthScript h = p.GetComponent<HealthScript>();
            h.PlayerAnimator = self; h.OtherPlayerAnimC = them;
            InputScript input = p.GetComponent<InputScript>();
            input.PlayerAnimator = self; input.OtherPlayerAnimC = them; input.HealthScript = h;
            // Both fighters get Player 2's AICombat, the only one in the scene.
            input.LookAtScript = p.GetComponent<LookAtScript>(); input.AI_CombatScript = p2.GetComponent<AICombat>();
            p.GetComponent<LookAtScript>().OtherOpponent = other;
            p.GetComponent<LookAtScript>().PlayerAnimator = self;
            Tackle tackle = p.GetComponent<Tackle>();
            // Tackle holds both fighters in fixed Player1 and Player2 slots rather than self and
            // other, so both fighters' Tackles get the same four references.
            tackle.Player1AnimC = p1.GetComponent<Animator>(); tackle.Player2AnimC = p2.GetComponent<Animator>();
            tackle.Player1AudioSource = p1.GetComponent<AudioSource>(); tackle.Player2AudioSource = p2.GetComponent<AudioSource>();
        }
        AICombat ai = p2.GetComponent<AICombat>();
        ai.AI_Animator = p2.GetComponent<Animator>(); ai.Player1Animator = p1.GetComponent<Animator>();
        p2.GetComponent<AIMovement>().AI_AnimC = p2.GetComponent<Animator>();
        // The Controller and TouchScript act for Player 1: they get its animator and health, with
        // Player 2's LookAtScript and InputScript on the opponent's side.
        controller.PlayerAnimator = touch.PlayerAnimator = p1.GetComponent<Animator>();
        controller.OtherPlayerAnimC = p2.GetComponent<Animator>();
        controller.MyHealthScript = touch.HealthScriptS = p1.GetComponent<HealthScript>();
        controller.LookAtPlayer2Script = p2.GetComponent<LookAtScript>();
        controller.OtherPlayerInputScript = touch.OtherPlayerInputScript = p2.GetComponent<InputScript>();

        // Hit boxes (arms and lower legs) and the colliders that take hits, tagged for HitScript;
        // SpawnScript hangs them on the fighter's bones.
        HitScript Hit(GameObject owner, GameObject other, string part)
        {
            // The box is named owner_part, such as Player2_LeftHand. It stays untagged because the
            // body tags belong to the colliders that take hits.
            HitScript h = Box(owner.name + "_" + part, owner, "Untagged").AddComponent<HitScript>();
            h.InputScript = owner.GetComponent<InputScript>();
            // The hit box holds the opponent's HealthScript rather than its owner's.
            h.otherHealthScript = other.GetComponent<HealthScript>();
            // This is true only for Player 2's hit boxes, matching the ai flag its fighter was
            // built with.
            h.AI_Bool = owner == p2;
            h.AudioSource = owner.GetComponent<AudioSource>();
            return h;
        }
        // The tag names whose body a collider is: BodyP1 on Player 1's parts and BodyP2 on Player
        // 2's.
        GameObject Body(GameObject owner, string part) { return Box(owner.name + "_" + part, owner, owner == p1 ? "BodyP1" : "BodyP2"); }
        foreach (GameObject p in new[] { p1, p2 })
        {
            GameObject other = p == p1 ? p2 : p1;
            InputScript input = p.GetComponent<InputScript>();
            // Each fighter gets four hit boxes, both hands and both lower legs. The spawn fields
            // below read them back through InputScript.
            input.MyLeftHand = Hit(p, other, "LeftHand");
            input.MyRightHand = Hit(p, other, "RightHand");
            input.MyLeftLegLow = Hit(p, other, "LeftLeg");
            input.MyRightLegLow = Hit(p, other, "RightLeg");
        }
        spawn.Player1 = p1; spawn.Player2 = p2;
        spawn.LeftArmPlayer1 = p1.GetComponent<InputScript>().MyLeftHand.gameObject;
        spawn.RightArmPlayer1 = p1.GetComponent<InputScript>().MyRightHand.gameObject;
        spawn.LowerLegLegPlayer1_Left = p1.GetComponent<InputScript>().MyLeftLegLow.gameObject;
        spawn.LowerLegLegPlayer1_Right = p1.GetComponent<InputScript>().MyRightLegLow.gameObject;
        spawn.LeftArm_Player2 = p2.GetComponent<InputScript>().MyLeftHand.gameObject;
        spawn.RightArm_Player2 = p2.GetComponent<InputScript>().MyRightHand.gameObject;
        spawn.LowerLegLeg_Player2_Left = p2.GetComponent<InputScript>().MyLeftLegLow.gameObject;
        spawn.LowerLegLeg_Player2_Right = p2.GetComponent<InputScript>().MyRightLegLow.gameObject;
        // Each fighter gets six body colliders: head, body, both thighs and both calves, each
        // tagged for its owner.
        spawn.HeadPlayer1 = Body(p1, "Head"); spawn.BodyColliderPlayer1 = Body(p1, "Body");
        spawn.UpperLegPassivPlayer1_Left = Body(p1, "LeftThigh"); spawn.UpperLegPassivPlayer1_Right = Body(p1, "RightThigh");
        spawn.LowerLegPassivPlayer1_Left = Body(p1, "LeftCalf"); spawn.LowerLegPassivPlayer1_Right = Body(p1, "RightCalf");
        // Player 1's kicking thighs are plain objects, with no collider or tag.
        spawn.UpperLegPlayer1_Left = Obj("P1_LeftThighKick", p1); spawn.UpperLegPlayer1_Right = Obj("P1_RightThighKick", p1);
        spawn.Head_Player2 = Body(p2, "Head"); spawn.BodyCollider_Player2 = Body(p2, "Body");
        spawn.UpperLegPassiv_Player2_Left = Body(p2, "LeftThigh"); spawn.UpperLegPassiv_Player2_Right = Body(p2, "RightThigh");
        spawn.LowerLegPassiv_Player2_Left = Body(p2, "LeftCalf"); spawn.LowerLegPassiv_Player2_Right = Body(p2, "RightCalf");
        // Each fighter's IK looks at the other fighter's head collider object, so both head
        // colliders must exist before these two lines.
        p1.GetComponent<IK>().lookAtObj = spawn.Head_Player2.transform;
        p2.GetComponent<IK>().lookAtObj = spawn.HeadPlayer1.transform;
        // Controller gets each fighter's four hit-box objects in the order left arm, right arm,
        // left leg, right leg.
        controller.Player1Collider = new[] { spawn.LeftArmPlayer1, spawn.RightArmPlayer1, spawn.LowerLegLegPlayer1_Left, spawn.LowerLegLegPlayer1_Right };
        controller.Player2Collider = new[] { spawn.LeftArm_Player2, spawn.RightArm_Player2, spawn.LowerLegLeg_Player2_Left, spawn.LowerLegLeg_Player2_Right };
        // The life and energy bars, inside the border that StartScript shows at the bell.
        GameObject border = named["BigPlayerBorderGO"] = Obj("PlayerBorder", canvas, true, typeof(RectTransform));
        // The border is the parent of both players' HUDs, so switching the border switches every
        // bar and label under it at once.
        foreach (GameObject p in new[] { p1, p2 })
        {
            HealthScript h = p.GetComponent<HealthScript>();
            string s = p == p1 ? "P1" : "P2";
            // The sweat and blood drop objects start inactive under the fighter. Their animators
            // go to HealthScript and are read back below for SpawnScript.
            h.WaterDropsAnimC = Obj(s + "_WaterDrops", p, false).AddComponent<Animator>();
            h.BloodDropsAnimC = Obj(s + "_BloodDrops", p, false).AddComponent<Animator>();
            // Life starts at 100. SuperPunchIntervall 6 and IntervalRegen 0.5 are set the same for
            // both fighters.
            h.lifePercentage = 100;
            h.SuperPunchIntervall = 6;
            h.IntervalRegen = 0.5f;
            // The five cut flags line up with the five textures Cuts/1 to Cuts/5 loaded on the
            // next line, so index 0 goes with Cuts/1.
            h.OnceCutBool = new bool[5];
            h.CutsTexture = Enumerable.Range(1, 5).Select(i => Resources.Load<Texture>("Cuts/" + i)).ToArray();
            // The curve runs from 0.5 at time 0 to 1 at time 1, so at the halfway point it gives
            // about 0.75.
            h.StaminaRegenerationCruve = new AnimationCurve(new Keyframe(0, 0.5f), new Keyframe(1, 1));
            GameObject hud = Obj(s + " HUD", border, true, typeof(RectTransform));
            // Each HUD holds four bars at 300 by 20, two texts and the body picture, all named
            // with the P1 or P2 prefix that the screen readout shows.
            h.LifeBar = Bar(s + " LifeBar", hud);
            h.HealthBGBorder = Bar(s + " RecoveryBar", hud);
            h.EnergyBar = Bar(s + " EnergyBar", hud);
            h.EnergyPoolBar = Bar(s + " EnergyPoolBar", hud);
            h.LifeText = Label(s + " Life", hud);
            h.EnergyText = Label(s + " Energy", hud);
            h.BodyImage = Picture(s + " Body", hud);
            h.BodyImage.gameObject.AddComponent<Animator>();
            Text nameText = Label(s + " Name", hud);
            // The fighter's name label goes to SpawnScript as a one-element array.
            if (p == p1) spawn.Player1Text = new[] { nameText }; else spawn.Player2Text = new[] { nameText };
            // Both fighters' Tackle gets a time window of 1 and a damage of 1.
            p.GetComponent<Tackle>().TimeWindow = 1;
            p.GetComponent<Tackle>().DamageValue = 1;
        }
        spawn.WaterDropsPlayer1 = p1.GetComponent<HealthScript>().WaterDropsAnimC.gameObject;
        spawn.BloodDropsPlayer1 = p1.GetComponent<HealthScript>().BloodDropsAnimC.gameObject;
        spawn.WaterDrops_Player2 = p2.GetComponent<HealthScript>().WaterDropsAnimC.gameObject;
        spawn.BloodDrops_Player2 = p2.GetComponent<HealthScript>().BloodDropsAnimC.gameObject;
        // The glass object starts inactive at the top of the scene and is also registered as
        // GlasGO for FillBlanks.
        spawn.GlasGO = named["GlasGO"] = Obj("Glas", null, false);
        // Placeholders that SpawnScript swaps for the fighters' meshes.
        spawn.Player1_Dummy_Rig = Obj("Player1 Dummy Rig"); spawn.Player2_Dummy_Rig = Obj("Player2 Dummy Rig");
        spawn.Player1_Dummy_Mesh = Obj("Player1 Dummy Mesh"); spawn.Player2_Dummy_Mesh = Obj("Player2 Dummy Mesh");

        // The ring's middle counts the fighters inside it.
        MidPosition middle = Obj("RingMiddle").AddComponent<MidPosition>();
        // The box collider on the ring middle is the area that both fighters start in contact
        // with.
        Collider ring = middle.gameObject.AddComponent<BoxCollider>();
        foreach (GameObject p in new[] { p1, p2 })
        {
            // The fighter's tag becomes PlayerTriggerCollider before the contact begins, so
            // whatever reacts to the contact sees the tagged fighter.
            p.tag = "PlayerTriggerCollider";
            // The contact is begun by hand, as though each fighter had already walked into the
            // box. GetComponent<Collider> returns the capsule from Boxer, because the hit and body
            // boxes live on child objects.
            Engine.Contact(ring, p.GetComponent<Collider>(), true);
        }

        // Cameras.
        GameObject cam = named["MainCamera"] = Obj("MainCamera");
        // The main camera answers to three names for the scripts that refer to it.
        foreach (string alias in new[] { "MainCamGO", "MainCameraGO" }) named[alias] = cam;
        cam.AddComponent<Camera>();
        cam.AddComponent<Animator>();
        // Colour correction is present but switched off, on the main camera here and on the sub
        // camera below.
        cam.AddComponent<ColorCorrectionCurves>().enabled = false;
        CameraScript camScript = cam.AddComponent<CameraScript>();
        camScript.Player1 = p1; camScript.Player2 = p2;
        cam.AddComponent<CamShake>().camTransform = cam.transform;
        // The sub camera is a child of the main one. The screen readout leaves out any camera
        // whose parent holds a camera, so only the main camera is listed.
        GameObject sub = named["SubCamGO"] = Obj("Sub Camera", cam);
        sub.AddComponent<Camera>();
        sub.AddComponent<ColorCorrectionCurves>().enabled = false;
        // The corner start cameras are inactive with their cameras off. The corner cameras on the
        // next line are the same, plus an animator each.
        foreach (string c in new[] { "RedCornerStart", "BlueCornerStart" }) { named[c] = Obj(c, null, false); named[c].AddComponent<Camera>().enabled = false; }
        foreach (string c in new[] { "RedCornerCam", "BlueCornerCam" }) { named[c] = Obj(c, null, false); named[c].AddComponent<Camera>().enabled = false; named[c].AddComponent<Animator>(); }
        named["FirstStartCamBigArena"] = Obj("FirstStartCamBigArena", null, false);
        named["NextRoundCamGO"] = Obj("NextRoundCam", null, false);
        named["VolumetricFogGO"] = Obj("VolumetricFog");
        named["VolumetricFogGO"].AddComponent<VolumetricFog>();
        // The ring renderer's material array holds a single fresh material.
        start.Ring_Mesh = Obj("Ring").AddComponent<MeshRenderer>();
        start.Ring_Mesh.materials = new[] { new Material() };
        // Each of the three replay cameras is registered under two names, such as ReplayCamGO1 and
        // ReplayCam1. Each starts inactive, is given both fighters and their head colliders, and
        // has a sub camera child of its own.
        for (int i = 1; i <= 3; i++)
        {
            GameObject replay = named["ReplayCamGO" + i] = named["ReplayCam" + i] = Obj("ReplayCam" + i, null, false, typeof(Camera));
            replay.AddComponent<Animator>(); replay.AddComponent<ColorCorrectionCurves>();
            ReplayCams rc = replay.AddComponent<ReplayCams>();
            rc.Player1 = p1; rc.Player2 = p2; rc.Player1Head = spawn.HeadPlayer1; rc.Player2Head = spawn.Head_Player2;
            GameObject subReplay = named["ReplayCamGO" + i + "_SubCam"] = Obj("ReplayCam" + i + " SubCam", replay);
            subReplay.AddComponent<Animator>(); subReplay.AddComponent<ColorCorrectionCurves>();
        }

        // Sounds.
        GameObject sounds = named["SoundsGO"] = Obj("Sounds");
        // One sounds object answers to four names.
        foreach (string alias in new[] { "SoundGo", "SoundGO", "WhooshSoundsGO" }) named[alias] = sounds;
        sounds.AddComponent<AudioSource>();
        sounds.AddComponent<Sounds>();
        GameObject announcer = named["AnnouncerGO"] = Obj("Announcer");
        announcer.AddComponent<AudioSource>(); announcer.AddComponent<Announcer>();
        // Each of these six objects gets an AudioSource and a PlaySingleAudio whose clip is a
        // blank named after the object, so the screen readout can show which one played.
        foreach (string s in new[] { "CriticalSoundGO", "CherringSoundGO", "AmbientSoundGO", "WinnerSoundGO", "KO_Sound_Source", "KnockDownSoundGO" })
        {
            named[s] = Obj(s);
            named[s].AddComponent<AudioSource>();
            named[s].AddComponent<PlaySingleAudio>().SoundFile = Blank<AudioClip>(s);
        }

        // HUD: round clock, joystick, attack and super buttons, ground buttons, mini-game bar, rage, options, banner.
        timer.RoundTimerText = Label("Clock", canvas, "5:00", !tutorial);
        timer.RoundsText = Label("Round", canvas, "Round: 1");
        // In the tutorial, the clock label is created with false where the fight passes true, in
        // keeping with the tutorial's clock that stands still.
        named["TimerGO"] = timer.RoundTimerText.gameObject;
        // The joystick starts inactive. JoyStickShow is given the Movement picture inside it, and
        // StartScript is given the JoyStickShow.
        GameObject joystick = named["JoyStickGO"] = Obj("Joystick", canvas, false, typeof(RectTransform));
        JoyStickShow show = Obj("JoystickShow", canvas).AddComponent<JoyStickShow>();
        show.ShowGO = Picture("Movement", joystick).gameObject;
        start.JoystickShowS = show;
        // The direction buttons beside the joystick: held down, Player 1 steps that way; let go, the step ends.
        string[] directions = { "Forward", "Backward", "Up", "Down" };
        // The loop index becomes the button's SendEndInt: 0 for Forward, 1 for Backward, 2 for Up
        // and 3 for Down.
        for (int i = 0; i < 4; i++)
        {
            GameObject step = Obj("Step " + directions[i], joystick, true, typeof(RectTransform), typeof(Image), typeof(Button));
            SendInput send = step.AddComponent<SendInput>();
            send.Controller = controller;
            send.SendEndInt = i;
            // Held lists the press message first and the let-go message second. The press command
            // sends index 0, ZControllerP2, to the button's object, and letgo sends index 1,
            // ZControllerP.
            Held[step] = new[] { "ZControllerP2", "ZControllerP" };
        }
        // The attack buttons' parent starts inactive and is registered under four names.
        GameObject attacks = named["AttackBtnsGO"] = named["AttackBtns"] = named["AllButtonsGO"] = named["UI_BtnsGO"] = Obj("AttackButtons", canvas, false, typeof(RectTransform));
        // Super1 to Super3 call SuperBtn1 to SuperBtn3 on Player 1. They are registered as
        // SuperPunchBtn1 to SuperPunchBtn3 for the loop below.
        for (int i = 1; i <= 3; i++) named["SuperPunchBtn" + i] = Btn("Super" + i, attacks, p1, "SuperBtn" + i, null, false);
        combo.ComboBtns = new[] { Btn("HighKick", attacks, p1, "HighKick", null, false) };
        // The attack buttons play their press animation.
        foreach (GameObject b in combo.ComboBtns.Concat(Enumerable.Range(1, 3).Select(i => named["SuperPunchBtn" + i])))
        {
            // The high kick button and the three super buttons each get an Animator and a
            // PressButton, and a press also calls PressBtn on the button's own object.
            b.AddComponent<Animator>();
            b.AddComponent<PressButton>();
            Wire(b, b, "PressBtn");
        }
        // Now and then a takedown button shows up among the attack buttons.
        RandomGround randomGround = logic.AddComponent<RandomGround>();
        // RandomGround handles the takedown button with an interval of 5 and 25 percent. When
        // pressed, the button calls GroundTakeDowns on the logic object.
        randomGround.Interval = 5;
        randomGround.RandomRangePercentage = 25;
        randomGround.GroundBtnGO = Btn("Takedown", attacks, logic, "GroundTakeDowns", null, false);
        // The AI's health fills Player 1's super bar and hands out the super buttons.
        p2.GetComponent<HealthScript>().KickBarOtherPlayer = Bar("SuperBar", canvas);
        // The ground bar's border holds the top player's and the bottom player's buttons.
        GameObject groundBorder = named["GroundBarGO"] = Obj("GroundBarBorder", canvas, false, typeof(RectTransform));
        // The ground bar's border starts inactive, and Player 2's HealthScript gets the bar inside
        // it.
        p2.GetComponent<HealthScript>().GroundBarImage = Bar("GroundBar", groundBorder);
        // The top player's four buttons all call Player 1, and the last three are each registered
        // under two names.
        GameObject ground = named["GroundBtns1"] = named["Activ_Ground_Bar"] = Obj("GroundButtons", groundBorder, false, typeof(RectTransform));
        Btn("GroundPunch", ground, p1, "RegularAttacks");
        named["SuperBunchBtn1"] = named["SuperGroundBtn1"] = Btn("Elbow", ground, p1, "ElbowGround");
        named["SuperBunchBtn2"] = named["SuperGroundBtn2"] = Btn("HammerSlam", ground, p1, "HammerSlamGroundF");
        named["SuperBunchBtn3"] = named["SuperGroundBtn3"] = Btn("Submission", ground, p1, "RandomSubmission");
        // The defence group is registered under four names and, like its sibling, starts inactive.
        GameObject defence = named["GroundBtns2"] = named["Passiv_Ground_Bar"] = named["AllGround_PassivGO"] = named["GroundButtons"]
            = Obj("GroundDefence", groundBorder, false, typeof(RectTransform));
        // Player 2's Tackle is the one that knows when Player 1 lies at the bottom (ActivateGroundLogic).
        Btn("GroundPunchBottom", defence, p2, "RegularAttacks");
        // Escape1 to Escape3 all call Submission2 on Player 1, passing their number 1 to 3 as the
        // argument.
        for (int i = 1; i <= 3; i++) named["SuperGroundBtn" + i + "_Passiv"] = named["SuperPassivBtn" + i] = Btn("Escape" + i, defence, p1, "Submission2", i, false);
        // The mini-game starts active. Its bar is 60 wide and 300 high, the same 300 as MaxSizeF,
        // and the screen readout reports this bar's height instead of its width.
        CornerMiniGame mini = Obj("MiniGame", canvas, true, typeof(RectTransform)).AddComponent<CornerMiniGame>();
        named["CornerMiniGame"] = named["MiniGameGO"] = named["MiniGameBarBorderGO"] = mini.gameObject;
        mini.ProgressBarImg = Picture("MiniGameBar", mini.gameObject);
        ((RectTransform)mini.ProgressBarImg.transform).sizeDelta = new Vector2(60, 300);
        mini.IntervallGet = 20; mini.Interval = 0.25f; mini.MaxSizeF = 300; mini.HardTime = 1;
        mini.TutorialBool = tutorial;
        // Mash calls ButtonPushEnergy on the mini-game's own object.
        Btn("Mash", mini.gameObject, mini.gameObject, "ButtonPushEnergy");
        // The rage parent starts inactive and is the only entry of StartScript.RageGO.
        GameObject rage = named["RageGO"] = Obj("Rage", canvas, false, typeof(RectTransform));
        start.RageGO = new[] { rage };
        // Builds one rage script under the rage parent with interval 5, 10 percent and 2 added
        // damage. Its image and background sit on the canvas, inactive, and not under the rage
        // parent.
        RandomRage Rage(string name, bool ai)
        {
            RandomRage r = Obj(name, rage).AddComponent<RandomRage>();
            r.AIBool = ai; r.TutorialBool = tutorial;
            r.Interval = 5; r.RandomRangePercentage = 10; r.AddDamageValue = 2;
            r.RageImgPlayer = Picture(name + " Image", canvas, false).gameObject;
            r.RageBGImage = Picture(name + " Background", canvas, false).gameObject;
            r.RageBGImage.AddComponent<Animator>();
            return r;
        }
        // The AI and the Controller share the same two rage scripts: the player's first and the
        // AI's second.
        ai.RageScript1 = controller.RageScript1 = Rage("Rage Player1", false);
        ai.RageScript2 = controller.RageScript2 = Rage("Rage Player2", true);
        AI_Options options = Options(canvas, timer);
        options.Mainlight = Obj("Main Light");
        options.NO_ShadowLight = Obj("No Shadow Light", null, false);
        start.OptionsS = options.gameObject.AddComponent<JoyStickShow>();
        // The options button is looked up by name among the scene's objects, so an object named
        // Options Button must exist by this line.
        start.OptionsS.ShowGO = GameObject.Find("Options Button");
        // The banner object is registered as Commercial_ADMOB_GO, and its banner image starts
        // inactive on the canvas.
        named["Commercial_ADMOB_GO"] = Obj("Banner");
        named["Commercial_ADMOB_GO"].AddComponent<MyBannerAds>().BannerGO = Picture("BannerAd", canvas, false).gameObject;
        named["UnityAdsGO"] = Obj("Ads");
        named["UnityAdsGO"].AddComponent<AdManager>();
        // Skip calls SkipEnding on the logic object and answers to both SkipBtn and SkipGO.
        named["SkipBtn"] = named["SkipGO"] = Btn("Skip", canvas, logic, "SkipEnding", null, false);
        // Animated objects of the intro, the corner break and the ending.
        foreach (string a in new[] { "LogoTransitionGO", "EndingFlashingUI", "BoxingLogo", "EndingCam1GO", "LastCamGO", "VeryLastCamAngle",
            "MMA_Coach1", "MMA_Coach2", "MMA_Coach3", "MMA_Coach4" })
            named[a] = Obj(a, null, false, a.Contains("Cam") ? new[] { typeof(Animator), typeof(Camera) } : new[] { typeof(Animator) });
        Sound();

        // Scene effects: the crowd's animators start one after another, the intro's fight sequence on the logo
        // (switched off by its animation's last event), the arena screens, the cage that lets the camera inside,
        // the arena view that turns the pixel lights back on, its orbit camera, a 3D logo placed for the screen
        // and the fire effect that sets a fighter who walks into it on fire.
        named["Crowd3D"] = Obj("Crowd3D");
        // The crowd animator starts disabled, with its controller loaded from Resources, and
        // DifferentStartAnimator gets a start time of 1.5.
        Animator crowd = named["Crowd3D"].AddComponent<Animator>();
        crowd.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Crowd");
        crowd.enabled = false;
        named["Crowd3D"].AddComponent<DifferentStartAnimator>().StartTime = 1.5f;
        named["Crowd2D"] = Obj("Crowd2D", null, false);
        // The logo object comes from the list above, where every name gets an inactive object with
        // an Animator, and names containing Cam also get a Camera. Here it gets a renderer whose
        // material goes to the sequence script.
        GameObject logo = named["LogoTransitionGO"];
        logo.AddComponent<MeshRenderer>();
        logo.AddComponent<SequenzScript>().SquenceMaterial = logo.GetComponent<MeshRenderer>().material;
        logo.AddComponent<DisableGameObject>();
        GameObject screens = Obj("ArenaScreens");
        screens.AddComponent<MeshRenderer>();
        // The arena screens get their renderer's material and the folder name Arena Seq.
        BaseSquence screen = screens.AddComponent<BaseSquence>();
        screen.SquenceMaterial = screens.GetComponent<MeshRenderer>().material;
        screen.SequenceFolder_String = "Arena Seq";
        Obj("Cage").AddComponent<BoxCollider>().gameObject.AddComponent<CamInside>();
        // The camera gets the tag Cam and a box collider of its own, so the cage's collider has
        // something to meet.
        cam.tag = "Cam";
        cam.AddComponent<BoxCollider>();
        // The arena view camera starts inactive, and its orbit camera is aimed at Player 1.
        GameObject arena = named["EndingCamArenaView"] = Obj("ArenaViewCam", null, false, typeof(Camera));
        arena.AddComponent<ActivatePixelLightCount>();
        arena.AddComponent<TestCamC>().target = p1.transform;
        // The 3D logo is placed at (0, 2, 5).
        Obj("Logo3D").AddComponent<RePosition3D_Object>().transform.position = new Vector3(0, 2, 5);
        // The fire trap gets a collider, an inactive Fire object and one inactive particle object
        // as its flames.
        StartFireHim fire = Obj("FireTrap").AddComponent<StartFireHim>();
        fire.gameObject.AddComponent<BoxCollider>();
        fire.ToFireGO = Obj("Fire", null, false);
        fire.FireGO = new[] { Obj("Flames", null, false, typeof(ParticleSystem)) };
        // Both fighters get TriggerSounds.
        foreach (GameObject p in new[] { p1, p2 }) p.AddComponent<TriggerSounds>();

        // Round points and the win board.
        RoundPoints points = logic.GetComponent<RoundPoints>();
        named["ScoreBoardGO"] = named["ScoreGO"] = Obj("ScoreBoard", canvas, false, typeof(RectTransform));
        // Each player gets three round labels, P1 Round1 to P1 Round3 and the same for P2, all
        // under the score board.
        points.RoundsTextPlayer1 = Enumerable.Range(1, 3).Select(i => Label("P1 Round" + i, named["ScoreGO"])).ToArray();
        points.RoundsTextPlayer2 = Enumerable.Range(1, 3).Select(i => Label("P2 Round" + i, named["ScoreGO"])).ToArray();
        points.Player1Name = Label("Score P1", named["ScoreGO"]); points.Player2Name = Label("Score P2", named["ScoreGO"]);
        WinBoard board = Obj("WinBoard", canvas, false, typeof(RectTransform)).AddComponent<WinBoard>();
        named["WinBoardGO"] = named["WinboardGO"] = board.gameObject;
        board.gameObject.AddComponent<AudioSource>();
        // Every public Text field of WinBoard gets a label named after that field, so a new Text
        // field is covered without changing this line.
        foreach (FieldInfo f in typeof(WinBoard).GetFields().Where(f => f.FieldType == typeof(Text))) f.SetValue(board, Label(f.Name, board.gameObject));
        spawn.Winboard_FlagPlayer1 = Picture("Flag1", board.gameObject);
        spawn.Winboard_FlagPlayer2 = Picture("Flag2", board.gameObject);
        // The big celebration after a challenge's last stage, with the class champion's picture.
        ending.BigCelebrationShow = new[] { Picture("BigCelebration", canvas, false).gameObject };
        // Four champion sprites are made in the order LW, MW, HW, Rumble, each a blank with a name
        // such as LW Champion.
        ending.ChallangeEnding_Sprite = new[] { "LW", "MW", "HW", "Rumble" }.Select(n => Blank<Sprite>(n + " Champion")).ToArray();
        named["Big_CelebrationGO"] = ending.BigCelebrationShow[0];
        // The board's ControllerGO is the loader's object. Continue calls LoadLevelFunc on it with
        // MainMenu.
        board.ControllerGO = Loader(board.gameObject).gameObject;
        Btn("Continue", board.gameObject, board.ControllerGO, "LoadLevelFunc", "MainMenu");
        // Restart calls RestartLevel on an EXITgame that sits on its own ExitGame object.
        Btn("Restart", board.gameObject, Obj("ExitGame").AddComponent<EXITgame>().gameObject, "RestartLevel");

        // Only the tutorial gets what follows; everything above is shared by both scenes.
        if (tutorial)
        {
            // The tutorial: its steps, fed by the touch input, the fighters' animation events and the ground game.
            TutorialScript steps = Obj("Tutorial").AddComponent<TutorialScript>();
            // The tutorial object is registered under two names, and its hint label sits on the
            // canvas.
            named["TutorialGO"] = named["Tutorial_GO"] = steps.gameObject;
            steps.HintText = Label("Hint", canvas);
            steps.TouchScriptS = touch;
            steps.Player1Health = p1.GetComponent<HealthScript>();
            steps.Player2Health = p2.GetComponent<HealthScript>();
            // Only Player 1 gets Tutorial_Send.
            p1.AddComponent<Tutorial_Send>().TutorialBool = true;
            // One chained assignment sets TutorialBool on both the HealthScript and the Tackle of
            // each fighter.
            foreach (GameObject p in new[] { p1, p2 }) p.GetComponent<HealthScript>().TutorialBool = p.GetComponent<Tackle>().TutorialBool = true;
            // The AI and both rage scripts are flagged as well; the rage scripts were already
            // given the tutorial flag when they were built.
            ai.TutorialBool = controller.RageScript1.TutorialBool = controller.RageScript2.TutorialBool = true;
        }
        // FillBlanks runs last, so it sees every field set above, the tutorial's included, and
        // fills only what is still empty.
        FillBlanks(named);
    }

    /// <summary>
    /// The references the scene holds that only need to exist: each field left empty above gets the object
    /// of its name (one object a name, so the scripts share it), the scene's one script of its type, or a blank
    /// object with the component; arrays are empty, as Unity leaves them.
    /// </summary>
    static readonly string[] runtime = { "GroundBtnGO1", "GroundBtnGO2", "GroundBtnGO3", "WinnerPlayer", "LooserPlayer" };
    /// <summary>
    /// Fields whose names appear in runtime are skipped and stay empty.
    /// </summary>
    static void FillBlanks(Dictionary<string, GameObject> named)
    {
        // Objects made for names go under this inactive holder, so they stay out of the screen
        // readout, which lists only active objects.
        GameObject holder = Obj("Scene", null, false);
        // Assets made for a field name are kept here, so two fields of the same name get the same
        // asset.
        var assets = new Dictionary<string, UnityEngine.Object>();
        // The object list is copied first, because filling fields adds objects and components
        // while the loop runs.
        foreach (MonoBehaviour b in Engine.Objects.ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()))
            foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !runtime.Contains(f.Name)))
            {
                object v = f.GetValue(b);
                // Non-null values are kept. A Unity object that compares as false counts as empty
                // and gets replaced.
                if (v != null && !(v is UnityEngine.Object o && !o)) continue;
                // Value types and strings match none of the branches below and are left as they
                // are.
                Type t = f.FieldType;
                GameObject Named()
                {
                    // The first field of a name creates the object under the holder and registers
                    // it, so every later field of that name gets the same object.
                    if (!named.TryGetValue(f.Name, out GameObject g)) named[f.Name] = g = Obj(f.Name, holder);
                    return g;
                }
                // Arrays get a zero-length array of their element type.
                if (t.IsArray) f.SetValue(b, Array.CreateInstance(t.GetElementType(), 0));
                else if (t == typeof(GameObject)) f.SetValue(b, Named());
                else if (t == typeof(Transform)) f.SetValue(b, Named().transform);
                else if (typeof(MonoBehaviour).IsAssignableFrom(t))
                {
                    // A script field takes a script only when exactly one in the scene fits its
                    // type; with none or several, it stays empty. This branch comes before the
                    // general component branch, so no script is ever added. Any other component
                    // comes from the named object and is added there if that object lacks one.
                    var all = Engine.Objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(t.IsInstanceOfType).ToList();
                    if (all.Count == 1) f.SetValue(b, all[0]);
                }
                else if (typeof(Component).IsAssignableFrom(t)) f.SetValue(b, Named().GetComponent(t) ?? Named().AddComponent(t));
                else if (typeof(UnityEngine.Object).IsAssignableFrom(t))
                {
                    // Any other Unity object type is made with its parameterless constructor and
                    // named after the field.
                    if (!assets.TryGetValue(f.Name, out UnityEngine.Object a)) assets[f.Name] = a = (UnityEngine.Object)Activator.CreateInstance(t);
                    a.name = f.Name;
                    f.SetValue(b, a);
                }
            }
    }
}
