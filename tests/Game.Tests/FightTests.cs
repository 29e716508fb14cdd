// The fight scene: start, striking, health, the AI, the ground game, rage, rounds, the ending and the win board.
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test boots the fight scene with Fight, on a fresh save folder with the seed set to 7, and
/// drives it with host commands. It then asserts on scripts, animator parameters, texts and saves.
/// The assembly runs tests one at a time because they share the engine's static state.
/// </summary>
public class FightTests
{
    /// <summary>
    /// The fighters, the mode and any extra values from saves are written before the scene loads.
    /// The test then waits walkIn seconds of game time; the default of 17 already passes the bell,
    /// as the first test shows with 10 + 7.
    /// </summary>
    static void Fight(string player1 = "Konor", string player2 = "Nick", string mode = "QuickFight", Action saves = null, float walkIn = 17)
    {
        Game.Start("MMA_GameScene", () =>
        {
            UnityEngine.Random.InitState(7);
            ObscuredPrefs.SetString("Player1", player1);
            ObscuredPrefs.SetString("Player2", player2);
            ES2.Save(mode, "Current_GameMode.txt?tag=Name");
            saves?.Invoke();
        });
        Game.Run("wait " + walkIn);
    }
    /// <summary>
    /// Game.Find returns the first object with the given name and throws if none matches, so these
    /// helpers rely on Player1 and Player2 being unique.
    /// </summary>
    static HealthScript Health(string player) { return Game.Get<HealthScript>(player); }
    static Animator Anim(string player) { return Game.Get<Animator>(player); }
    /// <summary>Player 1's punch lands: its animation event arms the hand, which touches Player 2.</summary>
    internal static void Punch(int attack = 7)
    {
        // Callers first set up the hand's contact, as KnockOutPlayer2 does. Without a contact the
        // event alone leaves Player 2's life unchanged.
        Game.Run("event Player1 AttackFunction " + attack, "frames 2");
    }
    static void KnockOutPlayer2()
    {
        Game.Run("contact Player1_LeftHand Player2_Head");
        // The contact made above lasts through the loop, so every Punch(1) lands. The loop ends at
        // 0 life or after 80 punches, whichever comes first.
        for (int i = 0; i < 80 && Health("Player2").life > 0; i++) Punch(1);
    }

    [Fact]
    public void FightStartsWithTheSavedFightersSpendsTheBoostsAndShowsTheHud()
    {
        // A walk-in of only 10 seconds lets the asserts see the scene before the bell. The 10
        // boosts are saved for Konor, the saved Player 1.
        Fight("Konor", "Nick", saves: () => ES2.Save(10, "Konor.txt?tag=Boosts"), walkIn: 10);
        // Nothing of the fight moves before the bell, and the bars are hidden.
        Assert.False(Game.Get<AICombat>("Player2").enabled);
        Assert.False(Game.Get<Controller>("GameLogic").enabled);
        Assert.False(Game.Find("P1 LifeBar").activeInHierarchy);
        Assert.Equal(0, Anim("Player2").GetInteger("Attack"));
        // Seven more seconds, 17 in all, pass the bell. The bars show, the saved boosts drop to 0,
        // and the touch input, the movement controls and the AI switch on.
        Game.Run("wait 7");
        Assert.True(Game.Find("P1 LifeBar").activeInHierarchy);
        // The name label reads Mac even though Konor was saved as Player 1, and the starting life
        // is exactly 6820.
        Assert.Equal("Mac", Game.Text("P1 Name"));
        Assert.Equal(6820, Health("Player1").StartLife, 0);
        Assert.Equal(0, ES2.Load<int>("Konor.txt?tag=Boosts"));
        Assert.True(Game.Get<TouchScript>("GameLogic").enabled);
        Assert.True(Game.Find("Movement").activeInHierarchy);
        // The clock has moved off 5:00, so the round timer is running.
        Assert.NotEqual("5:00", Game.Text("Clock"));
        Assert.True(Game.Get<AICombat>("Player2").enabled);
    }

