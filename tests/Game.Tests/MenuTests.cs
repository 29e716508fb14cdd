// Jobs 1 to 5: boot, scene buttons, options, tips and saves, through the host's scenes.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void BootGoesToTheTutorialUntilItWasVisitedThenToTheMainMenu()
    {
        // A fresh save boots into the tutorial.
        Game.Start("Intro");
        Game.Run("wait 1");
        Assert.Equal("Tutorial", Engine.SceneName);

        // A second start gets its own new folder, and with TutorialVisited saved as 1 the boot
        // goes to the main menu.
        Game.Start("Intro", () => ObscuredPrefs.SetInt("TutorialVisited", 1));
        Game.Run("wait 1");
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndExitQuits()
    {
        Game.Start("MainMenu");
        string log = "";
        Debug.Output = line => log += line + "\n";
        // Exit only raises the Quitting flag, so the test can go on clicking in the same scene.
        Game.Run("click Exit");
        Assert.True(Application.Quitting);
        Game.Run("click Challenges");
        Assert.Equal("Challenge", Engine.SceneName);
        // Clicking Challenges also saves LastScene as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("LastScene"));
        // A fresh save has no class for the ladder: the script's exception reads as one line.
        Assert.Equal("IOException: ES2: no data saved at Current_GameMode.txt?tag=Name (ChallengeScript.Start)\n", log.Substring(log.IndexOf("IOException")));
    }

    [Fact]
    public void OptionsPauseTheGameAndSwitchSoundMusicQualityAndShadows()
    {
        Game.Start("MainMenu");
        Game.Run("click Options Button");
        // Opening options sets the time scale to 0, and Resume sets it back to 1.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("HIGH", Game.Text("Quality"));
        // One click on each button turns the sound off, mutes the music, steps quality from HIGH
        // to MEDIUM and turns shadows off.
        Game.Run("click Sound Button", "click Music Button", "click Quality Button", "click Shadows Button");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Game.Get<AudioSource>("LoopSound(Clone)").mute);
        Assert.Equal("MEDIUM", Game.Text("Quality"));
        Assert.Equal("OFF", Game.Text("Shadows"));
        Game.Run("click Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Game.Find("OptionsPanel").activeSelf);

        // Sound_ON_OFF applies the saved setting when the next scene starts.
        AudioListener.volume = 1;
        Game.Run("click Challenges");
        Assert.Equal(0, AudioListener.volume);

        // In a fight, medium quality lowers the resolution to three quarters.
        Game.Run("click Back", "click Quick Fight", "click Fight");
        // At MEDIUM quality the fight's width becomes 1280 × 3 / 4 = 960.
        Assert.Equal(960, Screen.width);
    }

    [Fact]
    public void EachStartShowsTheNextTipAndWrapsAround()
    {
        // With Tips saved as 3, the first start shows the stacking tip, and reloading the menu
        // shows the next tip.
        Game.Start("MainMenu", () => ObscuredPrefs.SetInt("Tips", 3));
        Assert.Equal("Stack your super moves, use them all to cause critical hit on your opponents.", Game.Text("Tip"));
        Engine.LoadScene("MainMenu");
        Assert.Equal("Don't Forget to Block!", Game.Text("Tip"));
    }

    [Fact]
    public void MainMenuGrantsTheStarterFighters()
    {
        Game.Start("MainMenu");
        Assert.True(ES2.Exists("ALL_MY_FIGHTERS.txt?tag=Konor"));
        Assert.True(ES2.Exists("ALL_MY_FIGHTERS.txt?tag=Stipe"));
        Assert.False(ES2.Exists("ALL_MY_FIGHTERS.txt?tag=Ronda"));
        // The tool scenes: one adds coins, the other wipes every save.
        Game.Run("frames 1");
        // Add_Coins leaves exactly 100000 coins on a save that had none.
        Engine.LoadScene("Add_Coins");
        Game.Run("frames 1");
        Assert.Equal(100000, ObscuredPrefs.GetInt("Coins"));
        Engine.LoadScene("Reset_ES2");
        Game.Run("frames 1");
        // Reset_ES2 brings the coins back to 0 and removes the starter fighters the menu had
        // granted.
        Assert.Equal(0, ObscuredPrefs.GetInt("Coins"));
        Assert.False(ES2.Exists("ALL_MY_FIGHTERS.txt?tag=Konor"));
    }
}
