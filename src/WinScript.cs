/*
 * Ends a fight on a knockout and drives the closing camera sequence. Win freezes play by disabling
 * input and the fight controllers, passes the knockout side to ReplayScript and hides the fight
 * UI. ActivaceWinAgain restores that UI but keeps both fighters and the AI disabled. Once
 * StartWinBoardBool is set elsewhere, Update waits 2.5 seconds and swaps the old camera for
 * WinCamera1, and a coroutine switches to WinCamera2 another 2.5 seconds later.
 */
using UnityEngine;
using System.Collections;

public class WinScript : MonoBehaviour {

	public GameObject HidePlayerBorder;
	public GameObject Player1;
	public GameObject Player2;

	public GameObject OldCarema;
	public GameObject WinCamera1;
	public GameObject WinCamera2;
	public GameObject WinCamera1LightGO;
	public GameObject WinCameraGym;

	public GameObject SoundGO;

	//Disable UI
	public GameObject BigBorderGO;
	public GameObject ButtonsGO;
	public GameObject ButtonsGO1;
	public GameObject ButtonsGO2;
	public GameObject ButtonsGO3;
	public GameObject KOBarBorder1;
	public GameObject KOBarBorder2;
	public GameObject SuperPunchBorder;


	public bool StartWinBoardBool;
	float timer;

	public bool Player1KOs;

	bool CallCommercialOnceBool;

	public void Win (bool Player1KO) {

		// Input is disabled through StartScript before StartScript itself is turned off.
		gameObject.GetComponent<StartScript> ().DisableInputScript();
		gameObject.GetComponent<Controller>().enabled = false;
		gameObject.GetComponent<RoundTimer>().enabled = false;
		gameObject.GetComponent<StartScript>().enabled = false;
		Player1KOs = Player1KO;
		// The stored flag tells ReplayScript which side was knocked out when it starts its first
		// camera.
		GetComponent<ReplayScript> ().FirsCamStart (Player1KOs);

		BigBorderGO.SetActive (false);
		ButtonsGO.SetActive (false);
		ButtonsGO1.SetActive (false);
		ButtonsGO2.SetActive (false);
		ButtonsGO3.SetActive (false);
		KOBarBorder1.SetActive (false);
		KOBarBorder2.SetActive (false);
		SuperPunchBorder.SetActive (false);
	}

	public void ActivaceWinAgain () {
		
		gameObject.GetComponent<StartScript>().enabled = true;
		
		BigBorderGO.SetActive (true);
		ButtonsGO.SetActive (true);
		ButtonsGO1.SetActive (true);
		ButtonsGO2.SetActive (true);
		ButtonsGO3.SetActive (true);
		KOBarBorder1.SetActive (true);
		KOBarBorder2.SetActive (true);
		SuperPunchBorder.SetActive (true);

		Player2.GetComponent<AIMovement>().enabled = false;
		Player2.GetComponent<AICombat>().enabled = false;
		Player2.GetComponent<InputScript>().enabled = false;
		Player1.GetComponent<InputScript>().enabled = false;

	}

	public void WinAnimation (bool DoItOnce) {



	}

	IEnumerator StartWinCam2(float waitTime){
		yield return new WaitForSeconds (waitTime);
		WinCamera2.SetActive (true);
		WinCamera1.SetActive (false);
	}

	void Update () {

		// The timer only accumulates while the flag is set; clearing the flag and zeroing the
		// timer makes the camera switch happen once each time the flag is raised.
		if (StartWinBoardBool) {
			timer += Time.deltaTime;

			if (timer > 2.5f) {
				Debug.Log ("LastCAM!!!!");
				OldCarema.SetActive (false);
				WinCamera1.SetActive (true);
				StartCoroutine(StartWinCam2(2.5f));
				timer = 0;
				HidePlayerBorder.SetActive (false);
				StartWinBoardBool = false;
			}
		}
	}
	
	
}