    [Fact]
    public void TapsAndSwipesPunchAndALandedPunchCostsLifeAndEnergy()
    {
        Fight();
        // Each input sets Player 1's Attack parameter: a tap gives 1, a swipe from left to right
        // gives 5, and the HighKick button gives 15 and also plays its pressed animation.
        Game.Run("tap 900 400");
        Assert.Equal(1, Anim("Player1").GetInteger("Attack"));
        Game.Run("swipe 700 400 900 400");
        Assert.Equal(5, Anim("Player1").GetInteger("Attack"));
        Game.Run("click HighKick");
        Assert.Equal(15, Anim("Player1").GetInteger("Attack"));
        Assert.Equal("ButtonPressingAnim", Game.Get<Animator>("HighKick").CurrentState(0));

        float life = Health("Player2").life, energy = Health("Player1").energy;
        // The attack event alone does not hurt Player 2, because the hand is not yet touching
        // Player 2's head.
        Game.Run("event Player1 AttackFunction 1");
        Assert.Equal(life, Health("Player2").life);
        // Once the contact is made, the armed hit lands. Player 2 loses life, Player 1 spends
        // energy, one punch is counted and Player 2's Passiv parameter becomes 1.
        Game.Run("contact Player1_LeftHand Player2_Head");
        Assert.True(Health("Player2").life < life);
        Assert.True(Health("Player1").energy < energy);
        Assert.Equal(1, Game.Get<InputScript>("Player1").TotalPunches);
        Assert.Equal(1, Anim("Player2").GetInteger("Passiv"));

        // Kicks spend the energy; it comes back from 0.
        Game.Run("contact Player1_RightLeg Player2_Body");
        // Three kicks with attack 15 on the body leave energy at exactly 0, and one second later
        // it is back above 10.
        for (int i = 0; i < 3; i++) Game.Run("event Player1 AttackFunction 15");
        Assert.Equal(0, Health("Player1").energy);
        Game.Run("wait 1");
        Assert.True(Health("Player1").energy > 10);

        // A direction button held down steps forward; let go, the step ends.
        Game.Run("press Step Forward");
        Assert.True(Anim("Player1").GetBool("ForwardBool"));
        Game.Run("letgo Step Forward");
        Assert.False(Anim("Player1").GetBool("ForwardBool"));
    }

    [Fact]
    public void HitsEarnSuperButtonsAndACriticalBodyCountsAKnockDown()
    {
        Fight();
        Game.Run("contact Player1_LeftHand Player2_Body");
        // Body punches with the default attack of 7 repeat, at most 60 times, until Player 2 is in
        // critical damage. By then a super button with the punch image shows, one knock-down is
        // counted for this round and the camera turns to Player 2.
        for (int i = 0; i < 60 && !Health("Player2").CriticalDamageBool; i++) Punch();
        Assert.True(Game.Find("Super1").activeInHierarchy);
        Assert.Equal("PunchImage", Game.Get<Image>("Super1").sprite.name);
        Assert.True(Health("Player2").CriticalDamageBool);
        Assert.Equal(1, Game.Get<StartScript>("GameLogic").KOPlayer2ThisRound);
        Assert.True(Game.Get<CameraScript>("MainCamera").CamRotatePlayer2);
    }

    [Fact]
    public void TheAiAttacksBlocksAndItsPunchesHurtPlayer1()
    {
        Fight();
        // The AI keeps a distance of 1.2, checked to two decimal places.
        Assert.Equal(1.2f, Game.Get<AIMovement>("Player2").Distance, 2);
        // Frames run one at a time, up to 300, until the AI starts an attack of its own.
        for (int i = 0; i < 300 && Anim("Player2").GetInteger("Attack") == 0; i++) Game.Run("frames 1");
        Assert.NotEqual(0, Anim("Player2").GetInteger("Attack"));
        float life = Health("Player1").life;
        // The contact comes before the AI's attack event, so the punch lands on Player 1's head.
        Game.Run("contact Player2_RightHand Player1_Head", "event Player2 AttackFunction 4");
        Assert.True(Health("Player1").life < life);
        // A block chance of 100 means the BlockUp asserted next does not depend on a random roll.
        Game.Get<AICombat>("Player2").Blockchance = 100;
        Game.Run("event Player1 HeadBlockBool");
        Assert.True(Anim("Player2").GetBool("BlockUp"));

        // The AI takes Player 1 down; from the bottom, punches earn an escape, and the mash gets him up.
        Game.Run("key z", "wait 5", "event Player2 ActivateGroundLogic");
        Assert.True(Game.Find("GroundPunchBottom").activeInHierarchy);
        // Each try is a click on the bottom punch button followed by its attack event. At most 10
        // tries are made, until the first escape button appears.
        for (int i = 0; i < 10 && !Game.Find("Escape1").activeInHierarchy; i++) Game.Run("click GroundPunchBottom", "event Player1 Player1GroundAttack 1");
        Game.Run("click Escape1");
        Mash();
        Game.Run("wait 3");
        // After the mash and 3 seconds, SubmissionInt reads 500 and the bottom punch button is
        // hidden again.
        Assert.Equal(500, Anim("Player1").GetInteger("SubmissionInt"));
        Assert.False(Game.Find("GroundPunchBottom").activeInHierarchy);
    }

