/*
 * Shows the end-of-fight results panel and credits the coins earned. Start picks WINNER or LOSER,
 * either from the points fields that WinningByPoints fills in or from the two HealthScript life
 * values. On a win it also advances the stored challenge stage through CheckGameMode. It then
 * starts ShowWinBoard, which computes and saves the coin reward at once and fills in the punch,
 * kick and combined strike rows in timed steps before revealing the verdict and the total.
 * ShowWinBoard reads back the verdict text, so Start must set that text before starting the
 * coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Audio;
using CodeStage.AntiCheat.ObscuredTypes;

public class WinBoard : MonoBehaviour {
	
	// Top Border Text
	public GameObject Player1;
	public GameObject Player2;
	public GameObject GameLogicGO;

	// Bottom Text
	float TotalPointsF;

	public AudioClip CashSound;

	public Text VictoryLooseText;

	public Text NamePlayer1;
	public Text NamePlayer2;

	public Text TotalPunchesPlayer1;
	public Text TotalPunchesPlayer2;
	public Text TotalPunchesStartedPlayer1;
	public Text TotalPunchesStartedPlayer2;
	public Text PunchPercentagePlayer1;
	public Text PunchPercentagePlayer2;
	public Text TotalKicksPlayer1;
	public Text TotalKicksPlayer2;
	public Text TotalKicksStartedPlayer1;
	public Text TotalKicksStartedPlayer2;
	public Text KicksPercentagePlayer1;
	public Text KicksPercentagePlayer2;
	public Text TotalStrikesPlayer1;
	public Text TotalStrikesPlayer2;
	public Text TotalStrikesStartedPlayer1;
	public Text TotalStrikesStartedPlayer2;

	public Text TotalStrikesPercentagePlayer1;
	public Text TotalStrikesPercentagePlayer2;

	public Text TotalPointsText;

	public GameObject MyLeaguePlayerGO;

	/// <summary>
	/// Set true by WinningByPoints when the fight ends on a decision; Start then compares the two
	/// points fields instead of health.
	/// </summary>
	public bool WinningByPointsBool;

	public int Player1_WinningByPoints;
	public int Player2_WinningByPoints;


	public GameObject ControllerGO;
	/// <summary>
	/// Strength values feeding the reward formula in ShowWinBoard; the opponent's strength is
	/// divided by Player 1's, so a stronger opponent pays more.
	/// </summary>
	public float TotalStrengthPlayer1F;
	public float TotalStrengthPlayer2F;

	/// <summary>
	/// Challenge stage loaded, advanced and saved by CheckGameMode.
	/// </summary>
	int YourStageInt;

	/// <summary>
	/// Plays CashSound on this object's AudioSource, replacing whatever clip it held.
	/// </summary>
	public void CashSoundFunc(){
		gameObject.GetComponent<AudioSource>().clip = CashSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	void Start () {

		if (WinningByPointsBool) {

			// A tie on points counts as a win for Player 1 because the comparison is >=.
			if (Player1_WinningByPoints >= Player2_WinningByPoints) {

				VictoryLooseText.text = "WINNER";

				// Challenge progress advances only on a win; a loss leaves the stored stage
				// untouched.
				CheckGameMode();

			} else {
				VictoryLooseText.text = "LOSER";
			}
			
		} else { 
			
			// Player 1 loses only with strictly less life, so equal life also counts as a win.
			if (Player1.GetComponent<HealthScript>().life < Player2.GetComponent<HealthScript>().life) {
				
				VictoryLooseText.text = "LOSER";
				
			} else {
				
				VictoryLooseText.text = "WINNER";
				
				CheckGameMode();
				
			}
			
			
		}

		StartCoroutine (ShowWinBoard());

	}


	IEnumerator ShowWinBoard () {

		// The reward starts at 1000 plus 3000 scaled by the strength ratio; for example, opponent
		// strength 50 against Player 1's 100 gives 1000 + 1500 = 2500.
		TotalPointsF = 1000f + (3000f * TotalStrengthPlayer2F / TotalStrengthPlayer1F);
		
		// Each of Player 1's kicks adds 20 and each punch adds 60, so with 5 kicks and 10 punches
		// the 2500 above becomes 3200.
		TotalPointsF += Player1.GetComponent<InputScript> ().TotalKicks * 20;
		
		TotalPointsF += Player1.GetComponent<InputScript> ().TotalPunches * 60;

		// Relies on Start having already set the verdict text; a loss halves the reward, so 3200
		// becomes 1600.
		if (VictoryLooseText.text == "LOSER") {
			TotalPointsF = (TotalPointsF / 2);
		}

		// Coins are credited before the first delay, so the saved balance changes even if the
		// panel is left before the total is shown; the int cast drops any fraction.
		int CurrentCoins = ObscuredPrefs.GetInt ("Coins");
		CurrentCoins += (int)TotalPointsF;
		ObscuredPrefs.SetInt ("Coins", CurrentCoins);



		yield return new WaitForSeconds (0.65f);

		int Player1TotalPunches = Player1.GetComponent<InputScript> ().TotalPunches;
		int Player2TotalPunches = Player2.GetComponent<InputScript> ().TotalPunches;
		 
		// Random.Range with int arguments excludes the upper bound, so the opponent's landed punch
		// count drops by 0 or 1 at random before being clamped between 0 and its started count.
		Player2TotalPunches -= Random.Range (0, 2);

		int Player1TotalPunchesStarted = Player1.GetComponent<InputScript> ().TotalPunchesStarted;
		int Player2TotalPunchesStarted = Player2.GetComponent<InputScript> ().TotalPunchesStarted;

		if (Player2TotalPunches > Player2TotalPunchesStarted) {
			Player2TotalPunches = Player2TotalPunchesStarted;
		}

		if (Player2TotalPunches <= 0) {
			Player2TotalPunches = 0;
		}

		// Counts are written only when nonzero, so a zero leaves the Text as it was set up in the
		// scene; the kick rows below are written unconditionally.
		if (Player1TotalPunches != 0) {
			TotalPunchesPlayer1.text = Player1TotalPunches.ToString (string.Empty);
		}

		if (Player2TotalPunches != 0) {
			TotalPunchesPlayer2.text = Player2TotalPunches.ToString (string.Empty);
		}
		
		if (Player1TotalPunchesStarted != 0) {
			TotalPunchesStartedPlayer1.text = Player1TotalPunchesStarted.ToString (string.Empty);
		}

		if (Player2TotalPunchesStarted != 0) {
			TotalPunchesStartedPlayer2.text = Player2TotalPunchesStarted.ToString (string.Empty);
		}

		// Mathf.Max returns a float, so the division is floating point, and a zero started count
		// divides by 1 instead of 0; for example, 7 landed of 10 started gives 70, shown as 70%.
		float punchesPercentPlayer1 = (Player1TotalPunches / Mathf.Max (1f, Player1TotalPunchesStarted)) * 100;
		PunchPercentagePlayer1.text = punchesPercentPlayer1.ToString ("0.") + "%";

		float punchesPercentPlayer2 = (Player2TotalPunches / Mathf.Max (1f, Player2TotalPunchesStarted)) * 100;
		PunchPercentagePlayer2.text = punchesPercentPlayer2.ToString ("0.") + "%";

		yield return new WaitForSeconds (0.65f);
		int Player1TotalKicks = Player1.GetComponent<InputScript> ().TotalKicks;
		int Player2TotalKicks = Player2.GetComponent<InputScript> ().TotalKicks;
		
		// The same random reduction and clamping as for punches; Player 1's kicks are clamped too,
		// but without the random step.
		Player2TotalKicks -= Random.Range (0, 2);
		
		int Player1TotalKicksStarted = Player1.GetComponent<InputScript> ().TotalKicksStarted;
		int Player2TotalKicksStarted = Player2.GetComponent<InputScript> ().TotalKicksStarted;
		
		if (Player2TotalKicks > Player2TotalKicksStarted) {
			Player2TotalKicks = Player2TotalKicksStarted;
		}
		
		if (Player2TotalKicks <= 0) {
			Player2TotalKicks = 0;
		}
		
		if (Player1TotalKicks > Player1TotalKicksStarted) {
			Player1TotalKicks = Player1TotalKicksStarted;
		}
		
		if (Player1TotalKicks <= 0) {
			Player1TotalKicks = 0;
		}
		
		TotalKicksPlayer1.text = Player1TotalKicks.ToString (string.Empty);
		TotalKicksPlayer2.text = Player2TotalKicks.ToString (string.Empty);
		
		TotalKicksStartedPlayer1.text = Player1TotalKicksStarted.ToString (string.Empty);
		TotalKicksStartedPlayer2.text = Player2TotalKicksStarted.ToString (string.Empty);
		
		float kicksPercentPlayer1 = (Player1TotalKicks / Mathf.Max (1f, Player1TotalKicksStarted)) * 100;
		KicksPercentagePlayer1.text = kicksPercentPlayer1.ToString ("0.") + "%";
		
		float kicksPercentPlayer2 = (Player2TotalKicks / Mathf.Max (1f, Player2TotalKicksStarted)) * 100;
		KicksPercentagePlayer2.text = kicksPercentPlayer2.ToString ("0.") + "%";

		yield return new WaitForSeconds (0.65f);

		// Combined strikes use the adjusted kick and punch counts from the two steps above, so
		// these totals agree with the rows already shown.
		TotalStrikesPlayer1.text = (Player1TotalKicks + Player1TotalPunches).ToString (string.Empty);
		TotalStrikesPlayer2.text = (Player2TotalKicks + Player2TotalPunches).ToString (string.Empty);

		TotalStrikesStartedPlayer1.text = (Player1TotalKicksStarted + Player1TotalPunchesStarted).ToString ("0.");
		TotalStrikesStartedPlayer2.text = (Player2TotalKicksStarted + Player2TotalPunchesStarted).ToString ("0.");
		
		float strikesPercentPlayer1 = ((Player1TotalKicks + Player1TotalPunches) / Mathf.Max (1f, Player1TotalKicksStarted + Player1TotalPunchesStarted)) * 100;
		float strikesPercentPlayer2 = ((Player2TotalKicks + Player2TotalPunches) / Mathf.Max (1f, Player2TotalKicksStarted + Player2TotalPunchesStarted)) * 100;

		TotalStrikesPercentagePlayer1.text = strikesPercentPlayer1.ToString ("0.") + "%";
		TotalStrikesPercentagePlayer2.text = strikesPercentPlayer2.ToString ("0.") + "%";

		// The verdict appears only after all three stat rows, and the point total appears after
		// one more delay.
		VictoryLooseText.gameObject.SetActive (true);

		yield return new WaitForSeconds (0.65f);

		TotalPointsText.text = TotalPointsF.ToString ("0.");


	}

	void CheckGameMode () {

		// The mode name saved through ES2 selects which challenge track to advance; an
		// unrecognised name falls to the default case and changes nothing.
		string CurrentGameMode = ES2.Load<string> ("Current_GameMode.txt?tag=Name");
		print (CurrentGameMode);
		switch (CurrentGameMode) {
			
			case "LW_Challenge":
			
				// A stage advances only when the selected opponent's stage equals the current
				// stage, so beating an earlier opponent again does not progress.
				if (ES2.Exists("Challenge_Stage_LW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int> ("Challenge_Stage_LW.txt?tag=Stage");
					int SelectedOpponentStage = ObscuredPrefs.GetInt ("My_Slected_Opponent_Stage");
					if (SelectedOpponentStage == YourStageInt){
						YourStageInt ++;
					
						ES2.Save(YourStageInt, "Challenge_Stage_LW.txt?tag=Stage");

						// Reaching stage 7 or above completes the track: the challenge entry is
						// deleted and a fighter entry is saved to the roster file, so a win at
						// stage 6 saves 7 and triggers this.
						if (YourStageInt >= 7) {

							ES2.Delete ("MY_Challange_Lightweight.txt?tag=Name");
							ES2.Save("Brice", "ALL_MY_FIGHTERS.txt?tag=Brice");
						}
					}
				} else {
					// With no saved stage, the first win only creates it at 1 and does not advance
					// it.
					YourStageInt = 1;
					ES2.Save(YourStageInt, "Challenge_Stage_LW.txt?tag=Stage");
				}
			break;
			
			// The same stage logic as the LW case, with its own keys and extra debug logging.
			case "MW_Challenge":
			Debug.Log("MW_Challenge");
				if (ES2.Exists("Challenge_Stage_MW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int> ("Challenge_Stage_MW.txt?tag=Stage");
					int SelectedOpponentStage = ObscuredPrefs.GetInt ("My_Slected_Opponent_Stage");
					if (SelectedOpponentStage == YourStageInt){
						YourStageInt ++;
						Debug.Log("MW_Challenge" + YourStageInt);
						ES2.Save(YourStageInt, "Challenge_Stage_MW.txt?tag=Stage");
						
						if (YourStageInt >= 7) {
							
							ES2.Delete ("MY_Challange_Middleweight.txt?tag=Name");
							ES2.Save("Juri", "ALL_MY_FIGHTERS.txt?tag=Juri");
						}
					}
				} else {
					YourStageInt = 1;
					ES2.Save(YourStageInt, "Challenge_Stage_MW.txt?tag=Stage");
					Debug.Log("TEST");
				}
			break;
			
			
			// The same stage logic again, using the HW keys.
			case "HW_Challenge":
				
				if (ES2.Exists("Challenge_Stage_HW.txt?tag=Stage")){
					YourStageInt = ES2.Load<int> ("Challenge_Stage_HW.txt?tag=Stage");
					int SelectedOpponentStage = ObscuredPrefs.GetInt ("My_Slected_Opponent_Stage");
					if (SelectedOpponentStage == YourStageInt){
						YourStageInt ++;
						ES2.Save(YourStageInt, "Challenge_Stage_HW.txt?tag=Stage");
						
						if (YourStageInt >= 7) {
							Debug.Log("HW_Challenge");
							ES2.Delete ("MY_Challange_Heavyweight.txt?tag=Name");
							ES2.Save("Brok", "ALL_MY_FIGHTERS.txt?tag=Brok");
						}
					}
				} else {
					YourStageInt = 1;
					ES2.Save(YourStageInt, "Challenge_Stage_HW.txt?tag=Stage");
				}
			break;
			
			
			// The same stage logic again, using the Rumble keys.
			case "Rumble_Challenge":
				
				if (ES2.Exists("Challenge_Stage_Rumble.txt?tag=Stage")){
					YourStageInt = ES2.Load<int> ("Challenge_Stage_Rumble.txt?tag=Stage");
					int SelectedOpponentStage = ObscuredPrefs.GetInt("My_Slected_Opponent_Stage");
					if (SelectedOpponentStage == YourStageInt){
						YourStageInt ++;
						ES2.Save(YourStageInt, "Challenge_Stage_Rumble.txt?tag=Stage");
						
						if (YourStageInt >= 7) {
							
							ES2.Delete ("MY_Challange_Rumble.txt?tag=Name");
							ES2.Save("Shack", "ALL_MY_FIGHTERS.txt?tag=Shack");
						}
					}
				} else {
					YourStageInt = 1;
					ES2.Save(YourStageInt, "Challenge_Stage_Rumble.txt?tag=Stage");
				}
			break;

			default:
			break;
		}
	}

}
