/*
 * Runs the post-fight ending as a chain of coroutines. StartEndScene shuts off input and AI,
 * records the winner, the loser and their knockout poses, then starts Ending1, or for a decision
 * win jumps through SkipEnding. Ending1 to Ending5 each play one shot: a slow-motion KO flash, a
 * logo transition with a victory pose, and three replay cameras that reenact the last punch. Each
 * of them starts the next shot only while SkipBool is false. SkipEnding sets that flag, places
 * both fighters at their end markers and jumps to Ending7, or to Ending6 after a decision. Ending7
 * checks challenge progress, plays announcer lines, counts endings toward a video ad and finally
 * shows the win board.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class Ending : MonoBehaviour {
	
	//Gameobjects
	public GameObject Player1GO;
	public GameObject Player2GO;
	public GameObject EndingFlashingUI;
	public GameObject AnnouncerGO;
	public GameObject UnityAdsGO;

	//Sounds
	public AudioClip KO_Sound;
	/// <summary>
	/// When true, Ending2 calls SkipEnding after the victory shot. This cuts out the three replays
	/// and the arena view.
	/// </summary>
	public bool EndingOnGroundBool = false;
	public AudioClip KO_Sound2;
	public GameObject AmbientSoundGO;
	public AudioClip LogoTransitionSound;
	/// <summary>
	/// Set only by SkipEnding. Each stage checks it after its wait, so a stage that is still
	/// sleeping when the skip happens does not start the next one.
	/// </summary>
	public bool SkipBool = false;
	
	public GameObject MainCamGO;
	public GameObject KO_Sound_Source;
	
	/// <summary>
	/// Read by StartEndScene, Ending1, SkipEnding and CheckGameMode to pick the winner. This class
	/// never assigns it.
	/// </summary>
	public bool Player1WinsBool;
	public GameObject WinnerPlayer;
	public GameObject LooserPlayer;
	/// <summary>
	/// Attack value of the finishing blow. StartEndScene stores it, and each replay shot feeds it
	/// back into the winner's Animator so the punch plays again.
	/// </summary>
	public int LastPunchInt;
	
	/// <summary>
	/// Captured when StartEndScene runs. Ending3 to Ending5 put both fighters back on these poses
	/// before each replay shot.
	/// </summary>
	public Vector3 KO_Pos_Winner;
	public Vector3 KO_Pos_Looser;
	public Vector3 KO_Angle_Winner;
	public Vector3 KO_Angle_Looser;
	
	public GameObject ReplayCamsGOS;
	public GameObject UI_BtnsGO;
	public GameObject[] ResetGOs;
	/// <summary>
	/// When true, StartEndScene bypasses the KO shots and goes through SkipEnding to Ending6.
	/// Ending6 then plays the theme at its start instead of after its wait.
	/// </summary>
	public bool WinnerByDecissionBool = false;
	
	float SaturationF;
	public GameObject PosLooser;
	public GameObject PosWinner;
	public GameObject EndingCam1GO;
	public GameObject LogoTransitionGO;
	public GameObject PosWinner1;
	public GameObject JoyStickGO;
	public GameObject ReplayCamGO1;
	public GameObject ReplayCamGO1_SubCam;
	public GameObject ReplayCamGO2_SubCam;
	public GameObject ReplayCamGO3_SubCam;
	public GameObject ReplayCamGO2;
	public GameObject ReplayCamGO3;
	public GameObject EndingCamArenaView;
	public GameObject WinnerPlaceEndGO;
	public GameObject LooserPlaceEndGO;
	public AudioClip EndingThemeSound;
	public GameObject Crowd3D;
	public GameObject Crowd2D;
	public GameObject WinnerSoundGO;
	public GameObject LastCamGO;
	public GameObject VeryLastCamAngle;
	public GameObject WinboardGO;
	public GameObject SkipGO;

	public bool KO_Bool = false;
	public bool TKO_Bool = false;
	public bool BigCelebrationBool = false;
	public bool WinnerBySubmission = false;
	/// <summary>
	/// Challenge stage loaded by CheckGameMode. It is incremented only in this field and is not
	/// saved back here.
	/// </summary>
	int YourStageInt;
	public GameObject[] BigCelebrationShow;
	public GameObject[] BigCelebrationHide;
	/// <summary>
	/// CheckGameMode uses index 0 for the LW challenge, 1 for MW, 2 for HW and 3 for Rumble.
	/// </summary>
	public Sprite[] ChallangeEnding_Sprite;
	public GameObject BigCelebrationPosition;
	
	
	
	
	/// <summary>
	/// Plays on this object's own AudioSource, so it does not cut off KO_Sound_Source.
	/// PlayKO_Sound2, PlayLogoTransitionSound and EndingThemeSoundF share that second source and
	/// replace each other's clip.
	/// </summary>
	public void PlayKO_Sound(){
		gameObject.GetComponent<AudioSource>().clip = KO_Sound;
		gameObject.GetComponent<AudioSource>().Play();	
		}
		
	public void PlayKO_Sound2(){
		KO_Sound_Source.GetComponent<AudioSource>().clip = KO_Sound2;
		KO_Sound_Source.GetComponent<AudioSource>().Play();	
		}
		
	/// <summary>
	/// Turning loop off lets the ambient track end instead of repeating before
	/// PlaySingleAudio.SucessSound is called on the same object.
	/// </summary>
	public void CrowdSound(){
		AmbientSoundGO.GetComponent<AudioSource>().loop = false;
		AmbientSoundGO.GetComponent<PlaySingleAudio>().SucessSound();
		}
		
	public void PlayLogoTransitionSound(){
		KO_Sound_Source.GetComponent<AudioSource>().clip = LogoTransitionSound;
		KO_Sound_Source.GetComponent<AudioSource>().Play();	
		}
	
	
	/// <summary>
	/// Entry point of the ending. LastPunchInt2 is the Animator Attack value of the finishing blow.
	/// </summary>
	public void StartEndScene(int LastPunchInt2){
		
		ResetAgain();
		
		Player1GO.GetComponent<Tackle>().GameOverBool = true;
		Player2GO.GetComponent<Tackle>().GameOverBool = true;
		Player1GO.GetComponent<Tackle>().enabled = false;
		Player2GO.GetComponent<Tackle>().enabled = false;
		
		// Null entries in ResetGOs are skipped, so empty slots in the array are allowed.
		for(int a=0;a<ResetGOs.Length;a++){
			if(ResetGOs[a]){
		       ResetGOs[a].SetActive (false);
		      }
		    }
		    
		     UI_BtnsGO.SetActive (false);
		     
		    Player2GO.GetComponent<AICombat>().Blockchance = 0f;
		    Player2GO.GetComponent<AICombat>().BlockingBool = false;
		    Player2GO.GetComponent<Animator>().SetBool ("BlockUp",false);
		    
		    Player1GO.GetComponent<InputScript>().DodgeChance = 0f;
		    Player2GO.GetComponent<InputScript>().DodgeChance = 0f;
					
			// StartCoroutine runs Ending1 up to its first yield at once, before WinnerPlayer and
			// LooserPlayer are set below. That first part uses only Player1GO, Player2GO and the
			// main camera, so it does not depend on them.
			if(WinnerByDecissionBool == false){
			StartCoroutine(Ending1());
			}
			
			LastPunchInt = LastPunchInt2;
			
			// Both branches record the same four pose values and differ only in which player
			// counts as winner. Ending3 to Ending5 restore these poses.
			if(Player1WinsBool == true){
				
				WinnerPlayer = Player1GO;
				LooserPlayer = Player2GO;
				
				KO_Pos_Winner = WinnerPlayer.transform.position;
				KO_Angle_Winner = WinnerPlayer.transform.eulerAngles;
				
				KO_Pos_Looser = LooserPlayer.transform.position;
				KO_Angle_Looser = LooserPlayer.transform.eulerAngles;
				
				
			}else{
				
				WinnerPlayer = Player2GO;
				LooserPlayer = Player1GO;
				
				KO_Pos_Winner = WinnerPlayer.transform.position;
				KO_Angle_Winner = WinnerPlayer.transform.eulerAngles;
				
				KO_Pos_Looser = LooserPlayer.transform.position;
				KO_Angle_Looser = LooserPlayer.transform.eulerAngles;
				
				}
				
				// For a decision win the KO shots are bypassed. SkipEnding sees the flag and
				// starts Ending6.
				if(WinnerByDecissionBool == true){
				SkipEnding();
				}
			
		}
	
	
	
	/// <summary>
	/// WaitForSeconds uses scaled time. At timeScale 0.5 the 0.5 s wait lasts 1 real second, the
	/// 0.20 s pulse 0.4 s and the 0.75 s wait 1.5 s. Only the final 1.25 s runs at normal speed.
	/// </summary>
	public IEnumerator Ending1(){
		Player1GO.GetComponent<Tackle>().GameOverBool = true;
		Player2GO.GetComponent<Tackle>().GameOverBool = true;
		
		MainCamGO.GetComponent<CameraScript>().RotateCamBool = true;
		
		PlayKO_Sound();
		
		MainCamGO.GetComponent<Animator>().enabled = true;
		MainCamGO.GetComponent<Animator>().Play ("Colorize");
		MainCamGO.GetComponent<ColorCorrectionCurves>().enabled = true;
		
		Time.timeScale = 0.50f;
		
		EndingFlashingUI.SetActive (true);
		EndingFlashingUI.GetComponent<Animator>().Play ("FlashingAnimation");
		yield return new WaitForSeconds (0.5f);
		
		MainCamGO.GetComponent<CameraScript>().RotateCamBool = false;
		
		Player1GO.GetComponent<Tackle>().GameOverBool = true;
		Player2GO.GetComponent<Tackle>().GameOverBool = true;
		
		// KO is held at 100 for 0.20 scaled seconds and then reset to 0 on the Animator of
		// whichever player won, acting as a short pulse.
		if(Player1WinsBool == true){
			
		Player1GO.GetComponent<Animator>().SetInteger ("KO",100);
		
		}else{
			
			Player2GO.GetComponent<Animator>().SetInteger ("KO",100);
			
			}
			
			yield return new WaitForSeconds (0.20f);
			
			if(Player1WinsBool == true){
			
		Player1GO.GetComponent<Animator>().SetInteger ("KO",0);
		
		}else{
			
			Player2GO.GetComponent<Animator>().SetInteger ("KO",0);
			
			}
			
			yield return new WaitForSeconds (0.75f);
			
			// Normal speed and the plain colour grade return before Ending2 can start.
			Time.timeScale = 1f;
			
			MainCamGO.GetComponent<ColorCorrectionCurves>().enabled = false;
			
			yield return new WaitForSeconds (1.25f);
			
			if(SkipBool == false){
			StartCoroutine(Ending2());
			}
		
	}
	
	void ResetBothPlayers(){
		
		Player1GO.GetComponent<Animator>().SetInteger ("KO",0);
		Player2GO.GetComponent<Animator>().SetInteger ("KO",0);
		}
		
	
	/// <summary>
	/// Shuts off every input path: this object's Controller and TouchScript, the on-screen
	/// joystick, StartScript's input script, both look-at components, and player 2's AI movement
	/// and combat. Both StartEndScene and Ending2 call it.
	/// </summary>
	void ResetAgain(){
		
		gameObject.GetComponent<Controller>().enabled = false;
		gameObject.GetComponent<TouchScript>().enabled = false;
		JoyStickGO.SetActive (false);
		GetComponent<StartScript>().DisableInputScript();
		
		Player1GO.gameObject.GetComponent<LookAtScript>().enabled = false;
		Player2GO.gameObject.GetComponent<LookAtScript>().enabled = false;
		
		Player2GO.gameObject.GetComponent<AIMovement>().enabled = false;
		Player2GO.gameObject.GetComponent<AICombat>().enabled = false;
		
		
		}
	
	
	
	/// <summary>
	/// The main camera is swapped for EndingCam1GO and the Animators are rebound. The loser then
	/// sits dazed at PosLooser while the winner plays EndingVictory at PosWinner. After 7.7 seconds
	/// in total the sequence either skips ahead or moves on to the replays.
	/// </summary>
	public IEnumerator Ending2(){
		
		Player2GO.GetComponent<Tackle>().EndGround();
		
		ResetAgain();
		
		//Crowd sound
		CrowdSound();
		
		//Logo Transition
		LogoTransitionGO.SetActive (true);
		LogoTransitionGO.GetComponent<Animator>().Play ("BoxingLogoAnim");
		
		MainCamGO.SetActive (false);
		
		EndingCam1GO.SetActive (true);
		
		ResetCompleteController();
		
		WinnerPlayer.GetComponent<Animator>().SetInteger ("KO",0);
		LooserPlayer.GetComponent<Animator>().SetInteger ("KO",0);
		LooserPlayer.GetComponent<Animator>().Play ("SittingDazedKO");
		
		int rndendingInt = Random.Range (0,0);
		
		if(rndendingInt == 0){
		WinnerPlayer.transform.position = PosWinner.transform.position;
		WinnerPlayer.transform.eulerAngles = PosWinner.transform.eulerAngles;
		WinnerPlayer.GetComponent<Animator>().Play ("EndingVictory");
		}else{
			
		EndingCam1GO.GetComponent<Animator>().Play ("EndingAnimation 2");
		WinnerPlayer.GetComponent<Animator>().Play ("CageFlip");
		WinnerPlayer.transform.position = PosWinner1.transform.position;
		WinnerPlayer.transform.eulerAngles = PosWinner1.transform.eulerAngles;
			
			}
		
		LooserPlayer.transform.position = PosLooser.transform.position;
		LooserPlayer.transform.eulerAngles = PosLooser.transform.eulerAngles;
		
		yield return new WaitForSeconds (5.7f);
		
		yield return new WaitForSeconds (2f);
		
		// SkipEnding sets SkipBool, so the check below then keeps Ending3 from starting.
		if(EndingOnGroundBool == true){
			SkipEnding();
			}
		
		if(SkipBool == false){
		StartCoroutine(Ending3());
		}
		
	}
	
	
	/// <summary>
	/// timeScale 0.65 stays in force through Ending4 and Ending5 until Ending6 restores 1. Each 2.5
	/// s wait in these three stages therefore lasts about 3.85 real seconds.
	/// </summary>
	public IEnumerator Ending3(){
		
		SkipGO.SetActive (true);
		
		Time.timeScale = 0.65f;
		
		EndingFlashingUI.GetComponent<Animator>().Rebind();
		EndingFlashingUI.GetComponent<Animator>().Play ("FlashingAnimation");
		
		// Rebinding returns both Animators to their default state, so the finishing punch set
		// below can play from its start.
		ResetCompleteController();
		
		EndingCam1GO.SetActive (false);
		
		ReplayCamGO1.GetComponent<Animator>().enabled = true;
		ReplayCamGO1.GetComponent<Animator>().Play ("Colorize");
		ReplayCamGO1_SubCam.GetComponent<Animator>().Play ("Colorize");
		
		ReplayCamGO1.GetComponent<ColorCorrectionCurves>().enabled = true;
		ReplayCamGO1_SubCam.GetComponent<ColorCorrectionCurves>().enabled = true;
		
		ReplayCamGO1.GetComponent<ReplayCams>().enabled = true;
		
		ReplayCamGO1.GetComponent<ReplayCams>().Player1 = LooserPlayer;
		ReplayCamGO1.GetComponent<ReplayCams>().Player2 = LooserPlayer;
		ReplayCamGO1.GetComponent<ReplayCams>().Player1Head = LooserPlayer;
		ReplayCamGO1.GetComponent<ReplayCams>().Player2Head = LooserPlayer;
		
		ReplayCamGO1.SetActive (true);
		ReplayCamGO1.GetComponent<Animator>().Rebind();
		ReplayCamGO1.GetComponent<Animator>().enabled = true;
		
		ReplayCamGO1.GetComponent<Animator>().Play ("Colorize");
		
		ReplayCamGO1.GetComponent<ColorCorrectionCurves>().enabled = true;
		
		LooserPlayer.transform.position = KO_Pos_Looser;
		LooserPlayer.transform.eulerAngles = KO_Angle_Looser;
		
		WinnerPlayer.transform.position = KO_Pos_Winner;
		WinnerPlayer.transform.eulerAngles = KO_Angle_Winner;
		
		// With t = 0 the lerp returns KO_Pos_Looser, so the replay rig sits on the loser's KO
		// spot, facing the way the winner faces.
		ReplayCamsGOS.transform.position = Vector3.Lerp (KO_Pos_Looser,KO_Pos_Winner,0f);
		ReplayCamsGOS.transform.eulerAngles = WinnerPlayer.transform.eulerAngles;
		
	
	// Feeding LastPunchInt back into Attack makes the winner throw the finishing blow again from
	// the restored KO pose.
	WinnerPlayer.GetComponent<Animator>().SetInteger ("Attack",LastPunchInt);
	
		yield return new WaitForSeconds (2.5f);
		
		if(SkipBool == false){
		StartCoroutine(Ending4());
		}
		
	}
	
	/// <summary>
	/// Same rebind, pose restore and punch as Ending3, but ReplayCamGO2 is given the winner and the
	/// loser as its two players.
	/// </summary>
	public IEnumerator Ending4(){
		
		ResetCompleteController();
		
		ReplayCamGO1.SetActive (false);
		
		ReplayCamGO2.GetComponent<ReplayCams>().enabled = true;
		
		ReplayCamGO2.GetComponent<ReplayCams>().Player1 = WinnerPlayer;
		ReplayCamGO2.GetComponent<ReplayCams>().Player2 = LooserPlayer;
		ReplayCamGO2.GetComponent<ReplayCams>().Player1Head = WinnerPlayer;
		ReplayCamGO2.GetComponent<ReplayCams>().Player2Head = LooserPlayer;
		
		ReplayCamGO2.SetActive (true);
		ReplayCamGO2.GetComponent<Animator>().Rebind();
		ReplayCamGO2.GetComponent<Animator>().enabled = true;
		
		ReplayCamGO2.GetComponent<Animator>().Play ("Colorize");
		
		ReplayCamGO2.GetComponent<ColorCorrectionCurves>().enabled = true;
		
		ReplayCamGO2_SubCam.GetComponent<Animator>().Play ("Colorize");
		
		ReplayCamGO2_SubCam.GetComponent<ColorCorrectionCurves>().enabled = true;
		
		EndingFlashingUI.GetComponent<Animator>().Rebind();
		EndingFlashingUI.GetComponent<Animator>().Play ("FlashingAnimation");
		
		LooserPlayer.transform.position = KO_Pos_Looser;
		LooserPlayer.transform.eulerAngles = KO_Angle_Looser;
		
		WinnerPlayer.transform.position = KO_Pos_Winner;
		WinnerPlayer.transform.eulerAngles = KO_Angle_Winner;
		
		WinnerPlayer.GetComponent<Animator>().SetInteger ("Attack",LastPunchInt);
	
		yield return new WaitForSeconds (2.5f);
		
		if(SkipBool == false){
		StartCoroutine(Ending5());
		}
		
	}
	
	/// <summary>
	/// Third replay angle. It hides ReplayCamGO3 itself after its wait, even if a skip happened in
	/// the meantime.
	/// </summary>
	public IEnumerator Ending5(){
		
		EndingFlashingUI.GetComponent<Animator>().Rebind();
		EndingFlashingUI.GetComponent<Animator>().Play ("FlashingAnimation");
		
		ResetCompleteController();
		
		ReplayCamGO2.SetActive (false);
		
		ReplayCamGO3_SubCam.GetComponent<Animator>().Play ("Colorize");
		ReplayCamGO3_SubCam.GetComponent<ColorCorrectionCurves>().enabled = true;
		
		ReplayCamGO3.GetComponent<Animator>().Rebind();
		ReplayCamGO3.GetComponent<Animator>().enabled = true;
		
		ReplayCamGO3.GetComponent<Animator>().Play ("Colorize");
		
		ReplayCamGO3.GetComponent<ColorCorrectionCurves>().enabled = true;
		
		ReplayCamGO3.GetComponent<ReplayCams>().enabled = true;
		
		ReplayCamGO3.GetComponent<ReplayCams>().Player1 = WinnerPlayer;
		ReplayCamGO3.GetComponent<ReplayCams>().Player2 = LooserPlayer;
		ReplayCamGO3.GetComponent<ReplayCams>().Player1Head = WinnerPlayer;
		ReplayCamGO3.GetComponent<ReplayCams>().Player2Head = LooserPlayer;
		
		ReplayCamGO3.SetActive (true);
		
		LooserPlayer.transform.position = KO_Pos_Looser;
		LooserPlayer.transform.eulerAngles = KO_Angle_Looser;
		
		WinnerPlayer.transform.position = KO_Pos_Winner;
		WinnerPlayer.transform.eulerAngles = KO_Angle_Winner;
		
		WinnerPlayer.GetComponent<Animator>().SetInteger ("Attack",LastPunchInt);
	
		yield return new WaitForSeconds (2.5f);
		
		ReplayCamGO3.SetActive (false);
		
		if(SkipBool == false){
		StartCoroutine(Ending6());
		}
		
		
	}
	
	/// <summary>
	/// Every stage calls this before moving the fighters and forcing new clips. Rebind resets both
	/// Animators' states and parameters.
	/// </summary>
	public void ResetCompleteController(){
		
		Player1GO.GetComponent<Animator>().Rebind();
		Player2GO.GetComponent<Animator>().Rebind();
		
		}
		
	public void EndingThemeSoundF(){
		KO_Sound_Source.GetComponent<AudioSource>().clip = EndingThemeSound;
		KO_Sound_Source.GetComponent<AudioSource>().Play();	
		}
		
	/// <summary>
	/// Restores normal speed, shows the 3D crowd and sets the ring material's shininess. It then
	/// places both fighters at the end markers in warm-up loops for 5 seconds. After a KO the
	/// ending theme starts only after that wait.
	/// </summary>
	public IEnumerator Ending6(){
		
		GetComponent<StartScript>().Ring_Mesh.materials[0].SetFloat ("_Shininess",0.164f);
		
		if(WinnerByDecissionBool == true){
		EndingThemeSoundF();
		}
		
		Time.timeScale = 1f;
		
		EndingCamArenaView.SetActive (true);
		
		Crowd3D.SetActive (true);
		Crowd2D.SetActive (false);
		
		ResetCompleteController();
		
		LooserPlayer.GetComponent<Animator>().SetInteger ("KO",0);
		WinnerPlayer.GetComponent<Animator>().SetInteger ("KO",0);
		
		LooserPlayer.transform.position = LooserPlaceEndGO.transform.position;
		LooserPlayer.transform.eulerAngles = LooserPlaceEndGO.transform.eulerAngles;
		
		WinnerPlayer.transform.position = WinnerPlaceEndGO.transform.position;
		WinnerPlayer.transform.eulerAngles = WinnerPlaceEndGO.transform.eulerAngles;
		
		LooserPlayer.GetComponent<Animator>().Play ("WarmingUpP2");
		WinnerPlayer.GetComponent<Animator>().Play ("WarmingUpP1");
		
		yield return new WaitForSeconds (5f);
		
		if(WinnerByDecissionBool == false){
		EndingThemeSoundF();
		}else{
		StartCoroutine(Ending7());//VeryLast
			}
			
			if(SkipBool == false){
		StartCoroutine(Ending7());
		}
		
	}
	
	/// <summary>
	/// Jumps to the final placement from any stage. It disables every ending camera except
	/// LastCamGO and rebinds the Animators. It then derives winner and loser again from
	/// Player1WinsBool rather than relying on earlier stages, and places both at the end markers.
	/// </summary>
	public void SkipEnding(){
		
		SkipBool = true;
		
		EndingCam1GO.SetActive (false);
		MainCamGO.SetActive (false);
		ReplayCamGO1.SetActive (false);
		ReplayCamGO2.SetActive (false);
		ReplayCamGO3.SetActive (false);
		EndingCamArenaView.SetActive (false);
		LastCamGO.SetActive (true);
		
		ResetCompleteController();
		
		if(Player1WinsBool == true){
				
				WinnerPlayer = Player1GO;
				LooserPlayer = Player2GO;
				 
				}else{
					WinnerPlayer = Player2GO;
				    LooserPlayer = Player1GO;
					}
		
		LooserPlayer.GetComponent<Animator>().SetInteger ("KO",0);
		WinnerPlayer.GetComponent<Animator>().SetInteger ("KO",0);
		
		LooserPlayer.transform.position = LooserPlaceEndGO.transform.position;
		LooserPlayer.transform.eulerAngles = LooserPlaceEndGO.transform.eulerAngles;
		
		WinnerPlayer.transform.position = WinnerPlaceEndGO.transform.position;
		WinnerPlayer.transform.eulerAngles = WinnerPlaceEndGO.transform.eulerAngles;
		
		// A KO goes straight to the final shot, while a decision still passes through the arena
		// view in Ending6.
		if(WinnerByDecissionBool == false){
		StartCoroutine(Ending7());
		}else{
		StartCoroutine(Ending6());
		}
		
	}
	
	public IEnumerator Ending7(){ //VeryLast
		
		Crowd3D.SetActive (true);
		Crowd2D.SetActive (false);
		
		// Shininess goes back to a lower value than the 0.164 set by Ending6.
		GetComponent<StartScript>().Ring_Mesh.materials[0].SetFloat ("_Shininess",0.03900001f);
		
		EndingCamArenaView.SetActive (false);
		LastCamGO.SetActive (true);
		
		
		// CheckGameMode runs before the celebration animation is chosen. It may switch LastCamGO
		// to the big celebration animation and move Player 1.
		CheckGameMode();
		
		// Each result flag is checked on its own, so every flag that is set plays its announcer
		// line.
		if(TKO_Bool == true){
			AnnouncerGO.GetComponent<Announcer>().TKOSound ();
			}
			
		if(KO_Bool == true){
			AnnouncerGO.GetComponent<Announcer>().KO_Sound ();
			}
	   if(WinnerByDecissionBool == true){
			AnnouncerGO.GetComponent<Announcer>().Winner_By_DecissionF ();
			}
       if(WinnerBySubmission == true){ 
			AnnouncerGO.GetComponent<Announcer>().Winner_By_SubmissionF ();
			}
			
			SkipGO.SetActive (false);
			
			Time.timeScale = 1f;
		
		LooserPlayer.GetComponent<Animator>().Play ("FinalIdleEnding_Looser");
		WinnerPlayer.GetComponent<Animator>().Play ("FinalIdleEnding_Winner");
		
		if(BigCelebrationBool == true){
			
			// Random.Range with ints excludes the upper bound, giving 99 to 103. 99 becomes 100,
			// so EndingInt is 100 with chance 2/5 and 101, 102 or 103 with 1/5 each.
			int RandomAnimation = Random.Range (99,104);
			
			if(RandomAnimation <= 99){
				RandomAnimation = 100;
				}
				
				if(RandomAnimation >= 103){
				RandomAnimation = 103;
				}
			
		WinnerPlayer.GetComponent<Animator>().SetInteger ("EndingInt",RandomAnimation);
		}else{
			
			// Here 99, 100 and 101 all become 102, so EndingInt is 102 with chance 4/5 and 103
			// with 1/5.
			int RandomAnimation = Random.Range (99,104);
			
			if(RandomAnimation <= 101){
				RandomAnimation = 102;
				}
				
				if(RandomAnimation >= 103){
				RandomAnimation = 103;
				}
			
		WinnerPlayer.GetComponent<Animator>().SetInteger ("EndingInt",RandomAnimation);
			}
			
		 // 201 is the loser's ending value in both cases.
		 LooserPlayer.GetComponent<Animator>().SetInteger ("EndingInt",201);
		 
		yield return new WaitForSeconds (2f);
		
		// Counts finished endings across sessions. Starting from 0, the stored values go 1, 2,
		// then 3. At 3 the video ad is shown and 0 is stored, so an ad follows every third ending.
		int getCurrentVideoShow_Counter = ObscuredPrefs.GetInt("Shown_Ads");
		
		getCurrentVideoShow_Counter++;
		
		if (getCurrentVideoShow_Counter > 2) {
			if (getCurrentVideoShow_Counter != 0) {
				
		UnityAdsGO.GetComponent<AdManager>().ShowVideoOnTheEnd();
		getCurrentVideoShow_Counter = 0;
			}
		}
		ObscuredPrefs.SetInt("Shown_Ads", getCurrentVideoShow_Counter);
		
		// After 4 more seconds the final camera angle and the win board take over, and no further
		// stage is started.
		yield return new WaitForSeconds (4f);
		
		LastCamGO.SetActive (false);
		
		VeryLastCamAngle.GetComponent<Animator>().enabled = true;
		VeryLastCamAngle.SetActive (true);
		
		WinboardGO.SetActive (true);
		
		}
		
		/// <summary>
		/// Shows every object in BigCelebrationShow and hides every object in BigCelebrationHide.
		/// </summary>
		void StartBigCelebration(){
			
			for(int a=0;a<BigCelebrationShow.Length;a++){
				 BigCelebrationShow[a].SetActive (true);
				}
				
				for(int b=0;b<BigCelebrationHide.Length;b++){
				 BigCelebrationHide[b].SetActive (false);
				}
			
		}
		
		/// <summary>
		/// Acts only on a Player 1 win. It reads the current mode name through ES2, and QuickFight
		/// returns at once. Each of the four challenge modes loads its saved stage. If the selected
		/// opponent's stage equals the saved stage, the next stage is computed, and a value of 7 or
		/// more plays the big celebration.
		/// </summary>
		void CheckGameMode(){
			
			if(Player1WinsBool == true){

            string GameModeFileNameAdress  = ES2.Load<string>("Current_GameMode.txt?tag=Name");
            Debug.Log (GameModeFileNameAdress);
            if(GameModeFileNameAdress == "QuickFight"){
					return;
					}
					
					if(GameModeFileNameAdress == "LW_Challenge"){
						
				if(Player1WinsBool == true){
					
					// Example: saved stage 6 with selected opponent stage 6 gives YourStageInt 7,
					// which starts the celebration. Selected stage 5 against saved stage 6 changes
					// nothing.
					if(ES2.Exists("Challenge_Stage_LW.txt?tag=Stage")){
						
						YourStageInt = ES2.Load<int>("Challenge_Stage_LW.txt?tag=Stage");
					
					if(ObscuredPrefs.GetInt("My_Slected_Opponent_Stage") == YourStageInt){
						
						YourStageInt++;
												
						  if(YourStageInt >= 7){
							  
							  LastCamGO.GetComponent<Animator>().Play ("BigCelebrationCam");
							  
							  StartBigCelebration();
							  
							  // The once flag is read before it is set. The challenge-ending
							  // sprite is therefore assigned only the first time this class
							  // reaches the celebration, and later runs keep whatever sprite
							  // BigCelebrationShow[0] already has.
							  if(ObscuredPrefs.GetInt("Challange_LW_Once") == 0){
								  BigCelebrationShow[0].GetComponent<Image>().sprite = ChallangeEnding_Sprite[0];
								  }
							  
							  ObscuredPrefs.SetInt("Challange_LW_Once",1);
							  
							  // Player 1 is moved to BigCelebrationPosition whether or not Player
							  // 1 is WinnerPlayer's only reference; Ending7 then plays its final
							  // clips there.
							  Player1GO.transform.position = BigCelebrationPosition.transform.position;
								Player1GO.transform.eulerAngles = BigCelebrationPosition.transform.eulerAngles;
							  
							  }
														
							}
					
					}
							
					}
						
						}
						
						
					// Same rule as LW, with the MW stage file, the MW once flag and sprite index
					// 1.
					if(GameModeFileNameAdress == "MW_Challenge"){
						
				if(Player1WinsBool == true){
					
					if(ES2.Exists("Challenge_Stage_MW.txt?tag=Stage")){
						
						YourStageInt = ES2.Load<int>("Challenge_Stage_MW.txt?tag=Stage");
					
					if(ObscuredPrefs.GetInt("My_Slected_Opponent_Stage") == YourStageInt){
						
						YourStageInt++;
												
						  if(YourStageInt >= 7){
							  
							  LastCamGO.GetComponent<Animator>().Play ("BigCelebrationCam");
							  
							  StartBigCelebration();
							  
							  if(ObscuredPrefs.GetInt("Challange_MW_Once") == 0){
								  BigCelebrationShow[0].GetComponent<Image>().sprite = ChallangeEnding_Sprite[1];
								  }
							  
							  ObscuredPrefs.SetInt("Challange_MW_Once",1);
							  
							  Player1GO.transform.position = BigCelebrationPosition.transform.position;
								Player1GO.transform.eulerAngles = BigCelebrationPosition.transform.eulerAngles;
							  
							  }
														
							}
							
						}
							
					}
						
						}
					
					
					// Same rule as LW, with the HW stage file, the HW once flag and sprite index
					// 2.
					if(GameModeFileNameAdress == "HW_Challenge"){
						
				if(Player1WinsBool == true){
					
					if(ES2.Exists("Challenge_Stage_HW.txt?tag=Stage")){
						
						YourStageInt = ES2.Load<int>("Challenge_Stage_HW.txt?tag=Stage");
					
					if(ObscuredPrefs.GetInt("My_Slected_Opponent_Stage") == YourStageInt){
						
						YourStageInt++;
												
						  if(YourStageInt >= 7){
							  
							  LastCamGO.GetComponent<Animator>().Play ("BigCelebrationCam");
							  
							  StartBigCelebration();
							  
							  if(ObscuredPrefs.GetInt("Challange_HW_Once") == 0){
								  BigCelebrationShow[0].GetComponent<Image>().sprite = ChallangeEnding_Sprite[2];
								  }
							  
							  ObscuredPrefs.SetInt("Challange_HW_Once",1);
							  
							  Player1GO.transform.position = BigCelebrationPosition.transform.position;
								Player1GO.transform.eulerAngles = BigCelebrationPosition.transform.eulerAngles;
							  
							  }
														
							}
					
					}
							
					}
						
						}
						
						
						// Same rule as LW, with the Rumble stage file, the Rumble once flag and
						// sprite index 3.
						if(GameModeFileNameAdress == "Rumble_Challenge"){
						
				if(Player1WinsBool == true){
					
					if(ES2.Exists("Challenge_Stage_Rumble.txt?tag=Stage")){
						
						YourStageInt = ES2.Load<int>("Challenge_Stage_Rumble.txt?tag=Stage");
					
					if(ObscuredPrefs.GetInt("My_Slected_Opponent_Stage") == YourStageInt){
						
						YourStageInt++;
												
						  if(YourStageInt >= 7){
							  
							  LastCamGO.GetComponent<Animator>().Play ("BigCelebrationCam");
							  
							  StartBigCelebration();
							  
							  if(ObscuredPrefs.GetInt("Challange_Rumble_Once") == 0){
								  BigCelebrationShow[0].GetComponent<Image>().sprite = ChallangeEnding_Sprite[3];
								  }
							  
							  ObscuredPrefs.SetInt("Challange_Rumble_Once",1);
							  
							  Player1GO.transform.position = BigCelebrationPosition.transform.position;
								Player1GO.transform.eulerAngles = BigCelebrationPosition.transform.eulerAngles;
						
						}
									
						}
						
					}
						
					}
						
						}
			
			}
			
		}
		
		
	}