    [Fact]
    public void AKnockOutEndsTheFightAndTheWinBoardPaysTheWinner()
    {
        Fight();
        // The knock-out sets the ending's KO flag at once and stops the fight controller.
        KnockOutPlayer2();
        Assert.True(Game.Get<Ending>("GameLogic").KO_Bool);
        Assert.False(Game.Get<Controller>("GameLogic").enabled);
        // Forty seconds take the ending through to the win board.
        Game.Run("wait 40");
        Assert.Equal("WINNER", Game.Text("VictoryLooseText"));
        // Player 1 started no kicks.
        Assert.Equal("0%", Game.Text("KicksPercentagePlayer1"));
        // On a fresh save the win pays more than 1000 coins and raises the shown-ads count from 0
        // to 1.
        Assert.True(ObscuredPrefs.GetInt("Coins") > 1000);
        Assert.Equal(1, ObscuredPrefs.GetInt("Shown_Ads"));
        Game.Run("click Continue");
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void EveryThirdFightEndsWithTheVideo()
    {
        // With 2 ads already shown, this fight's ending is the third, so the counter goes back to
        // 0 and a video ad line is logged.
        Fight(saves: () => ObscuredPrefs.SetInt("Shown_Ads", 2));
        string log = "";
        // Log lines are collected into a string so the test can search them for the ad line.
        Debug.Output = line => log += line + "\n";
        KnockOutPlayer2();
        Game.Run("wait 40");
        Assert.Equal(0, ObscuredPrefs.GetInt("Shown_Ads"));
        Assert.Contains("(video ad", log);
        // Restart reloads the fight scene. After 17 seconds the new fight has no knock-out and its
        // controller runs again.
        Game.Run("click Restart", "wait 17");
        Assert.Equal("MMA_GameScene", Engine.SceneName);
        Assert.False(Game.Get<Ending>("GameLogic").KO_Bool);
        Assert.True(Game.Get<Controller>("GameLogic").enabled);
    }

    [Fact]
    public void WinningTheLastChallengeStageGrantsTheRewardFighter()
    {
        // Stage 6 is saved both as the reached stage and as the chosen opponent. Winning then
        // moves the saved stage to 7, adds Brice to the owned fighters and shows the big
        // celebration.
        Fight("Konor", "Nick", "LW_Challenge", () =>
        {
            ES2.Save(6, "Challenge_Stage_LW.txt?tag=Stage");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage", 6);
        });
        KnockOutPlayer2();
        Game.Run("wait 40");
        Assert.Equal(7, ES2.Load<int>("Challenge_Stage_LW.txt?tag=Stage"));
        Assert.True(ES2.Exists("ALL_MY_FIGHTERS.txt?tag=Brice"));
        Assert.True(Game.Find("BigCelebration").activeInHierarchy);
    }

    [Fact]
    public void ATakedownMashedThroughTakesTheFightToTheGround()
    {
        Fight();
        // The test waits in steps of 5 seconds, up to 20 times, until the takedown button shows.
        for (int i = 0; i < 20 && !Game.Find("Takedown").activeInHierarchy; i++) Game.Run("wait 5");
        Game.Run("click Takedown");
        Assert.True(Game.Find("MiniGame").activeInHierarchy);
        // While the takedown mini-game is up, Player 1's SubmissionInt reads 204. After the mash
        // the mini-game is gone.
        Assert.Equal(204, Anim("Player1").GetInteger("SubmissionInt"));
        Mash();
        Assert.False(Game.Find("MiniGame").activeInHierarchy);
        // Three seconds later the ground-logic animation event runs. After it the camera is in
        // ground mode and the ground bar shows.
        Game.Run("wait 3", "event Player1 ActivateGroundLogic");
        Assert.True(Game.Get<CameraScript>("MainCamera").GroundBool);
        Assert.True(Game.Find("GroundBarBorder").activeInHierarchy);
        float life = Health("Player2").life;
        Game.Run("state Player1 4 IdleAttacker", "click GroundPunch");
        Assert.Equal(1, Anim("Player1").GetInteger("GroundInt"));
        Game.Run("event Player1 Player1GroundAttack 1");
        Assert.True(Health("Player2").life < life);

        // A submission: the hold's mini-game is mashed until the opponent gives up.
        for (int i = 0; i < 30 && !Game.Get<Ending>("GameLogic").WinnerBySubmission; i++)
        {
            // Each try starts the hold, waits 3.2 seconds for its mini-game, mashes through it and
            // waits 4 more. At most 30 tries are made, until the ending records a win by
            // submission.
            Game.Run("event Player1 Submission1", "wait 3.2");
            Mash();
            Game.Run("wait 4");
        }
        Assert.True(Game.Get<Ending>("GameLogic").WinnerBySubmission);
    }
    /// <summary>
    /// Clicks Mash until the mini-game closes, at most 40 times. It returns at once if no mini-game
    /// is up. The tutorial test uses it too.
    /// </summary>
    internal static void Mash()
    {
        for (int i = 0; i < 40 && Game.Find("MiniGame").activeInHierarchy; i++) Game.Run("click Mash");
    }

    [Fact]
    public void RageDoublesOneSidesDamageForAWhile()
    {
        Fight();
        RandomRage[] rages = { Game.Get<RandomRage>("Rage Player1"), Game.Get<RandomRage>("Rage Player2") };
        // Rage comes at random, so both sides are watched. The test waits in steps of 5 seconds,
        // up to 120 steps or 600 seconds, until either side rages.
        for (int i = 0; i < 120 && !rages.Any(r => r.RageBool); i++) Game.Run("wait 5");
        RandomRage rage = rages.First(r => r.RageBool);
        // AIBool tells which fighter raged, and that fighter's ExtraDamage is 2 while the rage
        // lasts.
        Assert.Equal(2, Health(rage.AIBool ? "Player2" : "Player1").ExtraDamage);
        Assert.True(rage.RageImgPlayer.activeInHierarchy);
        // Nine seconds later the rage is over and ExtraDamage is back to 1.
        Game.Run("wait 9");
        Assert.False(rage.RageBool);
        Assert.Equal(1, Health(rage.AIBool ? "Player2" : "Player1").ExtraDamage);
    }

    [Fact]
    public void SceneEffectsPlayAtTheirMoments()
    {
        Fight();
        Assert.True(Game.Get<Animator>("Crowd3D").enabled);
        Assert.Equal("2", Game.Get<MeshRenderer>("LogoTransitionGO").material.mainTexture.name);
        Game.Run("event LogoTransitionGO DisableGOFunc");
        Assert.False(Game.Find("LogoTransitionGO").activeSelf);
        // When the camera touches the cage, its near clip plane is pulled in to 0.01.
        Game.Run("contact Cage MainCamera");
        Assert.Equal(0.01f, Game.Get<Camera>("MainCamera").nearClipPlane, 3);
        // When the fire trap touches Player 2, its KO parameter is set to 10 and the flames start.
        Game.Run("contact FireTrap Player2");
        Assert.Equal(10, Anim("Player2").GetInteger("KO"));
        Assert.True(Game.Get<ParticleSystem>("Flames").isPlaying);
        KnockOutPlayer2();
        // After the knock-out, frames run one at a time, up to 1200, until the arena view camera
        // turns on. One more frame runs before the pixel light count of 2 and the camera's
        // distance of 1 to 4 units from Player 1 are checked.
        for (int i = 0; i < 1200 && !Game.Find("ArenaViewCam").activeSelf; i++) Game.Run("frames 1");
        Game.Run("frames 1");
        Assert.Equal(2, QualitySettings.pixelLightCount);
        Assert.InRange(Vector3.Distance(Game.Find("ArenaViewCam").transform.position, Game.Find("Player1").transform.position), 1f, 4f);
    }

    [Fact]
    public void TheBellTheFightersAndTheAnnouncerSoundAtTheirMoments()
    {
        Fight();
        // After the walk-in, the last clip the Sounds source played is the bell.
        Assert.Equal("BoxingBellSound", Game.Get<AudioSource>("Sounds").LastPlayed.name);
        Game.Run("event Player2 PlayAhSound");
        Assert.Equal("AhSound", Game.Get<AudioSource>("Player2").LastPlayed.name);
        KnockOutPlayer2();
        Game.Run("wait 40");
        // After the 40-second ending, the announcer's last clip is the KO one.
        Assert.Equal("KO_Sound_Clip", Game.Get<AudioSource>("Announcer").LastPlayed.name);
    }

    [Fact]
    public void ThreeRoundsWithCornerBreaksEndInADecisionThatScoresRoundThree()
    {
        Fight();
        // In each round one punch lands, the round is ended from the options panel, and 12 seconds
        // later the card reads 10 to 9 for Player 1.
        for (int round = 1; round <= 3; round++)
        {
            Game.Run("contact Player1_LeftHand Player2_Head");
            Punch(1);
            Game.Run("click Options Button", "click End Round", "click Resume", "wait 12");
            Assert.Equal("10", Game.Text("P1 Round" + round));
            Assert.Equal("9", Game.Text("P2 Round" + round));
            // Only between rounds does a banner ad show. After 25 more seconds the next round is
            // numbered and the controller runs again.
            if (round < 3)
            {
                Assert.True(Game.Find("BannerAd").activeInHierarchy);
                Game.Run("wait 25");
                Assert.Equal("Round: " + (round + 1), Game.Text("Round"));
                Assert.True(Game.Get<Controller>("GameLogic").enabled);
            }
        }
        // Three rounds of 10 points give Player 1 30 points, and 30 seconds later the decision
        // goes to Player 1.
        Assert.Equal(30, Game.Get<WinningByPoints>("GameLogic").Player1Points);
        Game.Run("wait 30");
        Assert.True(Game.Get<Ending>("GameLogic").WinnerByDecissionBool);
        Assert.Equal("WINNER", Game.Text("VictoryLooseText"));
    }
}

/// <summary>
/// Covers the lessons menu and a full tutorial run. The tutorial test borrows Punch and Mash from
/// FightTests.
/// </summary>
public class TutorialTests
{
    [Fact]
    public void TheLessonsPanelTakesTheMenusPlaceAndStartsTheChosenLesson()
    {
        Game.Start("MainMenu");
        Game.Run("click Lessons Button");
        Assert.False(Game.Find("Quick Fight").activeInHierarchy);
        Assert.Equal("PanelIn", Game.Get<Animator>("Lessons").CurrentState(0));
        Game.Run("click Lessons Back");
        Assert.True(Game.Find("Quick Fight").activeInHierarchy);
        // Choosing Lesson 3 gives a LessonInt of 2, so lessons count from 0.
        Game.Run("click Lessons Button", "click Lesson 3", "wait 17");
        Assert.Equal(2, Game.Get<TutorialScript>("Tutorial").LessonInt);
    }

