/*
 * Runs the ground phase of a two-fighter match, from the takedown through ground punches and
 * submissions and back to standing. ActivateGroundLogic freezes both fighters in a kinematic
 * ground pose, assigns who is on top from AiBool, and swaps the normal controls for the ground
 * bar. Punch and special-move methods drive the "GroundInt" animator parameter, and
 * Player1GroundAttack turns that into HealthScript damage through the SpecialGroundPunches flag.
 * Submission methods restart both animators, set paired "SubmissionInt" values, move player 1 and
 * start CornerMiniGame after a delay. DeactivateGround, GetOutOfGround_FromTop and
 * EndGroundDelay/EndGround undo the ground state; the delayed steps skip their work when
 * StartScript.BetweenTheRoundBool is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Tackle : MonoBehaviour {

	public GameObject JoyStickGO;
	public Transform EndGroundPosIdleGround;
	/// <summary>
	/// True when player 1 is the one lying underneath. ActivateGroundLogic writes it on this
	/// component and on player 2's Tackle so both agree. RegularAttacks uses it to choose attacker
	/// or defender punches, DelayCamGround uses it for the camera side, and DeactivateGround uses
	/// it to choose the get-up pair.
	/// </summary>
	public bool Player1_LAY_On_Ground_Bool=false;
	public GameObject Passiv_Ground_Bar;
	public GameObject Activ_Ground_Bar;
	public GameObject GroundBarGO;
	public GameObject AllButtonsGO;

	/// <summary>
	/// Selects the role layout. When true, ActivateGroundLogic puts player 1 underneath,
	/// TakeDownDamage hits player 1, the submission methods cross the two Speed values, and the
	/// mini-game starts its player 2 variant.
	/// </summary>
	public bool AiBool;
	public GameObject CornerMiniGame;

	public Animator Player1AnimC;
	public Animator Player2AnimC;

	float GroundAnimationSpeedF_Player1;
	float GroundAnimationSpeedF_Player2;

	public AudioClip PunchSound;
	public AudioClip PassivHitSound;

	public AudioSource Player1AudioSource;
	public AudioSource Player2AudioSource;
	public AudioClip GroundSound;
	public AudioClip GrapSound;

	public GameObject Player1GO;
	public GameObject Player2GO;

	/// <summary>
	/// Written back into each animator's "IdleFloat" after Rebind in the submission methods,
	/// because Rebind restarts the animators and the idle variant must be set again.
	/// </summary>
	public float Player1_IdleFloat;
	public float Player2_IdleFloat;

	/// <summary>
	/// Lock set while an elbow or hammer special plays; while it is true, RegularAttacks ignores
	/// top-side punch requests. It is cleared by EndOFGroundSpecial, ContinueGround and
	/// DeactivateGround.
	/// </summary>
	public bool RegularAttacksBool;
	/// <summary>
	/// Counts every RegularAttacks request, from above or below. It is only incremented in this
	/// class.
	/// </summary>
	public int PunchCounter;
	/// <summary>
	/// Makes the next Player1GroundAttack deal the heavy special damage instead of the regular
	/// amount; that call then sets it back to false.
	/// </summary>
	bool SpecialGroundPunches;

	public GameObject SuperBunchBtn1;
	public GameObject SuperBunchBtn2;
	public GameObject SuperBunchBtn3;
	public GameObject SuperPassivBtn1;
	public GameObject SuperPassivBtn2;
	public GameObject SuperPassivBtn3;

	public GameObject GroundPosPlayer1;
	public GameObject GroundArmbarPos;
	/// <summary>
	/// Written into the animators' "Speed" parameter. With AiBool set, the submission methods give
	/// this value to player 2 and Player2SpeedF to player 1.
	/// </summary>
	public float Player1SpeedF;
	public float Player2SpeedF;

	public GameObject KneeBar_Start_Pos;
	public GameObject Sub2_Ground_Pos;

	/// <summary>
	/// Seconds DeactivateGround waits before it turns LookAtScript back on. It is 200 whenever
	/// either fighter's life is at or below zero, so facing stays off for that long.
	/// </summary>
	float RotationDelayF;

	public GameObject GuitineStartPos;

	public GameObject MainCameraGO;
	public Transform TackleFinalPos;

	public TouchScript touchscript;
	public bool TutorialBool;
	public GameObject TutorialGO;

	public float TimeWindow;
	public Controller ControllerScript;

	/// <summary>
	/// Scales ground damage in Player1GroundAttack. With DamageValue 1, a regular hit writes -80
	/// and a special writes -320; with 1.5, they are -100 and -380.
	/// </summary>
	public float DamageValue;

	public CameraScript CamScript;

	public GameObject RageGO;

	float DelayTimeF;

	public GameObject TimeFreezeGO;
	/// <summary>
	/// One-shot flag. When true, the next DeactivateGround or EndGround leaves AllButtonsGO hidden,
	/// then clears the flag.
	/// </summary>
	public bool GameOverBool;
	/// <summary>
	/// When false, EndGround re-enables the AI's combat and movement scripts. EndGround always sets
	/// it back to false, so a true value affects only one EndGround call.
	/// </summary>
	public bool NotBetweenRoundBool;
	public bool CorretDistanceBool;

	float Timer;
	public bool GroundEventBool;

	float GroundEventTimer;

	public void SendHealthScriptPassiv () {

	}
	/// <summary>
	/// Picks the next ground punch by the current state of animator layer 4. On top, requests are
	/// dropped while a special holds RegularAttacksBool. From "IdleAttacker" or "GroundLeftJab" it
	/// plays 1, otherwise 2, so jabs alternate. Underneath, "LeftPunchDefender" leads to 31 unless
	/// already in it, which gives 30, so the defender's punches alternate too.
	/// </summary>
	public void RegularAttacks () {
		if(Player1_LAY_On_Ground_Bool == false){
			if(!RegularAttacksBool){
				PunchCounter++;
				if(Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("IdleAttacker")){
				Player1AnimC.SetInteger("GroundInt",1);
				}
				else if(Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("GroundLeftJab")){
				Player1AnimC.SetInteger("GroundInt",1);
				}else{
				Player1AnimC.SetInteger("GroundInt",2);
				}
								
			}
		}
		else { 
			PunchCounter++;
			if(Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("LeftPunchDefender")){
			Player1AnimC.SetInteger("GroundInt",30);
			}else{
			Player1AnimC.SetInteger("GroundInt",31);

				
			}

		}
	}

	/// <summary>
	/// Ends a special move. It releases the lock so RegularAttacks works again and returns
	/// GroundInt to idle.
	/// </summary>
	public void EndOFGroundSpecial (){
		RegularAttacksBool=false;
		Player1AnimC.SetInteger("GroundInt",0);
	}
	public void SubmissionEndOF(){
		Player1AnimC.SetInteger("SubmissionInt",0);
	}
	/// <summary>
	/// Arms the heavy damage for the next Player1GroundAttack, blocks regular punches until
	/// EndOFGroundSpecial, plays GroundInt 5 and hides its button so it is not used again.
	/// </summary>
	public void HammerSlamGroundF(){

		SpecialGroundPunches=true;
		RegularAttacksBool=true;
		Player1AnimC.SetInteger("GroundInt",5);
		SuperBunchBtn2.SetActive(false);
	}

	/// <summary>
	/// Same pattern as the hammer slam, but it plays GroundInt 3 and hides the first special
	/// button.
	/// </summary>
	public void ElbowGround(){
	RegularAttacksBool=true;
	SpecialGroundPunches=true;
	Player1AnimC.SetInteger("GroundInt",3);
	SuperBunchBtn1.SetActive(false);

	}

	/// <summary>
	/// Random.Range with ints excludes the upper bound, so RanInt is 1001 to 3448, and integer
	/// division by 1000 gives 1, 2 or 3. For example, 2500 becomes 2 and calls Submission5. Value 3
	/// covers only 3000 to 3448, so Submission4 comes up less often than the other two, except in
	/// the tutorial, which always forces it.
	/// </summary>
	public void RandomSubmission(){
		int RanInt = Random.Range(1001,3449);
		RanInt/=1000;
		
		if(TutorialBool){
			RanInt=3;
		}
		
		if(RanInt==1){	
		GetComponent<Tackle>().Submission1();
		
		}
		if(RanInt==2){
		GetComponent<Tackle>().Submission5();
		
		}
		if(RanInt==3){
		GetComponent<Tackle>().Submission4();
		
		}
		


	}
	/// <summary>
	/// Starts the armbar. It hides the ground bar and the submission button, restarts both
	/// animators and restores their idle and speed parameters, tells CornerMiniGame which event
	/// runs, sets the SubmissionInt pair 1/2, and places player 1 on GroundArmbarPos. The mini-game
	/// starts 3 seconds later.
	/// </summary>
	public void Submission1(){
		CamScript.Armbar_Cam_Bool=true;
		GroundBarGO.SetActive(false);
		SuperBunchBtn3.SetActive(false);
		// Rebind restarts both animators, so the IdleFloat and Speed values are written again
		// right after it.
		Player1AnimC.Rebind();
		Player2AnimC.Rebind();
		Player1GO.GetComponent<Animator>().SetFloat("IdleFloat",Player1_IdleFloat);
		Player2GO.GetComponent<Animator>().SetFloat("IdleFloat",Player2_IdleFloat);
		CornerMiniGame.GetComponent<CornerMiniGame>().SubmissionEventInt=1;
		if(!AiBool){
		Player1AnimC.SetFloat("Speed",Player1SpeedF);
		Player2AnimC.SetFloat("Speed",Player2SpeedF);
		}else{
		Player2AnimC.SetFloat("Speed",Player1SpeedF);
		Player1AnimC.SetFloat("Speed",Player2SpeedF);
		}

		// GroundInt goes back to 0 first, so no ground punch transition competes with the
		// submission states.
		Player1AnimC.SetInteger("GroundInt",0);
		Player2AnimC.SetInteger("GroundInt",0);
		Player1AnimC.SetInteger("SubmissionInt",1);
		Player2AnimC.SetInteger("SubmissionInt",2);
		// Assigning FreezeRotation replaces the FreezeAll set by ActivateGroundLogic: rotation
		// stays locked, but position is no longer frozen.
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		Vector3 pos2 = GroundArmbarPos.transform.position;
		Vector3 Rot = GroundArmbarPos.transform.eulerAngles;
		Player1AnimC.gameObject.transform.eulerAngles = Rot;
		// Only player 1 is moved; player 2 keeps its place, and the animations line the pair up
		// from this anchor.
		Player1AnimC.gameObject.transform.position = pos2;
		StartCoroutine(	StartCornerMiniGameWithDelay(3f));
	

	}

	/// <summary>
	/// Guillotine variant of Submission1: event 4, guillotine camera, SubmissionInt pair 5/6,
	/// anchor GuitineStartPos, and the same 3 second delay before the mini-game.
	/// </summary>
	public void Submission4(){
		CornerMiniGame.GetComponent<CornerMiniGame>().SubmissionEventInt=4;
		CamScript.Guitine_Cam_Bool=true;
		GroundBarGO.SetActive(false);
		SuperBunchBtn3.SetActive(false);
		Player1AnimC.Rebind();
		Player2AnimC.Rebind();
		Player1GO.GetComponent<Animator>().SetFloat("IdleFloat",Player1_IdleFloat);
		Player2GO.GetComponent<Animator>().SetFloat("IdleFloat",Player2_IdleFloat);
		if(!AiBool){
		Player1AnimC.SetFloat("Speed",Player1SpeedF);
		Player2AnimC.SetFloat("Speed",Player2SpeedF);
		}else{
		Player2AnimC.SetFloat("Speed",Player1SpeedF);
		Player1AnimC.SetFloat("Speed",Player2SpeedF);
		}
	

		Player1AnimC.SetInteger("GroundInt",0);
		Player2AnimC.SetInteger("GroundInt",0);
		Player1AnimC.SetInteger("SubmissionInt",5);
		Player2AnimC.SetInteger("SubmissionInt",6);
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		Vector3 pos2 = GuitineStartPos.transform.position;
		Vector3 Rot = GuitineStartPos.transform.eulerAngles;
		Player1AnimC.gameObject.transform.eulerAngles = Rot;
		Player1AnimC.gameObject.transform.position = pos2;
		StartCoroutine(	StartCornerMiniGameWithDelay(3f));
	
		
	}

	/// <summary>
	/// Knee bar variant: event 5, knee bar camera, pair 7/8. Only the position of KneeBar_Start_Pos
	/// is copied, so player 1 keeps its current rotation.
	/// </summary>
	public void Submission5(){
		CornerMiniGame.GetComponent<CornerMiniGame>().SubmissionEventInt=5;
		CamScript.Knee_Bar_Cam_Bool=true;
		GroundBarGO.SetActive(false);



		SuperBunchBtn3.SetActive(false);
		Player1AnimC.Rebind();
		Player2AnimC.Rebind();
		Player1GO.GetComponent<Animator>().SetFloat("IdleFloat",Player1_IdleFloat);
		Player2GO.GetComponent<Animator>().SetFloat("IdleFloat",Player2_IdleFloat);
		if(!AiBool){
		Player1AnimC.SetFloat("Speed",Player1SpeedF);
		Player2AnimC.SetFloat("Speed",Player2SpeedF);
		}else{
		Player2AnimC.SetFloat("Speed",Player1SpeedF);
		Player1AnimC.SetFloat("Speed",Player2SpeedF);
		}
	

		Player1AnimC.SetInteger("GroundInt",0);
		Player2AnimC.SetInteger("GroundInt",0);
		Player1AnimC.SetInteger("SubmissionInt",7);
		Player2AnimC.SetInteger("SubmissionInt",8);
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		Vector3 pos2 = KneeBar_Start_Pos.transform.position;
		Player1AnimC.gameObject.transform.position = pos2;
		StartCoroutine(	StartCornerMiniGameWithDelay(3f));
	
		
	}

	/// <summary>
	/// Waits, then starts the damage mini-game for whichever side AiBool marks as attacking. If a
	/// round break began during the wait, nothing starts.
	/// </summary>
	IEnumerator StartCornerMiniGameWithDelay(float DelayT) {
		yield return new WaitForSeconds(DelayT);
		if(!StartScript.BetweenTheRoundBool){
			if(!AiBool){	
				CornerMiniGame.GetComponent<CornerMiniGame>().StartMiniGameDMG_Player1();
				}else{
				CornerMiniGame.GetComponent<CornerMiniGame>().StartMiniGameDMG_Player2();
				}
		}
	}

	/// <summary>
	/// Plays the passive side's escape. BtnInt 1 to 3 hides that passive button; any other value
	/// hides none. It hides all buttons and the ground bar, plays the 4/3 get-up pair, moves player
	/// 1 to EndGroundPosIdleGround and restarts the mini-game in its continue mode.
	/// </summary>
	public void Submission2(int BtnInt){
		if(BtnInt==1){
		SuperPassivBtn1.SetActive(false);
		}
		if(BtnInt==2){
		SuperPassivBtn2.SetActive(false);
		}
		if(BtnInt==3){
		SuperPassivBtn3.SetActive(false);
		}
		AllButtonsGO.SetActive(false);
		GroundBarGO.SetActive(false);
		Player1AnimC.Rebind();
		Player2AnimC.Rebind();
		Player1GO.GetComponent<Animator>().SetFloat("IdleFloat",Player1_IdleFloat);
		Player2GO.GetComponent<Animator>().SetFloat("IdleFloat",Player2_IdleFloat);
		if(!AiBool){
		Player1AnimC.SetFloat("Speed",Player1SpeedF);
		Player2AnimC.SetFloat("Speed",Player2SpeedF);
		}else{
		Player2AnimC.SetFloat("Speed",Player1SpeedF);
		Player1AnimC.SetFloat("Speed",Player2SpeedF);
		}
	

		Player1AnimC.SetInteger("GroundInt",0);
		Player2AnimC.SetInteger("GroundInt",0);
		if(!AiBool){
			Player1AnimC.SetInteger("SubmissionInt",4);
			Player2AnimC.SetInteger("SubmissionInt",3);
		}else{
			Player1AnimC.SetInteger("SubmissionInt",4);
			Player2AnimC.SetInteger("SubmissionInt",3);
		}
		Vector3 pos2 = EndGroundPosIdleGround.transform.position;
		Vector3 Rot = EndGroundPosIdleGround.transform.eulerAngles;
		Player1AnimC.gameObject.transform.eulerAngles = Rot;
		Player1AnimC.gameObject.transform.position = pos2;
		// CornerMiniGame is switched on here because DeactivateGround turns it off when a ground
		// phase ends.
		CornerMiniGame.SetActive(true);
		if(!AiBool){
			CornerMiniGame.GetComponent<CornerMiniGame>().StartContinueMiniGame_Player_On_Ground();
		}else{
			CornerMiniGame.GetComponent<CornerMiniGame>().StartContinueMiniGame();
		}
	}

	/// <summary>
	/// Turns both fighters' capsules back into solid colliders after DeactivateGround made them
	/// triggers.
	/// </summary>
	public void ActivateRest(){
		Player1AnimC.GetComponent<CapsuleCollider>().isTrigger = false;
		Player2AnimC.GetComponent<CapsuleCollider>().isTrigger = false;
	}


	/// <summary>
	/// Leaves the ground at once. It clears the special lock on both fighters' Tackle components,
	/// puts both at standing height 1.01 with only their yaw kept, makes the capsules triggers,
	/// resets and hides the mini-game, chooses the exit animations, schedules LookAtScript, and
	/// restores camera, AI flags, speeds and buttons.
	/// </summary>
	public void DeactivateGround () {
		Debug.Log ("DeactivateGround");
		Player1AnimC.GetComponent<Tackle>().RegularAttacksBool=false;
		Player2AnimC.GetComponent<Tackle>().RegularAttacksBool=false;
		
		// 1.01 is the standing height; ActivateGroundLogic puts both at 0.973 for the ground pose.
		Player1AnimC.transform.position = new Vector3 (Player1AnimC.transform.position.x,1.01f,Player1AnimC.transform.position.z);
		Player2AnimC.transform.position = new Vector3 (Player2AnimC.transform.position.x,1.01f,Player2AnimC.transform.position.z);
		Player1AnimC.transform.eulerAngles = new Vector3(0,Player1AnimC.transform.eulerAngles.y,0);
		Player2AnimC.transform.eulerAngles = new Vector3(0,Player2AnimC.transform.eulerAngles.y,0);

		Player1AnimC.SetInteger("GroundInt",0);
		Player2AnimC.SetInteger("GroundInt",0);

			
		Player1AnimC.GetComponent<CapsuleCollider>().isTrigger = true;
		Player2AnimC.GetComponent<CapsuleCollider>().isTrigger = true;
		
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		
		CornerMiniGame.GetComponent<CornerMiniGame>().ResetMiniBarAll();
		CornerMiniGame.SetActive(false);

			// When player 1 is in any ground punch, idle or clinch state, the exit pair depends on
			// who is underneath and on life. For example, with player 1 on top and both alive,
			// player 1 gets 600 and player 2 gets 601; if either life is zero, they get 603/602
			// and facing waits 200 seconds. In any other state, both get 500, or 501 on a
			// knockout.
			if(Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("IdleAttacker") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("ElbowLeft") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("Ground_RightJab") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("GroundLeftJab") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("GroundHammerLeft") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("ElbowRight") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("IdleDefender") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("PassivGroundRight") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("RightPunchDefender") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("PassivGroundLeft") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("LeftPunchDefender") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("ClinchIdleP") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("LeftPunchDefender") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("ClinchIdleP") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("ClinchIdleA")){
				RotationDelayF=0f;
			if(Player1_LAY_On_Ground_Bool){
				Debug.Log("TEST");
				if(Player1AnimC.GetComponent<HealthScript>().life > 0f && Player2AnimC.GetComponent<HealthScript>().life > 0f ){
				Player1AnimC.SetInteger("SubmissionInt",601);
				Player2AnimC.SetInteger("SubmissionInt",600);
				}else{
				Player1AnimC.SetInteger("SubmissionInt",602);
				Player2AnimC.SetInteger("SubmissionInt",603);
				RotationDelayF=200f;
				} 
			} else
			if(Player1AnimC.GetComponent<HealthScript>().life > 0f && Player2AnimC.GetComponent<HealthScript>().life > 0f ){
				Player1AnimC.SetInteger("SubmissionInt",600);
				Player2AnimC.SetInteger("SubmissionInt",601);
			} else{
				
				Player1AnimC.SetInteger("SubmissionInt",603);
				Player2AnimC.SetInteger("SubmissionInt",602);
				RotationDelayF=200f;
			}
			
		
		}else
		if(Player1AnimC.GetComponent<HealthScript>().life > 0f && Player2AnimC.GetComponent<HealthScript>().life > 0f ){
			Player1AnimC.GetComponent<Animator>().SetInteger("SubmissionInt",500);
			Player2AnimC.GetComponent<Animator>().SetInteger("SubmissionInt",500);
			
		} else{
			
	
			RotationDelayF=200f;
			Player1AnimC.GetComponent<Animator>().SetInteger("SubmissionInt",501);
			Player2AnimC.GetComponent<Animator>().SetInteger("SubmissionInt",501);
		}

		// These checks run after the block above and overwrite its delay for submission idles:
		// 0.75 s for the guillotine, 1.95 s for the armbar and 0 for the knee bar. A knockout
		// still gives 200.
		if(Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("Guitine Attacker Idle") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("GuitineDefenderIdle")){
			if(Player1AnimC.GetComponent<HealthScript>().life > 0f && Player2AnimC.GetComponent<HealthScript>().life > 0f ){
				RotationDelayF=0.75f;
			} else{
				RotationDelayF=200f;
			}
		}
		if(Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("ArmBarLooped") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("ArmBarLoppedPassiv")){
			if(Player1AnimC.GetComponent<HealthScript>().life > 0f && Player2AnimC.GetComponent<HealthScript>().life > 0f ){
				RotationDelayF=1.95f;
			} else{
				RotationDelayF=200f;
			}
		}
		
		if(Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("KneeBarAttackerIdle") || Player1AnimC.GetCurrentAnimatorStateInfo(4).IsName("KneeBarDefenderIdle")){
			if(Player1AnimC.GetComponent<HealthScript>().life > 0f && Player2AnimC.GetComponent<HealthScript>().life > 0f ){
				RotationDelayF=0f;
			} else{
				RotationDelayF=200f;
			}
		}
		
		
		StartCoroutine(RotationDelay(RotationDelayF));
		
		Player1AnimC.speed = 1f;
		Player2AnimC.speed = 1f;
		
		Player1AnimC.GetComponent<HealthScript>().ResetGroundBtns();
		Player2AnimC.GetComponent<HealthScript>().ResetGroundBtns();
		CamScript.GroundBool=false;
		CamScript.Armbar_Cam_Bool=false;
		CamScript.Guitine_Cam_Bool=false;
		CamScript.Knee_Bar_Cam_Bool=false;
		CamScript.GroundTONormal_Cam();
		
		CamScript.CamShakingBool=false;
		
		// Player 2 is forced out of any standing attack, and its AICombat is disabled with its
		// ground flags cleared. DeactivateGround does not turn it back on; EndGround does, when
		// NotBetweenRoundBool is false.
		Player2AnimC.GetComponent<Animator>().SetInteger("Attack",0);
		Player2AnimC.GetComponent<Animator>().Play("NoAttack");
		if(Player2AnimC.GetComponent<AICombat>()){
			Player2AnimC.GetComponent<AICombat>().enabled = false;
			Player2AnimC.GetComponent<AICombat>().GroundBool2 = false;
			Player2AnimC.GetComponent<AICombat>().NoAttacksAIBool2 = false;
			Player2AnimC.GetComponent<AICombat>().GroundStartedBool = false;
		}
		
		Player1AnimC.SetFloat("Speed",Player1SpeedF);
		Player2AnimC.SetFloat("Speed",Player2SpeedF);
		
		if(!GameOverBool){
		AllButtonsGO.SetActive(true);}
		
		GameOverBool=false;
		
		GroundBarGO.SetActive(false);
	}

	/// <summary>
	/// After the wait, it turns facing back on for both fighters and resets their smoothing so they
	/// turn toward each other from a fresh start.
	/// </summary>
	IEnumerator RotationDelay(float TimeF) {
		yield return new WaitForSeconds(TimeF);
		Player1AnimC.GetComponent<LookAtScript>().enabled=true;
		Player2AnimC.GetComponent<LookAtScript>().enabled=true;
		Player1AnimC.GetComponent<LookAtScript>().ResetSmooth();
		Player2AnimC.GetComponent<LookAtScript>().ResetSmooth();
		
		
	}

	
	/// <summary>
	/// Plays the 4/3 get-up pair. GetOutDelay switches both to 500 after 0.5 s and calls
	/// EndGroundDelay(2), so EndGround runs about 2.5 s after this call unless a round break
	/// intervenes.
	/// </summary>
	public void GetOutOfGround_FromTop () {
		Player1AnimC.SetInteger("GroundInt",0);
		Player2AnimC.SetInteger("GroundInt",0);
		if(!AiBool){
			Player1AnimC.SetInteger("SubmissionInt",4);
			Player2AnimC.SetInteger("SubmissionInt",3);
		}else{
			Player1AnimC.SetInteger("SubmissionInt",4);
			Player2AnimC.SetInteger("SubmissionInt",3);
		}
		StartCoroutine(GetOutDelay());
		
	}
	IEnumerator GetOutDelay (){
		yield return new WaitForSeconds(0.500f);
		Player1AnimC.GetComponent<Animator>().SetInteger("SubmissionInt",500);
		Player2AnimC.GetComponent<Animator>().SetInteger("SubmissionInt",500);
		CamScript.GroundBool=false;
		CamScript.Guitine_Cam_Bool=false;
		CamScript.Armbar_Cam_Bool=false;
		CamScript.Knee_Bar_Cam_Bool=false;
		EndGroundDelay(2f);
	}
	
	/// <summary>
	/// Uses the same guillotine anchor and 5/6 pair as Submission4, but it sets no mini-game event
	/// or camera flag and waits 5 seconds before the mini-game.
	/// </summary>
	public void Submission3(){
		GroundBarGO.SetActive(false);
		SuperBunchBtn3.SetActive(false);
		Player1AnimC.Rebind();
		Player2AnimC.Rebind();
		Player1GO.GetComponent<Animator>().SetFloat("IdleFloat",Player1_IdleFloat);
		Player2GO.GetComponent<Animator>().SetFloat("IdleFloat",Player2_IdleFloat);
		if(!AiBool){
			Player1AnimC.SetFloat("Speed",Player1SpeedF);
			Player2AnimC.SetFloat("Speed",Player2SpeedF);
		}else{
			Player2AnimC.SetFloat("Speed",Player1SpeedF);
			Player1AnimC.SetFloat("Speed",Player2SpeedF);
		}
		

		Player1AnimC.SetInteger("GroundInt",0);
		Player2AnimC.SetInteger("GroundInt",0);
		
		Player1AnimC.SetInteger("SubmissionInt",5);
		Player2AnimC.SetInteger("SubmissionInt",6);
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotation;
		Vector3 pos2 = GuitineStartPos.transform.position;
		Vector3 Rot = GuitineStartPos.transform.eulerAngles;
		Player1AnimC.gameObject.transform.eulerAngles = Rot;
		Player1AnimC.gameObject.transform.position = pos2;
		StartCoroutine(	StartCornerMiniGameWithDelay(5f));
	}

	public void EndRegularAttack (){
	Player1AnimC.SetInteger("GroundInt",0);
	}

	/// <summary>
	/// Deals 250 damage to the fighter who was taken down: player 1 when AiBool is set, otherwise
	/// player 2. The value is written into LifeFloat and then GetLifeGround(0) is called, the same
	/// pattern Player1GroundAttack uses.
	/// </summary>
	public void TakeDownDamage(){
		if(AiBool){
		Player1AnimC.GetComponent<HealthScript>().LifeFloat=-250f;
	    Player1AnimC.GetComponent<HealthScript>().GetLifeGround(0);
		}else{
		Player2AnimC.GetComponent<HealthScript>().LifeFloat=-250f;
	    Player2AnimC.GetComponent<HealthScript>().GetLifeGround(0);
		}

	}

	/// <summary>
	/// Enters the ground phase. It turns off touch and joystick input, hides both role bars, marks
	/// any AICombat as on the ground, switches the camera to ground mode, and replaces the button
	/// set with the ground bar. It then assigns roles and fixes both bodies in place at the
	/// takedown pose.
	/// </summary>
	public void ActivateGroundLogic(){

	if(TutorialBool){
	TutorialGO.GetComponent<TutorialScript>().FreezeTutorial_Ground_PunchesHints();
	}
	touchscript.enabled=false;

	JoyStickGO.SetActive(false);

	Passiv_Ground_Bar.SetActive(false);
	Activ_Ground_Bar.SetActive(false);


	if(Player2AnimC.GetComponent<AICombat>()){
	Player2AnimC.GetComponent<AICombat>().GroundBool2=true;
	}
	
	if(Player1AnimC.GetComponent<AICombat>()){
	Player1AnimC.GetComponent<AICombat>().GroundBool2=true;
	}


	MainCameraGO.GetComponent<CameraScript>().GroundBool=true;
	

	GroundEventBool=true;
	AllButtonsGO.SetActive(false);
	GroundBarGO.SetActive(true);

	
		// With AiBool set, player 1 is underneath and gets the passive bar, and this object's
		// AICombat is told it is on top. Otherwise player 1 is on top with the active bar.
		if(AiBool){
		Player1AnimC.GetComponent<HealthScript>().ResetGroundBtns();
		Passiv_Ground_Bar.SetActive(true);
			Player1_LAY_On_Ground_Bool=true;
			Player2AnimC.GetComponent<Tackle>().Player1_LAY_On_Ground_Bool=true;
		GetComponent<AICombat>().AI_IsON_TOP_Ground_Bool=true;
		
		}else{
		GetComponent<HealthScript>().ResetGroundBtns();
		Player2AnimC.GetComponent<Tackle>().Player1_LAY_On_Ground_Bool=false;
		Player1_LAY_On_Ground_Bool=false;
		Activ_Ground_Bar.SetActive(true);
		Player2AnimC.GetComponent<AICombat>().AI_IsON_TOP_Ground_Bool=false;
		}
		
		
		
		// Gravity off, FreezeAll and kinematic together keep the scripted ground positions from
		// being moved by physics until ContinueGround or EndGround release them.
		Player1AnimC.GetComponent<Rigidbody>().useGravity=false;
		Player2AnimC.GetComponent<Rigidbody>().useGravity=false;
		
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
		Player1AnimC.GetComponent<Rigidbody>().isKinematic=true;
		Player2AnimC.GetComponent<Rigidbody>().isKinematic=true;
		Player1AnimC.transform.position = TackleFinalPos.position;

 	Player1AnimC.transform.eulerAngles = TackleFinalPos.eulerAngles;
		// The height is applied after copying TackleFinalPos, so both fighters end at 0.973
		// whatever height that anchor has.
		Player1AnimC.transform.position = new Vector3(Player1AnimC.transform.position.x,0.973f,Player1AnimC.transform.position.z);
	Player2AnimC.transform.position = new Vector3(Player2AnimC.transform.position.x,0.973f,Player2AnimC.transform.position.z);
		

	}

	
	
	
	/// <summary>
	/// Resets GroundInt on the animator of the object this component sits on, not on Player1AnimC.
	/// </summary>
	public void EndGroundPunch(){
		GetComponent<Animator>().SetInteger("GroundInt",0);
		
	}
	
	

	/// <summary>
	/// Setting a new clip and calling Play restarts the source, so a sound already playing on it is
	/// cut off.
	/// </summary>
	public void PlayGroundSound(){
		Player1AudioSource.clip = GroundSound;
		Player1AudioSource.Play();
		
	}
	
	public void PlayGrapSound(){
		Player2AudioSource.clip = GrapSound;
		Player2AudioSource.Play();
		
	}
	
	/// <summary>
	/// Freezes the rejected takedown in slow motion. It hides the buttons, shows the mini-game,
	/// stops facing smoothing, clears the RejectTacle flag on both animators and sets both to 5%
	/// speed. ContinueGround, DeactivateGround and EndGround set the speed back to 1.
	/// </summary>
	public void RejectTacle (){

		
		if(AiBool){
		AllButtonsGO.SetActive(false);
		CornerMiniGame.SetActive(true);
		Player1AnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
		Player2AnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
		Player1AnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
		Player2AnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
		Player1AnimC.SetBool("RejectTacle",false);
		Player2AnimC.SetBool("RejectTacle",false);
		Player1AnimC.speed = 0.05f;
		Player2AnimC.speed = 0.05f;
		}else{
		AllButtonsGO.SetActive(false);
		CornerMiniGame.SetActive(true);
		Player1AnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
		Player2AnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
		Player1AnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
		Player2AnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
		Player1AnimC.SetBool("RejectTacle",false);
		Player2AnimC.SetBool("RejectTacle",false);
		Player1AnimC.speed = 0.05f;
		Player2AnimC.speed = 0.05f;
		}
	}
	/// <summary>
	/// Applies the damage for player 1's ground hit, and PassivInt is passed on to GetLifeGround. A
	/// regular hit writes -40*DamageValue-40. PassivInt 700 scales by the mini-game bar fill delta
	/// = bar height / MaxSizeF, and only during Clich_Stay_Event. For example, delta 0.5 gives
	/// (-60-200)*0.5 = -130. A pending special writes -120*DamageValue-200 and clears the flag.
	/// </summary>
	public void Player1GroundAttack(int PassivInt){
		
		if(SpecialGroundPunches == false){

			if(PassivInt != 700){
			Player2AnimC.GetComponent<HealthScript>().LifeFloat=-40f*DamageValue-40f;
			Player2AnimC.GetComponent<HealthScript>().GetLifeGround(PassivInt);
			}else{
			RectTransform ImageTransform = CornerMiniGame.GetComponent<CornerMiniGame>().ProgressBarImg.GetComponent<RectTransform>();
			float delta =  ImageTransform.sizeDelta.y / CornerMiniGame.GetComponent<CornerMiniGame>().MaxSizeF;

				if(CornerMiniGame.GetComponent<CornerMiniGame>().Clich_Stay_Event){
				Player2AnimC.GetComponent<HealthScript>().LifeFloat=(-120f*delta-200f)*delta;
				Player2AnimC.GetComponent<HealthScript>().GetLifeGround(PassivInt);
				}
				SpecialGroundPunches=false;
			}



		} else
		if (SpecialGroundPunches == true){
			Player2AnimC.GetComponent<HealthScript>().LifeFloat=-120f*DamageValue-200f;
			Player2AnimC.GetComponent<HealthScript>().GetLifeGround(PassivInt);
			SpecialGroundPunches=false;
		}
	}

	
	
	
	
	/// <summary>
	/// Shows the ground bar 1.45 s later, unless a round break started in the meantime.
	/// </summary>
	IEnumerator DelayShowGroundBorder () {
		yield return new WaitForSeconds(1.45f);
		if(!StartScript.BetweenTheRoundBool){
		GroundBarGO.SetActive(true);
		}
	}
	
	public void ContinueGroundIdle(){
		Player1AnimC.transform.position = EndGroundPosIdleGround.transform.position;
	}
	public void ContinueGroundDelay(){
		StartCoroutine(ContinueGroundDelayF());
	}

	/// <summary>
	/// Waits one second before it resumes the ground exchange, and skips it if a round break has
	/// begun.
	/// </summary>
	IEnumerator ContinueGroundDelayF(){
	yield return new WaitForSeconds(1f);
	if(!StartScript.BetweenTheRoundBool){
		ContinueGround();
	}
	
	}
	public void FixTacklePosition(){

	}

	/// <summary>
	/// Sets which side the ground camera treats as on top, the opposite of the lying flag, before
	/// it turns ground mode on.
	/// </summary>
	IEnumerator DelayCamGround (float DelayTimerF){
		yield return new WaitForSeconds(DelayTimerF);
		if(!Player1_LAY_On_Ground_Bool){
			CamScript.Player1TopBool=true;
		}else{
			CamScript.Player1TopBool=false;
		}
		CamScript.GroundBool=true;
	}

	/// <summary>
	/// Resumes ground fighting after an interruption. It releases the special lock, restores
	/// animator speed from RejectTacle's 0.05, switches the camera to ground mode after 2 s, shows
	/// the bar now and again after 1.45 s, makes the capsules solid, and holds both bodies
	/// kinematic with no gravity.
	/// </summary>
	public void ContinueGround () {
		Debug.Log ("ContinueTackle");
		RegularAttacksBool=false;
		Player1AnimC.speed = 1f;
		Player2AnimC.speed = 1f;

		StartCoroutine(DelayCamGround(2f));


		GroundBarGO.SetActive(true);
		Player1AnimC.GetComponent<CapsuleCollider>().isTrigger = false;
		Player2AnimC.GetComponent<CapsuleCollider>().isTrigger = false;
		
		
		StartCoroutine(	DelayShowGroundBorder());
		Player1AnimC.GetComponent<Rigidbody>().useGravity=false;
		Player2AnimC.GetComponent<Rigidbody>().useGravity=false;
		Player1AnimC.GetComponent<Rigidbody>().isKinematic=true;
		Player2AnimC.GetComponent<Rigidbody>().isKinematic=true;
	}
	public void DelayShoBorder () {
		StartCoroutine(	DelayShowGroundBorder());
		
	}
	/// <summary>
	/// Returns both bodies to dynamic physics with gravity. Rotation stays frozen on all three
	/// axes, so the fighters can move but cannot tip over, and the capsules are solid again.
	/// </summary>
	public void ActivateColliders () {
		ControllerScript.ColliderON();
		Player1AnimC.GetComponent<Rigidbody>().useGravity=true;
		Player2AnimC.GetComponent<Rigidbody>().useGravity=true;
		
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
		Player1AnimC.GetComponent<Rigidbody>().isKinematic=false;
		Player2AnimC.GetComponent<Rigidbody>().isKinematic=false;
		Player1AnimC.GetComponent<CapsuleCollider>().isTrigger = false;
		Player2AnimC.GetComponent<CapsuleCollider>().isTrigger = false;
	}

	/// <summary>
	/// Same rigidbody setup as ActivateColliders, without the collider changes. EndGround calls it
	/// last so the bodies end in this state.
	/// </summary>
	void ActivatePhyisics(){
		Player1AnimC.GetComponent<Rigidbody>().useGravity=true;
		Player2AnimC.GetComponent<Rigidbody>().useGravity=true;
		
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
		Player1AnimC.GetComponent<Rigidbody>().isKinematic=false;
		Player2AnimC.GetComponent<Rigidbody>().isKinematic=false;
	}
	/// <summary>
	/// Turns facing smoothing back on and restarts its timer, which undoes what RejectTacle
	/// switched off.
	/// </summary>
	public void StartFirstCorrectioN () {


		Player1AnimC.GetComponent<LookAtScript>().FacingSmmoth = true;
		Player2AnimC.GetComponent<LookAtScript>().FacingSmmoth = true;
		Player1AnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
		Player2AnimC.GetComponent<LookAtScript>().TimerFloat = 0f;
	}
	/// <summary>
	/// Starts a delayed exit. Camera flags clear and speeds reset at once, both fighters are
	/// levelled and set to height 1.01, and player 1's constraints become FreezePositionY only.
	/// EndGround follows after DelayT seconds.
	/// </summary>
	public void EndGroundDelay (float DelayT){
		
		DelayTimeF=DelayT;
		CamScript.GroundBool=false;
		CamScript.Guitine_Cam_Bool=false;
		CamScript.Armbar_Cam_Bool=false;
		CamScript.Knee_Bar_Cam_Bool=false;
		Player1AnimC.speed = 1f;
		Player2AnimC.speed = 1f;
		Player1AnimC.transform.eulerAngles = new Vector3(0f,Player1AnimC.transform.eulerAngles.y,0f);
		Player2AnimC.transform.eulerAngles = new Vector3(0f,Player2AnimC.transform.eulerAngles.y,0f);
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezePositionY;
		Player1AnimC.transform.position = new Vector3(Player1AnimC.transform.position.x,1.01f,Player1AnimC.transform.position.z);
		Player2AnimC.transform.position = new Vector3(Player2AnimC.transform.position.x,1.01f,Player2AnimC.transform.position.z);
		StartCoroutine(DelayGroundEnd(DelayTimeF));
	}

	/// <summary>
	/// If a round break has started during the wait, EndGround is not run.
	/// </summary>
	IEnumerator DelayGroundEnd(float DelayTime) {
		yield return new WaitForSeconds(DelayTime);
		if(!StartScript.BetweenTheRoundBool){
		EndGround();
		}
	}


	/// <summary>
	/// Fully returns to standing play. It restores camera, facing, colliders and rigidbodies,
	/// re-enables the AI on whichever fighter has it unless NotBetweenRoundBool is set, and
	/// restores touch, joystick, speeds and the button set.
	/// </summary>
	public void EndGround(){
		
		Player1AnimC.speed = 1f;
		Player2AnimC.speed = 1f;
		
		Player1AnimC.GetComponent<HealthScript>().ResetGroundBtns();
		Player2AnimC.GetComponent<HealthScript>().ResetGroundBtns();

		CamScript.GroundBool=false;
		CamScript.Guitine_Cam_Bool=false;
		CamScript.Armbar_Cam_Bool=false;
		CamScript.Knee_Bar_Cam_Bool=false;
		CamScript.GroundTONormal_Cam();
		
		Player1AnimC.GetComponent<LookAtScript>().enabled=true;
		Player2AnimC.GetComponent<LookAtScript>().enabled=true;
		Player1AnimC.GetComponent<LookAtScript>().ResetSmooth();
		Player2AnimC.GetComponent<LookAtScript>().ResetSmooth();
		Player1AnimC.GetComponent<CapsuleCollider>().isTrigger = false;
		Player2AnimC.GetComponent<CapsuleCollider>().isTrigger = false;


		// Each rigidbody is changed only when the component exists.
		if(Player1AnimC.GetComponent<Rigidbody>()){
		Player1AnimC.GetComponent<Rigidbody>().useGravity=true;
		
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		Player1AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
		Player1AnimC.GetComponent<Rigidbody>().isKinematic=false;
		}
		if(Player2AnimC.GetComponent<Rigidbody>()){
		Player2AnimC.GetComponent<Rigidbody>().useGravity=true;
		
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		Player2AnimC.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
		Player2AnimC.GetComponent<Rigidbody>().isKinematic=false;
		}
		if(Player2AnimC.GetComponent<AICombat>()){
			Player2AnimC.GetComponent<AICombat>().GroundBool2=false;
			Player2AnimC.GetComponent<AICombat>().NoAttacksAIBool2 = false;
			Player2AnimC.GetComponent<AICombat>().GroundStartedBool = false;
			if(!NotBetweenRoundBool){
			Player2AnimC.GetComponent<AICombat>().enabled=true;
			Player2AnimC.GetComponent<AIMovement>().enabled=true;
			JoyStickGO.SetActive(true);
			UltimateJoystick.ResetJoystick("Movement");
			ControllerScript.ColliderON();
	
			}
		}
		
		if(Player1AnimC.GetComponent<AICombat>()){
			Player1AnimC.GetComponent<AICombat>().GroundBool2=false;
			Player1AnimC.GetComponent<AICombat>().NoAttacksAIBool2 = false;
			Player1AnimC.GetComponent<AICombat>().GroundStartedBool = false;
			if(!NotBetweenRoundBool){
			Player1AnimC.GetComponent<AICombat>().enabled=true;
			Player1AnimC.GetComponent<AIMovement>().enabled=true;
			JoyStickGO.SetActive(true);
			UltimateJoystick.ResetJoystick("Movement");
			ControllerScript.ColliderON();
			}
		}
		
		// Player input comes back whatever the AI branches above did.
		touchscript.enabled=true;
		
		JoyStickGO.SetActive(true);
		UltimateJoystick.ResetJoystick("Movement");
		
		// Cleared here so the skip of AI re-enabling applies to one EndGround only.
		NotBetweenRoundBool=false;
		
		
		Player1AnimC.SetFloat("Speed",Player1SpeedF);
		Player2AnimC.SetFloat("Speed",Player2SpeedF);
		
		if(!GameOverBool){
		AllButtonsGO.SetActive(true);}
		GameOverBool=false;
		
		
		
		GroundBarGO.SetActive(false);
		ActivatePhyisics();
		
	}
	/// <summary>
	/// Raises animator layer 5 to full weight; LessIntensityBlock sets it to 0.65. Both change the
	/// animator on this object, not Player1AnimC.
	/// </summary>
	public void MoreIntensityBlock () {
		GetComponent<Animator>().SetLayerWeight(5,1f);
	}
	
	public void LessIntensityBlock () {
		GetComponent<Animator>().SetLayerWeight(5,0.65f);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
