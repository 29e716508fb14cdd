/*
 * Builds a weight-class challenge ladder from saved progress and lets the player start, switch or
 * reset a ladder. CheckGameMode is the hub: it loads the player's saved fighter for the current
 * class, swaps that fighter out of the class roster for a dummy, and has SortFunction rank the
 * roster by summed stats into ChallengeSorted_List. It then lights ladder buttons up to the saved
 * stage. StartChallenge later reads ChallengeSorted_List by button index, so CheckGameMode must
 * run before a bout starts. ChangeGameMode and Reset_Challenge write the same save keys that
 * CheckGameMode reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ChallengeScript : MonoBehaviour
{
   
    /// <summary>
    /// Prefab loaded from Resources/Fighters by the name saved for the current class; compared by
    /// reference against roster entries so it can be swapped out.
    /// </summary>
    public GameObject YourFighter;
    /// <summary>
    /// Highest unlocked ladder index for the current class. It stays at its old value when no stage
    /// save exists, so ChangeGameMode zeroes it before a rebuild.
    /// </summary>
    public int YourStageInt;

    public GameObject DummyFighter_LW, DummyFighter_MW, DummyFighter_HW, DummyFighter_Rumble;

    /// <summary>
    /// Parallel to Challenge_Btns_List by index: star i marks ladder stage i as cleared.
    /// </summary>
    public List<GameObject> Stars_List = new List<GameObject>();
    /// <summary>
    /// Must hold at least as many buttons as the largest class roster, since CheckGameMode indexes
    /// it with the roster's loop counter.
    /// </summary>
    public List<GameObject> Challenge_Btns_List = new List<GameObject>();

    public List<GameObject> Challange_Fighters_LW = new List<GameObject>();
    public List<GameObject> Challange_Fighters_MW = new List<GameObject>();
    public List<GameObject> Challange_Fighters_HW = new List<GameObject>();
    public List<GameObject> Challange_Fighters_Rumble = new List<GameObject>();

    /// <summary>
    /// Rebuilt by every SortFunction call; index i is the opponent fought when stage i is started.
    /// </summary>
    public List<GameObject> ChallengeSorted_List = new List<GameObject>();

    /// <summary>
    /// Class tabs in the order LW, MW, HW, Rumble; CheckGameMode whitens the tab matching its case
    /// and ResetIcons grays all four.
    /// </summary>
    public Image[] ChallengeImages;

    /// <summary>
    /// Holder of the LoadLevel component used to send players without a saved fighter to selection.
    /// </summary>
    public GameObject LoadLevelGO;

    // Use this for initialization
    void Start()
    {
        // Restores the last chosen class so the ladder reopens where the player left it.
        string Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
        CheckGameMode(Current_GameMode);
    }

    /// <summary>
    /// StageID indexes ChallengeSorted_List, so it must be below that list's Count or the coroutine
    /// fails when it saves.
    /// </summary>
    public void StartChallenge(int StageID)
    {
        StartCoroutine(StartDelay(StageID));
    }

    IEnumerator StartDelay(int StageID_Send)
    {
        // The one-second wait runs before the scene load and the saves; all of them happen
        // together once the wait ends.
        yield return new WaitForSeconds(1);
        GetComponent<LoadLevel>().LoadLevelFunc("Ch_Show_Fighter");

        // The mode is read again here, not passed in, so the opponent is filed under whichever
        // class is saved at the moment the delay ends.
        string Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");

        if (Current_GameMode == "LW_Challenge")
        {
            // Saves the ranked opponent's name under the class's own file, and saves the stage
            // index separately so the fight scene can tell which rung is being played.
            ES2.Save(ChallengeSorted_List[StageID_Send].GetComponent<FighterStats>().Name, "MY_Challange_Lightweight.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage", StageID_Send);
        }

        if (Current_GameMode == "MW_Challenge")
        {
            ES2.Save(ChallengeSorted_List[StageID_Send].GetComponent<FighterStats>().Name, "MY_Challange_Middleweight.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage", StageID_Send);
        }

        if (Current_GameMode == "HW_Challenge")
        {
            ES2.Save(ChallengeSorted_List[StageID_Send].GetComponent<FighterStats>().Name, "MY_Challange_Heavyweight.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage", StageID_Send);
        }

        if (Current_GameMode == "Rumble_Challenge")
        {
            ES2.Save(ChallengeSorted_List[StageID_Send].GetComponent<FighterStats>().Name, "MY_Challange_Rumble.txt?tag=MyOpponent");
            ObscuredPrefs.SetInt("My_Slected_Opponent_Stage", StageID_Send);
        }
    }

    /// <summary>
    /// Fills ChallengeSorted_List in the order that LeagueSorting's comparison gives to the stat
    /// totals. Each fighter is matched back to its total by a second scan over the input.
    /// </summary>
    public void SortFunction(List<GameObject> List_To_Sort_By_TotalStrength)
    {
        // Resoting our list according to totalstrenth
        ChallengeSorted_List.Clear();
        List<LeagueSorting> sortable = new List<LeagueSorting>();

        for (int i = 0; i < List_To_Sort_By_TotalStrength.Count; i++)
        {
            // Total = Power + Speed + Health + Defense + Stamina, cast to int after summing; e.g.
            // 80+70+90+60+50 gives 350.
            sortable.Add(new LeagueSorting
             ((int)(List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Power + List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Speed +
            List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Health + List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Defense +
            List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Stamina)));
        }
        // Ordering comes entirely from LeagueSorting's comparison.
        sortable.Sort();

        // Equal totals are handled by the Contains check. If A and C both total 300, the first 300
        // entry appends A then C in input order, and the second 300 entry adds nothing, so each
        // fighter appears once.
        foreach (LeagueSorting sorting in sortable)
        {
            for (int i = 0; i < List_To_Sort_By_TotalStrength.Count; i++)
            {
                if ((int)(List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Power + List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Speed +
                List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Health + List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Defense +
                List_To_Sort_By_TotalStrength[i].GetComponent<FighterStats>().Stamina)
                   == sorting.totalstrength
                   && !ChallengeSorted_List.Contains(List_To_Sort_By_TotalStrength[i]))
                {
                    ChallengeSorted_List.Add(List_To_Sort_By_TotalStrength[i]);
                }
            }
        }
    }

    /// <summary>
    /// Switching classes needs a saved fighter for the target class; with none, the class is saved
    /// and the player goes to fighter selection for it, with the screen state left untouched.
    /// </summary>
    public void ChangeGameMode(string GameModeString_ToChange)
    {
        if (GameModeString_ToChange == "LW_Challenge")
        {
            if (ES2.Exists("MY_Challange_Lightweight.txt?tag=Name"))
            {
                // Grays every tab before CheckGameMode whitens the new one, so only the active
                // class stays highlighted.
                ResetIcons();
                // Without this reset, a class with no stage save would show the previous class's
                // unlock level.
                YourStageInt = 0;

                // Saving and reading back the mode keeps Start, StartDelay and Reset_Challenge
                // working on the same class the screen now shows.
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                string Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("Ch_Selection");
            }
        }

        if (GameModeString_ToChange == "MW_Challenge")
        {
            if (ES2.Exists("MY_Challange_Middleweight.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;

                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                string Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }

            else
            {
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("Ch_Selection");
            }
        }

        if (GameModeString_ToChange == "HW_Challenge")
        {
            if (ES2.Exists("MY_Challange_Heavyweight.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;

                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                string Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("Ch_Selection");
            }
        }

        if (GameModeString_ToChange == "Rumble_Challenge")
        {
            if (ES2.Exists("MY_Challange_Rumble.txt?tag=Name"))
            {
                ResetIcons();
                YourStageInt = 0;

                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                string Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
                CheckGameMode(Current_GameMode);
            }
            else
            {
                ES2.Save(GameModeString_ToChange, "Current_GameMode.txt?tag=Name");
                LoadLevelGO.GetComponent<LoadLevel>().LoadLevelFunc("Ch_Selection");
            }
        }
    }

    /// <summary>
    /// Assumes ChallengeImages has at least four entries.
    /// </summary>
    void ResetIcons()
    {
        ChallengeImages[0].color = Color.gray;
        ChallengeImages[1].color = Color.gray;
        ChallengeImages[2].color = Color.gray;
        ChallengeImages[3].color = Color.gray;
    }

    /// <summary>
    /// Only the four class strings do anything; any other value, including a missing mode, falls to
    /// default and leaves buttons, tabs and lists as they were.
    /// </summary>
    void CheckGameMode(string GameModeString)
    {
        switch (GameModeString)
        {
            case "LW_Challenge":
                // The saved name must match a prefab under Resources/Fighters for the reference
                // comparison below to find the player's fighter.
                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Challange_Lightweight.txt?tag=Name")) as GameObject;
                for (int i = 0; i < Challange_Fighters_LW.Count; i++)
                {
                    // Removing the match and appending the dummy edits the serialized roster in
                    // place, so the count and ladder length stay the same while the player never
                    // faces their own fighter.
                    if (Challange_Fighters_LW[i] == YourFighter)
                    {
                        Challange_Fighters_LW.RemoveAt(i);
                        Challange_Fighters_LW.Add(DummyFighter_LW);
                    }
                }

                // Ranking runs before the unlock pass so button i and ChallengeSorted_List[i]
                // refer to the same stage.
                SortFunction(Challange_Fighters_LW);

                if (ES2.Exists("Challenge_Stage_LW.txt?tag=Stage")) 
                    YourStageInt = ES2.Load<int>("Challenge_Stage_LW.txt?tag=Stage");

                // With a saved stage of 2, buttons 0 and 1 are white, clickable and starred,
                // button 2 is clickable with its animation running and no star, and buttons 3 and
                // up are dimmed, unclickable and starless.
                for (int i = 0; i < Challange_Fighters_LW.Count; i++)
                {
                    if (i <= YourStageInt)
                    {
                        // Each unlocked button first gets the cleared look; the check below turns
                        // the current stage into the animated one.
                        Challenge_Btns_List[i].GetComponent<Image>().color = Color.white;
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = true;
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = true;

                        // The current stage is playable but not yet won, so its star is hidden and
                        // its animator draws attention to it.
                        if (YourStageInt == i)
                        {
                            Stars_List[i].GetComponent<Image>().enabled = false;
                            Challenge_Btns_List[i].GetComponent<Animator>().enabled = true;
                        }
                    }
                    else
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        // Locked buttons are half-gray at 0.7 alpha and have Button disabled so
                        // clicks are ignored.
                        Challenge_Btns_List[i].GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.7f);
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = false;
                    }
                }
                // Here the LW tab is whitened after the loop, so it lights even if the roster is
                // empty.
                ChallengeImages[0].color = Color.white;
                break;

            case "MW_Challenge":
                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Challange_Middleweight.txt?tag=Name")) as GameObject;
                for (int i = 0; i < Challange_Fighters_MW.Count; i++)
                {
                    if (Challange_Fighters_MW[i] == YourFighter)
                    {
                        Challange_Fighters_MW.RemoveAt(i);
                        Challange_Fighters_MW.Add(DummyFighter_MW);
                    }
                }

                SortFunction(Challange_Fighters_MW);

                if (ES2.Exists("Challenge_Stage_MW.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Challenge_Stage_MW.txt?tag=Stage");

                for (int i = 0; i < Challange_Fighters_MW.Count; i++)
                {
                    if (i <= YourStageInt)
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = Color.white;
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = true;
                        Stars_List[i].GetComponent<Image>().enabled = true;

                        if (YourStageInt == i)
                        {
                            Stars_List[i].GetComponent<Image>().enabled = false;
                            Challenge_Btns_List[i].GetComponent<Animator>().enabled = true;
                        }
                    }
                    else
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.7f);
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = false;
                    }
                    // This tab is set inside the loop, so an empty MW roster leaves it gray after
                    // ResetIcons.
                    ChallengeImages[1].color = Color.white;
                }
                break;

            case "HW_Challenge":
                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Challange_Heavyweight.txt?tag=Name")) as GameObject;
                for (int i = 0; i < Challange_Fighters_HW.Count; i++)
                {
                    if (Challange_Fighters_HW[i] == YourFighter)
                    {
                        Challange_Fighters_HW.RemoveAt(i);
                        Challange_Fighters_HW.Add(DummyFighter_HW);
                    }
                }

                // As in the LW case, the roster is ranked before the stage is read so the indices
                // line up.
                SortFunction(Challange_Fighters_HW);

                if (ES2.Exists("Challenge_Stage_HW.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Challenge_Stage_HW.txt?tag=Stage");

                for (int i = 0; i < Challange_Fighters_HW.Count; i++)
                {
                    if (i <= YourStageInt)
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = Color.white;
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = true;
                        Stars_List[i].GetComponent<Image>().enabled = true;

                        if (YourStageInt == i)
                        {
                            Stars_List[i].GetComponent<Image>().enabled = false;
                            Challenge_Btns_List[i].GetComponent<Animator>().enabled = true;
                        }
                    }
                    else
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.7f);
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = false;
                    }
                    ChallengeImages[2].color = Color.white;
                }
                break;

            case "Rumble_Challenge":
                // Same flow as LW with the Rumble save keys and roster; its tab is index 3.
                YourFighter = Resources.Load("Fighters/" + ES2.Load<string>("MY_Challange_Rumble.txt?tag=Name")) as GameObject;
                for (int i = 0; i < Challange_Fighters_Rumble.Count; i++)
                {
                    if (Challange_Fighters_Rumble[i] == YourFighter)
                    {
                        Challange_Fighters_Rumble.RemoveAt(i);
                        Challange_Fighters_Rumble.Add(DummyFighter_Rumble);
                    }
                }

                SortFunction(Challange_Fighters_Rumble);

                if (ES2.Exists("Challenge_Stage_Rumble.txt?tag=Stage"))
                    YourStageInt = ES2.Load<int>("Challenge_Stage_Rumble.txt?tag=Stage");

                for (int i = 0; i < Challange_Fighters_Rumble.Count; i++)
                {
                    if (i <= YourStageInt)
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = Color.white;
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = true;
                        Stars_List[i].GetComponent<Image>().enabled = true;

                        if (YourStageInt == i)
                        {
                            Stars_List[i].GetComponent<Image>().enabled = false;
                            Challenge_Btns_List[i].GetComponent<Animator>().enabled = true;
                        }
                    }
                    else
                    {
                        Challenge_Btns_List[i].GetComponent<Animator>().enabled = false;
                        Challenge_Btns_List[i].GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.7f);
                        Challenge_Btns_List[i].GetComponent<Button>().enabled = false;
                        Stars_List[i].GetComponent<Image>().enabled = false;
                    }
                    ChallengeImages[3].color = Color.white;
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Deletes the saved fighter and stage for the current class only; the buttons on screen are
    /// not refreshed here. Because the fighter file is gone, a later ChangeGameMode to this class
    /// goes to Ch_Selection instead of rebuilding.
    /// </summary>
    public void Reset_Challenge()
    {
        string Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");
        switch (Current_GameMode)
        {
            case "LW_Challenge":
                ES2.Delete("MY_Challange_Lightweight.txt?tag=Name");
                ES2.Delete("Challenge_Stage_LW.txt?tag=Stage");
                break;

            case "MW_Challenge":
                ES2.Delete("MY_Challange_Middleweight.txt?tag=Name");
                ES2.Delete("Challenge_Stage_MW.txt?tag=Stage");
                break;

            case "HW_Challenge":
                ES2.Delete("MY_Challange_Heavyweight.txt?tag=Name");
                ES2.Delete("Challenge_Stage_HW.txt?tag=Stage");
                break;

            case "Rumble_Challenge":
                // Order of the two deletes doesn't matter; they touch separate keys.
                ES2.Delete("Challenge_Stage_Rumble.txt?tag=Stage");
                ES2.Delete("MY_Challange_Rumble.txt?tag=Name");
                break;

            default:
                break;
        }
    }
}