    static TutorialScript Tutorial() { return Game.Get<TutorialScript>("Tutorial"); }

    [Fact]
    public void TheTutorialIsFollowedFromAFreshBootToItsEndAndThenNotShownAgain()
    {
        // No TutorialVisited is saved, so a fresh boot with seed 7 goes from Intro into the
        // Tutorial scene.
        Game.Start("Intro", () => UnityEngine.Random.InitState(7));
        Game.Run("wait 1", "wait 17");
        Assert.Equal("Tutorial", Engine.SceneName);
        // Lessons 1 and 2: steps with the joystick, each reported by its step's animation (the big step back by the touch input).
        foreach (string[] step in new[] { new[] { "0.5 0", "Forward" }, new[] { "-0.5 0", "Backward" }, new[] { "0 0.5", "Left" }, new[] { "0 -0.5", "Right" },
            new[] { "1 0", "ForwardBig" }, new[] { "-1 0", null }, new[] { "0 -1", "RightBig" }, new[] { "0 1", "LeftBig" } })
        {
            // Each pair is a stick position and the move name that its animation event reports; a
            // null name sends no event. The stick is held for 0.3 seconds before the event.
            Game.Run("stick " + step[0], "wait 0.3");
            if (step[1] != null) Game.Run("event Player1 Tutorial_Send_MoveString " + step[1]);
        }
        Game.Run("release");
        // The eight moves finish lessons 1 and 2, so LessonInt reads 2.
        Assert.Equal(2, Tutorial().LessonInt);
        // Lesson 3: a tap and three swipes.
        Game.Run("tap 900 400", "swipe 700 400 900 400", "swipe 800 300 800 600", "swipe 800 600 800 300");
        Assert.Equal(3, Tutorial().LessonInt);
        // Lesson 4: a punch blocked with the joystick held and a second finger on the screen.
        Game.Run("stick 0 0", "hold 900 400", "contact Player2_RightHand Player1_Head", "event Player2 AttackFunction 4", "lift", "release",
            "part Player2_RightHand Player1_Head");
        Assert.Equal(4, Tutorial().LessonInt);
        // Lesson 5 ends in a knock-out: the next lesson starts in a new fight, where hits count again.
        Game.Run("contact Player1_LeftHand Player2_Head");
        // Punches land, at most 120 times, until the lesson moves on from 4.
        for (int i = 0; i < 120 && Tutorial().LessonInt == 4; i++) FightTests.Punch(1);
        // After the knock-out the test waits 3 seconds, then 17 more so that the new fight gets
        // past its start.
        Game.Run("wait 3", "wait 17");
        Assert.Equal(5, Tutorial().LessonInt);
        float life = Game.Get<HealthScript>("Player2").life;
        Game.Run("contact Player1_LeftHand Player2_Head");
        FightTests.Punch(1);
        Assert.True(Game.Get<HealthScript>("Player2").life < life);
        // Lesson 6: the rage comes and goes.
        for (int i = 0; i < 60 && Tutorial().LessonInt == 5; i++) Game.Run("wait 5");
        // Waiting in steps of 5 seconds, up to 60 times, lasts until the rage lesson ends.
        Assert.Equal(6, Tutorial().LessonInt);
        // Lesson 7: the takedown button, mashed through to the ground; the clinch lesson starts standing, in a new fight.
        for (int i = 0; i < 60 && !Game.Find("Takedown").activeInHierarchy; i++) Game.Run("wait 5");
        Game.Run("click Takedown");
        FightTests.Mash();
        // The ground-logic event ends lesson 7. The waits of 3 and then 3 + 17 seconds let the
        // clinch lesson's new fight start.
        Game.Run("wait 3", "event Player1 ActivateGroundLogic", "wait 3", "wait 17");
        Assert.Equal(7, Tutorial().LessonInt);
        // Lesson 8: hits earn super buttons; the clinch one pushes into the clinch, and mashing fights out of it.
        Game.Run("contact Player1_LeftHand Player2_Head");
        bool clinch = false;
        // After each punch, every visible super button is clicked except the ground one. The loop
        // stops once the clinch button has been clicked, or after 600 punches.
        for (int i = 0; i < 600 && !clinch; i++)
        {
            FightTests.Punch(1);
            foreach (string super in new[] { "Super1", "Super2", "Super3" })
            {
                Image button = Game.Get<Image>(super);
                // After the clinch click, the remaining buttons in this pass are skipped.
                if (clinch || !button.gameObject.activeInHierarchy || button.sprite.name == "GroundImage") continue;
                clinch = button.sprite.name == "ClinchImage";
                Game.Run("click " + super);
            }
        }
        // The hand contact is removed before the test mashes out of the clinch.
        Game.Run("part Player1_LeftHand Player2_Head");
        FightTests.Mash();
        Game.Run("wait 5");
        // Finishing the tutorial saves TutorialVisited as 1, and 3 seconds later the main menu is
        // loaded.
        Assert.Equal(1, ObscuredPrefs.GetInt("TutorialVisited"));
        Game.Run("wait 3");
        Assert.Equal("MainMenu", Engine.SceneName);
        // A second boot from Intro now goes straight to the main menu.
        Engine.LoadScene("Intro");
        Game.Run("wait 1");
        Assert.Equal("MainMenu", Engine.SceneName);
    }
}
