// The game's own classes that were missing (tutorial, fight camera, ring middle, HUD helpers) and
// the slips mended in FighterStats and Tutorial_Send.
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OwnClassTests
{
    /// <summary>
    /// Drives the punch lesson through Tutorial_Send. The lesson number should only advance once
    /// the body punch follows the jab, two hooks and the uppercut. At that point blocking is
    /// counted for player one and the hint asks for a block.
    /// </summary>
    [Fact]
    public void TutorialPunchesMoveThePunchLessonOn()
    {
        // Declared outside the build delegate so the assertions after Game.Build can reach the
        // components it created.
        TutorialScript tutorial = null;
        Tutorial_Send send = null;
        Game.Build(() =>
        {
            tutorial = new GameObject("Tutorial").AddComponent<TutorialScript>();
            tutorial.HintText = new GameObject("Hint").AddComponent<Text>();
            tutorial.TouchScriptS = new GameObject("GameLogic").AddComponent<TouchScript>();
            tutorial.Player1Health = new GameObject("Player1").AddComponent<HealthScript>();
            tutorial.Player2Health = new GameObject("Player2").AddComponent<HealthScript>();
            // Tutorial_Send sits on the same object as the TouchScript and reaches the lesson
            // through TutorialGO, so punch strings sent to it are what the tutorial sees.
            send = tutorial.TouchScriptS.gameObject.AddComponent<Tutorial_Send>();
            send.TutorialBool = true;
            send.TutorialGO = tutorial.gameObject;
        }, () => ObscuredPrefs.SetInt("TutorialChoosen", 2));
        // The saved tutorial choice of 2 is expected to become the starting lesson, with tutorial
        // punches left allowed.
        Assert.Equal(2, tutorial.LessonInt);
        Assert.False(tutorial.TouchScriptS.No_Tutorial_Punches);

        // These four punches of the sequence leave the lesson at 2; only the fifth, BodyPunch, is
        // expected to move it to 3.
        foreach (string punch in new[] { "Jab", "Hook", "Hook", "Uppercut" }) send.Tutorial_Send_PunchString(punch);
        Assert.Equal(2, tutorial.LessonInt);
        send.Tutorial_Send_PunchString("BodyPunch");
        Assert.Equal(3, tutorial.LessonInt);
        Assert.True(tutorial.Player1Health.CountBlocking_Tutorial);
        Assert.Contains("block", tutorial.HintText.text);

        // A step of another lesson does nothing.
        tutorial.FreezeTutorial_Clinch();
        // The clinch step belongs to another lesson, so the lesson number must stay 3.
        Assert.Equal(3, tutorial.LessonInt);
    }

    [Fact]
    public void FightCameraKeepsBothFightersInViewAndTakesTheGroundView()
    {
        CameraScript cam = null;
        Game.Build(() =>
        {
            cam = new GameObject("Main Camera").AddComponent<CameraScript>();
            cam.Player1 = new GameObject("Player1");
            cam.Player2 = new GameObject("Player2");
            cam.Player2.transform.position = new Vector3(4, 0, 0);
        });
        Game.Run("frames 1");
        // With the fighters at x 0 and x 4, one frame is expected to put the camera at their
        // midpoint x 2, at height 1.8 and 4.5 back on z.
        Assert.Equal(new Vector3(2, 1.8f, -4.5f), cam.transform.position);
        cam.Player2.transform.position = new Vector3(6, 0, 0);
        // Moving player two to x 6 shifts the midpoint to 3. The test allows three seconds and a
        // 0.1 tolerance for the camera to reach it.
        Game.Run("wait 3");
        Assert.InRange(cam.transform.position.x, 2.9f, 3.1f);
        // The ground view with player one on top is expected to lift the camera to height 3.2,
        // checked to two decimals, after one frame.
        cam.GroundBool = true;
        cam.Player1TopBool = true;
        Game.Run("frames 1");
        Assert.Equal(3.2f, cam.transform.position.y, 2);
        // A single shake should move the height off 3.2 on the next frame.
        cam.StartSingleShake();
        Game.Run("frames 1");
        Assert.NotEqual(3.2f, cam.transform.position.y);
    }

    [Fact]
    public void RingMiddleCountsTheFightersInsideAgainAfterItsReset()
    {
        MidPosition mid = null;
        Game.Build(() =>
        {
            mid = new GameObject("RingMiddle").AddComponent<MidPosition>();
            mid.gameObject.AddComponent<BoxCollider>().isTrigger = true;
            foreach (string p in new[] { "Player1", "Player2", "Referee" })
            {
                var g = new GameObject(p);
                g.AddComponent<CapsuleCollider>();
                // Only the two players get the PlayerTriggerCollider tag; the referee stays
                // untagged so its contact should not be counted.
                g.tag = p == "Referee" ? "Untagged" : "PlayerTriggerCollider";
            }
        });
        Game.Run("contact Player1 RingMiddle", "contact Player2 RingMiddle", "contact Referee RingMiddle");
        // Three contacts give a count of 2, so the untagged referee is left out.
        Assert.Equal(2, mid.PlayersInTheRing);
        // Disabling, zeroing the count and enabling again is expected to restore 2 at once, while
        // both fighters still overlap the trigger.
        mid.gameObject.SetActive(false);
        mid.PlayersInTheRing = 0;
        mid.gameObject.SetActive(true);
        Assert.Equal(2, mid.PlayersInTheRing);
        // A fighter leaving the trigger lowers the count by one.
        Game.Run("part Player2 RingMiddle");
        Assert.Equal(1, mid.PlayersInTheRing);
    }

    [Fact]
    public void RoundControlsShowWhileFightingAndComboButtonsShowAtTheRoundsStart()
    {
        JoyStickShow show = null;
        ComboBarsScript combo = null;
        Game.Build(() =>
        {
            show = new GameObject("JoystickShow").AddComponent<JoyStickShow>();
            show.ShowGO = new GameObject("Joystick");
            combo = new GameObject("ComboBars").AddComponent<ComboBarsScript>();
            var button = new GameObject("Super Punch");
            // The button starts inactive, so the final assertion shows that ShowComboBtns switched
            // it on.
            button.SetActive(false);
            combo.ComboBtns = new[] { button };
        });
        Game.Run("frames 1");
        // With Playing_Bool still false, one frame is expected to hide the joystick.
        Assert.False(show.ShowGO.activeSelf);
        show.Playing_Bool = true;
        combo.ShowComboBtns();
        Game.Run("frames 1");
        Assert.True(show.ShowGO.activeSelf);
        Assert.True(combo.ComboBtns[0].activeSelf);
    }

    [Fact]
    public void KarateStrikeInTheFifthSuperPunchSlotIsAvailable()
    {
        Game.Start("MainMenu");
        GameObject fighter = Object.Instantiate(Resources.Load<GameObject>("Fighters/Konor"));
        FighterStats stats = fighter.GetComponent<FighterStats>();
        // With slots one and two cleared and the fifth set to the karate strike, the recalculated
        // list is expected to hold exactly one entry, 110.
        stats.superpunches1 = FighterStats.SuperPunches1.None;
        stats.superpunches2 = FighterStats.SuperPunches2.None;
        stats.superpunches5 = FighterStats.SuperPunches5.Karate_Strike;
        stats.CalcAvaiblePunches();
        Assert.Equal(new[] { 110 }, stats.SuperPunchesList.ToArray());
    }
}
