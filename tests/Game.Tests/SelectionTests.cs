// Jobs 6 to 10: quick fight selection, boosts, ads, the challenge ladder and the challenge pick.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SelectionTests
{
    /// <summary>
    /// Starts the main menu, running the optional saves delegate to seed stored values. It then
    /// clicks Quick Fight and waits one frame so the selection screen is up before any assertion.
    /// </summary>
    static void QuickFight(System.Action saves = null)
    {
        Game.Start("MainMenu", saves);
        Game.Run("click Quick Fight", "frames 1");
    }

    [Fact]
    public void QuickFightShowsBothFightersAndSavesThem()
    {
        QuickFight();
        Assert.Equal("Ch_Show_Fighter", Engine.SceneName);
        Assert.Equal("QuickFight", ES2.Load<string>("Current_GameMode.txt?tag=Name"));
        Assert.Equal("Israel", Game.Text("P1 Name"));
        Assert.Equal("4120", Game.Text("P1 Total"));
        Assert.Equal("Nigeria", Game.Get<UnityEngine.UI.Image>("P1 Flag").sprite.name);
        Assert.Equal("6500", Game.Text("Price"));
        // The first player one fighter is shown locked with its price. One step right reaches
        // Nick, whose lock is expected to hide, and the choice is stored in Player1.
        Assert.True(Game.Find("Locked").activeSelf);
        Game.Run("click P1 Right");
        Assert.Equal("Nick", ObscuredPrefs.GetString("Player1"));
        Assert.False(Game.Find("Locked").activeSelf);
        Assert.Equal("Brice", ObscuredPrefs.GetString("Player2"));
        // Player 2 is never Ronda: the swipe steps over her.
        Game.Run("click P2 Left", "click P2 Left", "click P2 Left", "click P2 Left", "click P2 Left");
        // Five left steps from Brice end on Hose.
        Assert.Equal("Hose", ObscuredPrefs.GetString("Player2"));
    }

    [Fact]
    public void ABoostIsSpentOnTheOwnedFighterAndRaisesItsStats()
    {
        // Two boosts are seeded. Boosting the owned Nick should take one from the shared pool and
        // record one in Nick's own save file. It should also show the raised health and play the
        // boost sequence, which hides again within a second.
        QuickFight(() => ObscuredPrefs.SetInt("Boosts", 2));
        Game.Run("click P1 Right", "click Boost");
        Assert.Equal(1, ObscuredPrefs.GetInt("Boosts"));
        Assert.Equal(1, ES2.Load<int>("Nick.txt?tag=Boosts"));
        Assert.Equal("707", Game.Text("P1 Health"));
        Assert.True(Game.Find("BoostSequence").activeSelf);
        Game.Run("wait 1");
        Assert.False(Game.Find("BoostSequence").activeSelf);
    }

    [Fact]
    public void AFinishedVideoGivesFiveBoostsAndASkippedOneNone()
    {
        QuickFight();
        // The skipped result is queued before Watch Video is clicked: the request panel still
        // closes, but no boosts are given.
        Game.Run("click Get Boosts", "ad skipped", "click Watch Video", "wait 1");
        Assert.False(Game.Find("AskForBoosts").activeSelf);
        Assert.Equal(0, ObscuredPrefs.GetInt("Boosts"));
        Game.Run("click Get Boosts");
        // A finished video is expected to add five boosts and update the Boosts label to match.
        Game.Run("ad finished", "click Watch Video", "wait 1");
        Assert.Equal(5, ObscuredPrefs.GetInt("Boosts"));
        Assert.Equal("5", Game.Text("Boosts"));
    }

    [Fact]
    public void LadderLightsStagesToTheSavedOneAndStartsTheRankedOpponent()
    {
        // Seeds a lightweight challenge with Konor as the player's own fighter and a saved stage
        // of 2.
        Game.Start("Challenge", () =>
        {
            ES2.Save("LW_Challenge", "Current_GameMode.txt?tag=Name");
            ES2.Save("Konor", "MY_Challange_Lightweight.txt?tag=Name");
            ES2.Save(2, "Challenge_Stage_LW.txt?tag=Stage");
        });
        var ladder = Game.Get<ChallengeScript>("Ladder");
        // The ladder should list eight opponents and leave out the player's own fighter.
        Assert.Equal(8, ladder.ChallengeSorted_List.Count);
        Assert.DoesNotContain(ladder.ChallengeSorted_List, f => f.name == "Konor");
        Assert.Contains(ladder.ChallengeSorted_List, f => f.name == "Brice");
        // A saved stage of 2 shows Stage 3 unlocked and Stage 4 locked. Clicking Stage 3 stores 2
        // and picks ChallengeSorted_List[2], so the on-screen stage number is one above the stored
        // index.
        Assert.Contains("[Stage 3]\n", Game.Run("screen"));
        Assert.Contains("[Stage 4] (locked)", Game.Run("screen"));
        Game.Run("click Stage 3", "wait 1.2");
        Assert.Equal("Ch_Show_Fighter", Engine.SceneName);
        Assert.Equal(2, ObscuredPrefs.GetInt("My_Slected_Opponent_Stage"));
        Assert.Equal(ladder.ChallengeSorted_List[2].name, ES2.Load<string>("MY_Challange_Lightweight.txt?tag=MyOpponent"));
        Assert.Equal(ladder.ChallengeSorted_List[2].name, ObscuredPrefs.GetString("Player2"));
        Assert.Equal("Konor", ObscuredPrefs.GetString("Player1"));
    }

    [Fact]
    public void AClassWithNoFighterGoesToItsOwnFighterPick()
    {
        Game.Start("MainMenu");
        Game.Run("click Quick Fight", "click Back", "click Challenges");
        // No class chosen yet: every stage is locked.
        Assert.Contains("[Stage 1] (locked) RGBA(0.50, 0.50, 0.50, 0.70)", Game.Run("screen"));
        // No middleweight fighter is saved, so the tab leads to Ch_Selection offering Nick. Start
        // saves him for the class and returns to Challenge with the tab drawn white.
        Game.Run("click MW Tab", "frames 1");
        Assert.Equal("Ch_Selection", Engine.SceneName);
        Assert.Equal("Nick", Game.Text("P1 Name"));
        Game.Run("click Start");
        Assert.Equal("Nick", ES2.Load<string>("MY_Challange_Middleweight.txt?tag=Name"));
        Assert.Equal("Challenge", Engine.SceneName);
        Assert.Equal(Color.white, Game.Get<UnityEngine.UI.Image>("MW Tab").color);
        // Reset is expected to delete the saved middleweight fighter.
        Game.Run("click Reset");
        Assert.False(ES2.Exists("MY_Challange_Middleweight.txt?tag=Name"));
    }
}
