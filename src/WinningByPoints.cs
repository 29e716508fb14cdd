/*
 * Ends a fight by decision. WinPoints stops all play and AI, copies both points totals to the
 * WinBoard, rings the bell and starts DelayLogo. After 2.5 seconds and then 0.5 more, DelayLogo
 * plays the logo and win sounds, tells Ending who won and starts the end scene.
 */
using UnityEngine;
using System.Collections;

public class WinningByPoints : MonoBehaviour {

	public Vector3 Player1Pos;
	public Vector3 Player2Pos;

	public GameObject Player1;
	public GameObject Player2;
	public GameObject MainCamera;

	bool Playerbool;

	public GameObject SoundsGO;
	public GameObject MiniGameGO;

	public GameObject BigBorderGO;
	public GameObject ComboBarGO;
	public GameObject GameLogicGO;
	public int Player1Points;
	public int Player2Points;

	public GameObject WinBoardGO;
	public GameObject JoyStickGO;

	public void WinPoints () {

		MiniGameGO.SetActive (false);

		Player1.GetComponent<InputScript> ().ResetInputScript ();
		Player2.GetComponent<InputScript> ().ResetInputScript ();

		// WinBoard's Start compares these totals, so they only take effect if they are written
		// before that Start runs.
		WinBoardGO.GetComponent<WinBoard> ().Player1_WinningByPoints = Player1Points;
		WinBoardGO.GetComponent<WinBoard> ().Player2_WinningByPoints = Player2Points;

		JoyStickGO.SetActive (false);

		gameObject.GetComponent<Controller>().enabled = false;
		gameObject.GetComponent<RoundTimer>().enabled = false;
		gameObject.GetComponent<StartScript>().enabled = false;

		Player1.GetComponent<Animator>().SetBool ("StopFightBool", true);
		Player2.GetComponent<Animator>().SetBool ("StopFightBool", true);

		gameObject.GetComponent<TouchScript>().enabled = false;
		Player1.GetComponent<InputScript>().enabled = false;
		Player2.GetComponent<InputScript>().enabled = false;
		Player2.GetComponent<AICombat>().enabled = false;
		Player2.GetComponent<AIMovement>().enabled = false;

		StartCoroutine (DelayLogo ());
		SoundsGO.GetComponent<Sounds> ().BoxingBell ();
		
	}

	IEnumerator DelayLogo() {
		
		yield return new WaitForSeconds (2.5f);
		SoundsGO.GetComponent<Sounds> ().BoxLogoSoundPlay ();
		yield return new WaitForSeconds (0.50f);
		gameObject.GetComponent<StartScript> ().DisableAnimations ();
		SoundsGO.GetComponent<Sounds> ().WinSoundFunc ();

		// A points tie goes to Player 1, matching the >= test in WinBoard.
		if (Player1Points >= Player2Points) {
			GetComponent<Ending> ().Player1WinsBool = true;
		} else {
			GetComponent<Ending> ().Player1WinsBool = false;
		}

		// Flags the board to judge on points rather than health before the end scene starts.
		WinBoardGO.GetComponent<WinBoard> ().WinningByPointsBool = true;
		GetComponent<Ending>().WinnerByDecissionBool = true;
		GetComponent<Ending>().StartEndScene (0);
		
	}


}
