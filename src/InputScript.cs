/*
 * Drives one fighter's combat through its Animator. Animation events call the small public methods
 * to clear parameters, play sounds and disarm limb hit triggers. AttackFunction takes an attack
 * id, arms one limb's HitScript and collider, charges energy, and writes damage, sound and
 * knock-out values onto the opponent's HealthScript. It also stores a reaction code that
 * PassivFunction later writes into the opponent's "Passiv" parameter, but only when GotHitted2
 * finds HittedEnemyBool set. FixedUpdate cancels punches for the AI_Bool side while it blocks or
 * reacts, and greys out or enables three special buttons for the other side. SuperBtn1–3 pick
 * their action by comparing the button's sprite with sprites held by HealthScript.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class InputScript : MonoBehaviour {

	public int RoundHits;

	/// <summary>
	/// While one of these refers to the same object as the matching SuperPunchBtn, FixedUpdate
	/// leaves that button's colour and enabled state alone. The SuperBtn handlers set these to
	/// null, here and on ControllerScript, after running an action, so the button returns to
	/// FixedUpdate's control.
	/// </summary>
	public GameObject GroundBtnGO1;
	public GameObject GroundBtnGO2;
	public GameObject GroundBtnGO3;
	
	/// <summary>
	/// AttackFunction deactivates all four limbs and then arms the one an attack uses. The End*
	/// methods clear their HitCheckBool flags again.
	/// </summary>
	public HitScript MyRightHand;
	public HitScript MyLeftHand;
	public HitScript MyRightLegLow;
	public HitScript MyLeftLegLow;
	

	/// <summary>
	/// Most parameter reads and writes go through this reference, but several methods use
	/// GetComponent&lt;Animator&gt;() on this GameObject instead.
	/// </summary>
	public Animator PlayerAnimator;

	public float BlockChanceF;

	public int TotalBlocks;
	public int TotalKicks;
	public int TotalPunches;
	/// <summary>
	/// Counted in AttackFunction. Ids up to 12 count as punches; every other id, including the hand
	/// attacks from 100 up, counts as a kick.
	/// </summary>
	public int TotalPunchesStarted;
	public int TotalKicksStarted;

	public AudioClip GroundKOSound;
	public GameObject KnockDownSoundGO;

	/// <summary>
	/// Read by the opponent's SendDodge, not this one's, and compared against a roll from 0 to
	/// 99.99. This value therefore sets how often this fighter dodges when the opponent calls
	/// SendDodge.
	/// </summary>
	public float DodgeChance;

	public bool NoPunchesKnockedOn;

	public  LookAtScript LookAtScript; 

	
	
	/// <summary>
	/// Played on this GameObject's AudioSource by the three BruceLee* methods, and only while
	/// BruceLeeBool is true.
	/// </summary>
	public AudioClip BruceLeePunchClip;
	public AudioClip BruceLeeKick1Clip;
	public AudioClip BruceLeeKick2Clip;
	
	public bool BruceLeeBool;

	/// <summary>
	/// Set to true by YouCanCounter; nothing in this class sets it back to false.
	/// </summary>
	public bool YouCanCounterBool;

	/// <summary>
	/// Selects which branches run. When true, FixedUpdate and the Super*Func methods can cancel
	/// attacks. When false, SendDodge, the block callbacks and the button greying in FixedUpdate
	/// take effect.
	/// </summary>
	public bool AI_Bool;
	public AICombat AI_CombatScript;

	/// <summary>
	/// The opponent's Animator. Its GameObject's HealthScript and InputScript are reached through
	/// GetComponent on this reference.
	/// </summary>
	public Animator OtherPlayerAnimC;

	/// <summary>
	/// GotHitted2 consumes this flag: it runs PassivFunction and then clears it, so each time it is
	/// set yields one reaction.
	/// </summary>
	public bool HittedEnemyBool;


	public HealthScript HealthScript;


	/// <summary>
	/// Each button's action is not fixed. SuperBtn1–3 decide it at click time from the sprite
	/// currently shown on the button's Image.
	/// </summary>
	public GameObject SuperPunchBtn1;
	public GameObject SuperPunchBtn2;
	public GameObject SuperPunchBtn3;

	/// <summary>
	/// Index of the next id to use from SuperPunchesF. It wraps back to 0 after the last element.
	/// </summary>
	private int SuperPunchCounter;
	/// <summary>
	/// Attack ids that SuperPunchesFunc cycles through in order. The list must not be empty, or
	/// indexing it throws.
	/// </summary>
	public List<int> SuperPunchesF = new List<int>();

    /// <summary>
    /// Decremented by SuperPunchesFunc, but never below zero.
    /// </summary>
    public int SuperPunchAvaibleCounter;

	/// <summary>
	/// Runs the ground, clinch and knee actions chosen by the special buttons. Its GroundBtnGO
	/// fields are cleared together with this class's.
	/// </summary>
	public Controller ControllerScript;  

	/// <summary>
	/// While above zero, SuperBtn1 reactivates its button after each use and decrements this count.
	/// </summary>
	private int SuperBtn1Counter;

	public List<int> SuperKicksF = new List<int>();

	private int SuperKicksCounter;
	/// <summary>
	/// While above zero, each SuperHardKicksFunc call decrements it and reactivates SuperPunchBtn2.
	/// </summary>
	public int SuperKicksAvaibleCounter;


	//Sounds
	public AudioClip PunchSound1;
	/// <summary>
	/// None of these clips is played here. AttackFunction assigns one of them per attack to the
	/// opponent's HealthScript.PunchSound.
	/// </summary>
	public AudioClip PunchSound2;
	public AudioClip KickSound1;
	public AudioClip KickSound2;


	public List<int> HardKickList = new List<int>();

	/// <summary>
	/// Reaction code chosen per attack id in AttackFunction. PassivFunction later copies it into
	/// the opponent's "Passiv" parameter, so it must be set before GotHitted2 runs.
	/// </summary>
	public int AttackInt_Passiv;

	/// <summary>
	/// Indexed directly by attack id, so it needs an entry at every id passed to AttackFunction; id
	/// 110 needs at least 111 elements. The element is assigned to the opponent's LifeFloat.
	/// </summary>
	public List<float> AttackListDmg = new List<float>();

	
	// Use this for initialization
	void Start () {


	
	}
	/// <summary>
	/// Makes the opponent dodge, and only when AI_Bool is false. The roll must fall under the
	/// opponent's DodgeChance. The opponent must also be out of block (layer 5 "NoBlock") and
	/// within 1.6 of this fighter by its LookAtScript. Its attack layer 1 must be in "NoAttack"
	/// with an Attack value of 12 or less. Then its attack is cleared, ExitAnim plays, and DodgeInt
	/// receives the given value.
	/// </summary>
	public void SendDodge(int DodgeInt)
	{

		// The int overload of Random.Range excludes its upper bound, so the roll is 0–9999;
		// dividing by 100 gives 0.00–99.99. With DodgeChance 25, rolls 0.00–24.99 pass, which is
		// 2500 of 10000 values, or 25%.
		float RandomFloat = Random.Range(0, 10000);
		RandomFloat /= 100;


		if (AI_Bool == false && OtherPlayerAnimC.gameObject.GetComponent<InputScript>().DodgeChance>RandomFloat)
        {
            // The distance comes from this GameObject's LookAtScript component, not from the
            // LookAtScript field.
            if  (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(5 ).IsName("NoBlock")==true
                && GetComponent<LookAtScript>().Distance<1.6f)
			{

                // The Attack limit of 12 includes 0 and the punch ids 1–12. An opponent whose
                // Attack is a kick id (13 and up) is not made to dodge.
                if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(1).IsName("NoAttack") && OtherPlayerAnimC.GetComponent<Animator>().GetInteger("Attack") <= 12)
                {

                    OtherPlayerAnimC.GetComponent<Animator>().SetInteger("Attack", 0);

                    OtherPlayerAnimC.GetComponent<Animator>().Play("ExitAnim");
					OtherPlayerAnimC.SetInteger("DodgeInt", DodgeInt);
				}
			}

		}



	}

	/// <summary>
	/// Resets DodgeInt on this fighter's own Animator to 0, which undoes the value an opponent's
	/// SendDodge wrote here.
	/// </summary>
	public void CancledDodge()
	{
		PlayerAnimator.SetInteger("DodgeInt", 0);

	}

	public void TiredF()
	{
		// Nothing in this class sets TiredBool back to false.
		PlayerAnimator.SetBool("TiredBool", true);

	}

	public void KnockDown_SoundF()
	{


		// The clip is swapped before Play, so whatever that AudioSource was playing is cut off and
		// replaced.
		KnockDownSoundGO.GetComponent<AudioSource>().clip = GroundKOSound;

		KnockDownSoundGO.GetComponent<AudioSource>().Play();
	}
    /// <summary>
    /// Clears all eight step flags together, so no step transition fires again after the current
    /// move ends.
    /// </summary>
    public void EndOfMovement()
    {
        PlayerAnimator.SetBool("StepForward", false);
        PlayerAnimator.SetBool("StepBackward", false);
        PlayerAnimator.SetBool("StepRight", false);
        PlayerAnimator.SetBool("StepLeft", false);
        PlayerAnimator.SetBool("BigStepBackward", false);
        PlayerAnimator.SetBool("BigStepForward", false);
        PlayerAnimator.SetBool("BigStepLeft", false);  
        PlayerAnimator.SetBool("BigStepRight", false);
    }
    public void ResetInputScript()
	{

	}
	/// <summary>
	/// Turns this fighter's LookAtScript distance into a 0/1 "distance" float for the Animator. The
	/// comparison is strict: with neededDistance 1.2, a distance of 0.9 gives 0, while exactly 1.2
	/// gives 1.
	/// </summary>
	public void CheckDistance(float neededDistance)
	{
		if (PlayerAnimator.gameObject.GetComponent<LookAtScript>().Distance < neededDistance) 
		{
		
			PlayerAnimator.SetFloat ("distance", 0);
		}
		else
		{
			
			PlayerAnimator.SetFloat ("distance", 1);
		}
	}

	/// <summary>
	/// Clears StartFight on this GameObject's Animator rather than through PlayerAnimator.
	/// </summary>
	public void EndOfEtnry()
	{
		GetComponent<Animator> ().SetBool ("StartFight", false);
	}

	/// <summary>
	/// Resets KO and EndingInt together on this GameObject's Animator.
	/// </summary>
	public void EndingEnd()
	{
		GetComponent<Animator> ().SetInteger ("KO", 0);
		GetComponent<Animator> ().SetInteger ("EndingInt", 0);
	}

	public void IdleEnd()
	{
		GetComponent<Animator> ().SetInteger ("IdleInt", 0);
	}


	/// <summary>
	/// AttackFunction calls this for every id from 100 up, before the switch. It replaces the clip
	/// on this GameObject's AudioSource, so it cuts off any sound still playing there.
	/// </summary>
	public void BruceLeePunchSound()
	{
		if (BruceLeeBool == true) {
			GetComponent<AudioSource> ().clip = BruceLeePunchClip;
			GetComponent<AudioSource> ().Play ();
		}
	}
	
	/// <summary>
	/// Called from AttackFunction for kick ids 22, 33, 34 and 35; silent unless BruceLeeBool is
	/// set.
	/// </summary>
	public void BruceLeeKickSound_Smal()
	{
		if (BruceLeeBool == true) {
			GetComponent<AudioSource> ().clip = BruceLeeKick1Clip;
			GetComponent<AudioSource> ().Play ();
		}
	}
	
	/// <summary>
	/// Called from AttackFunction for kick ids 25, 28 and 31; silent unless BruceLeeBool is set.
	/// </summary>
	public void BruceLeeKickSound_Big()
	{
		if (BruceLeeBool == true) {
			GetComponent<AudioSource> ().clip = BruceLeeKick2Clip;
			GetComponent<AudioSource> ().Play ();
		}
	}



	/// <summary>
	/// Clears the attack id and all four HitCheckBool flags. Limb colliders and GameObjects stay as
	/// AttackFunction left them until its next call disarms them.
	/// </summary>
	public void EndOfAttack()
	{
		PlayerAnimator.SetInteger ("Attack", 0);
		MyLeftHand.HitCheckBool = false;
		MyRightHand.HitCheckBool = false;
		MyLeftLegLow.HitCheckBool = false;
		MyRightLegLow.HitCheckBool = false;
	}

	/// <summary>
	/// Only the hand flags are cleared, so a kick's leg flag stays set until EndOfAttack or the
	/// next AttackFunction call.
	/// </summary>
	public void EndOfHitTrigger()
	{
		MyLeftHand.HitCheckBool = false;
		MyRightHand.HitCheckBool = false;
	}

	/// <summary>
	/// Ends a hit reaction by zeroing both Passiv and Attack, so an attack interrupted by the
	/// reaction does not resume; only hand flags are cleared.
	/// </summary>
	public void EndOfPassiv()
	{

		
		PlayerAnimator.SetInteger ("Passiv", 0);
		PlayerAnimator.SetInteger ("Attack", 0);

		MyLeftHand.HitCheckBool = false;
		MyRightHand.HitCheckBool = false;
		
	}
	
	
	public void YouCanCounter()
	{
		YouCanCounterBool = true;
	}

	/// <summary>
	/// Clears the BlockBreaker flag on the Animator.
	/// </summary>
	public void BlockBreaker()
	{
		PlayerAnimator.SetBool ("BlockBreaker", false);
	}


	/// <summary>
	/// HeadBlockBool passes true and BodyBlockBool passes false to RandomBlock, and only when
	/// AI_Bool is false.
	/// </summary>
	public void HeadBlockBool()
	{
		if (AI_Bool == false)
			AI_CombatScript.RandomBlock (true);
	}

	public void BodyBlockBool()
	{
		if (AI_Bool == false)
			AI_CombatScript.RandomBlock (false);
	}
	
	
	public void EndOFKO()
	{
		PlayerAnimator.SetInteger ("KO", 0);
	}

	/// <summary>
	/// Clears both the block and any pending attack, plus the hand hit flags, so no punch can land
	/// after a block finishes.
	/// </summary>
	public void EndOfBlock()
	{
		PlayerAnimator.SetInteger ("Block", 0);
		PlayerAnimator.SetInteger ("Attack", 0);

		MyLeftHand.HitCheckBool = false;
		MyRightHand.HitCheckBool = false;
	}
	
	/// <summary>
	/// Turns a landed hit into one opponent reaction. It does nothing unless HittedEnemyBool is
	/// set, and clears the flag after forwarding AttackInt_Passiv.
	/// </summary>
	public void GotHitted2()
	{

		if (HittedEnemyBool == true) {
		
			PassivFunction ();
			HittedEnemyBool = false;
		}

	
	}

	public void HardBreakFalse()
	{
		PlayerAnimator.SetBool ("HardBreak", false);

	}

	/// <summary>
	/// Runs every physics step. The first two blocks cancel punches for the AI_Bool side while it
	/// blocks or reacts. The last block sets the three special buttons to white and enabled, or to
	/// gray and disabled, for the non-AI side.
	/// </summary>
	void FixedUpdate()
	{
		// Layer 5 not in "NoBlock" means a block state is active. In that case an active attack
		// layer 1 is forced back to "NoAttack".
		if (GetComponent<Animator> ().GetCurrentAnimatorStateInfo (5).IsName ("NoBlock") == false && AI_Bool == true) 
		{

			if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(1).IsName("NoAttack") == false)
			{

				GetComponent<Animator>().Play("NoAttack");
				// Only punch ids 1–12 are zeroed. A kick id keeps its value even though layer 1
				// was just forced to "NoAttack".
				if (PlayerAnimator.GetInteger ("Attack") <= 12 && PlayerAnimator.GetInteger("Attack") != 0) {
					
					PlayerAnimator.SetInteger ("Attack", 0);
					
				}


			}
		}

		// Layer 3 not in "NoPassiv" means a hit reaction is playing. Here the jump to "NoAttack"
		// happens only for a punch id 1–12, not for every active attack as in the block case
		// above.
		if (PlayerAnimator.GetCurrentAnimatorStateInfo (3).IsName ("NoPassiv") == false && AI_Bool == true) 
		{

			if( PlayerAnimator.GetInteger ("Attack")<=12 && PlayerAnimator.GetInteger ("Attack")>0)
			{
					PlayerAnimator.SetInteger ("Attack", 0);
				PlayerAnimator.Play("NoAttack");
			}
				
						
		}

		// Buttons are usable only when layer 4 is in "New State", BlockUp is false and layer 5 is
		// in "NoBlock". Any other combination greys them out.
		if (PlayerAnimator.GetCurrentAnimatorStateInfo(4).IsName("New State")==true && PlayerAnimator.GetBool("BlockUp") ==false
			&& PlayerAnimator.GetCurrentAnimatorStateInfo(5).IsName("NoBlock")) 
		{

				if(AI_Bool == false)
				{

					// Unity's != compares object identity, so once a handler has set GroundBtnGO1
					// to null, null != SuperPunchBtn1 is true and button 1 is updated again each
					// step.
					if(GroundBtnGO1 !=SuperPunchBtn1)
					{

						SuperPunchBtn1.GetComponent<Image>().color = Color.white;
						// Button.enabled switches the component that handles clicks; the button
						// stays visible. Visibility is handled separately with SetActive in the
						// SuperBtn handlers.
						SuperPunchBtn1.GetComponent<Button>().enabled = true;
					}

					if(GroundBtnGO2 !=SuperPunchBtn2)
					{
						SuperPunchBtn2.GetComponent<Image>().color = Color.white;
						SuperPunchBtn2.GetComponent<Button>().enabled = true;

					}
					if(GroundBtnGO3 !=SuperPunchBtn3)
					{
						
						SuperPunchBtn3.GetComponent<Button>().enabled = true;
						SuperPunchBtn3.GetComponent<Image>().color = Color.white;

					}
				}


		}
		else
		{
			if(AI_Bool == false)
			{
				
				if(GroundBtnGO1 !=SuperPunchBtn1)
				{
					SuperPunchBtn1.GetComponent<Image>().color = Color.gray;
					SuperPunchBtn1.GetComponent<Button>().enabled = false;
				}
				if(GroundBtnGO2 !=SuperPunchBtn2)
				{
					
					SuperPunchBtn2.GetComponent<Image>().color = Color.gray;
					SuperPunchBtn2.GetComponent<Button>().enabled = false;
				}
				if(GroundBtnGO3 !=SuperPunchBtn3)
				{
					
					SuperPunchBtn3.GetComponent<Button>().enabled = false;
					SuperPunchBtn3.GetComponent<Image>().color = Color.gray;
				}
				
			}
		}

	}

    public void CheckGeneration()
    {

    }
	/// <summary>
	/// Runs the action matching button 1's sprite, compared against the sprites on this
	/// GameObject's HealthScript. Each match also clears GroundBtnGO1 here and on ControllerScript.
	/// The checks are independent ifs, so if two of those sprite fields held the same sprite, both
	/// actions would run. If no sprite matches, the button is only hidden.
	/// </summary>
	public void SuperBtn1()
	{
		if (SuperPunchBtn1.GetComponent<Image>().sprite == GetComponent<HealthScript>().PunchImage) {
				
			SuperPunchesFunc();
			GetComponent<InputScript> ().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;

		}
		
		if (SuperPunchBtn1.GetComponent<Image>().sprite == GetComponent<HealthScript>().KickImage) {
				
			SuperHardKicksFunc();
			GetComponent<InputScript> ().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;
		}

        if (SuperPunchBtn1.GetComponent<Image>().sprite == GetComponent<HealthScript>().GroundImage) {
                
            ControllerScript.GroundTakeDowns();
			GetComponent<InputScript> ().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;
        }

        if (SuperPunchBtn1.GetComponent<Image>().sprite == GetComponent<HealthScript>().ClinchImage) {
			
			ControllerScript.ClinchFunction();
			GetComponent<InputScript> ().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;
		}
        if (SuperPunchBtn1.GetComponent<Image>().sprite == GetComponent<HealthScript>().Clinch_Knee_Image) {
			
			ControllerScript.Clinch_Knee_Kick();
			GetComponent<InputScript> ().GroundBtnGO1 = null;
			ControllerScript.GroundBtnGO1 = null;
		}


		// The button is always hidden first and shown again only while SuperBtn1Counter allows.
		// With the counter at 2, the button survives two more clicks and disappears on the third.
		SuperPunchBtn1.SetActive (false);

		if (SuperBtn1Counter > 0) {
			SuperPunchBtn1.SetActive (true);
			SuperBtn1Counter--;
		}
	}

	/// <summary>
	/// Same sprite dispatch as SuperBtn1 for button 2, but without a counter: the button always
	/// ends up hidden.
	/// </summary>
	public void SuperBtn2()
	{
		if (SuperPunchBtn2.GetComponent<Image>().sprite == GetComponent<HealthScript>().PunchImage) {
				
			SuperPunchesFunc();
			GetComponent<InputScript> ().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;

		}
		
		if (SuperPunchBtn2.GetComponent<Image>().sprite == GetComponent<HealthScript>().KickImage) {
				
			SuperHardKicksFunc();
			GetComponent<InputScript> ().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;
		}
		
		if (SuperPunchBtn2.GetComponent<Image>().sprite == GetComponent<HealthScript>().GroundImage) {
				
			ControllerScript.GroundTakeDowns();
			GetComponent<InputScript> ().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;
		}
		
		if (SuperPunchBtn2.GetComponent<Image>().sprite == GetComponent<HealthScript>().ClinchImage) {
			
			ControllerScript.ClinchFunction();
			GetComponent<InputScript> ().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;
		}
        if (SuperPunchBtn2.GetComponent<Image>().sprite == GetComponent<HealthScript>().Clinch_Knee_Image) {
			
			ControllerScript.Clinch_Knee_Kick();
			GetComponent<InputScript> ().GroundBtnGO2 = null;
			ControllerScript.GroundBtnGO2 = null;
		}

		SuperPunchBtn2.SetActive (false);
	}

	/// <summary>
	/// Same sprite dispatch for button 3, which also always ends up hidden.
	/// </summary>
	public void SuperBtn3()
	{
		if (SuperPunchBtn3.GetComponent<Image>().sprite == GetComponent<HealthScript>().PunchImage) {
				
			SuperPunchesFunc();
			GetComponent<InputScript> ().GroundBtnGO3 = null;
			ControllerScript.GroundBtnGO3 = null;

		}
		
		if (SuperPunchBtn3.GetComponent<Image>().sprite == GetComponent<HealthScript>().KickImage) {
				
			SuperHardKicksFunc();
			GetComponent<InputScript> ().GroundBtnGO3 = null;
			ControllerScript.GroundBtnGO3 = null;
		}
		
		if (SuperPunchBtn3.GetComponent<Image>().sprite == GetComponent<HealthScript>().GroundImage) {
				
			ControllerScript.GroundTakeDowns();
			GetComponent<InputScript> ().GroundBtnGO3 = null;
			ControllerScript.GroundBtnGO3 = null;
		}
		
		if (SuperPunchBtn3.GetComponent<Image>().sprite == GetComponent<HealthScript>().ClinchImage) {
			
			ControllerScript.ClinchFunction();
			GetComponent<InputScript> ().GroundBtnGO3 = null;
			ControllerScript.GroundBtnGO3 = null;
		}
        if (SuperPunchBtn3.GetComponent<Image>().sprite == GetComponent<HealthScript>().Clinch_Knee_Image) {
			
			ControllerScript.Clinch_Knee_Kick();
			GetComponent<InputScript> ().GroundBtnGO3 = null;
			ControllerScript.GroundBtnGO3 = null;
		}
		
		SuperPunchBtn3.SetActive (false);

	}


	/// <summary>
	/// Starts the next special punch from SuperPunchesF. For the AI_Bool side, a current attack is
	/// first cleared when layer 1 is not in "None", with EndOfAttack run when layer 4 is in "New
	/// State". BlockUp is dropped so the attack can start. With SuperPunchesF = [5, 11, 3],
	/// successive calls set Attack to 5, 11, 3, then 5 again.
	/// </summary>
	public void SuperPunchesFunc()
	{
		if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(1).IsName("None")==false && AI_Bool==true) {
			PlayerAnimator.SetInteger("Attack", 0);
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(4).IsName("New State")==true)
			{
				GetComponent<InputScript>().EndOfAttack();
			}
				}
		PlayerAnimator.SetBool ("BlockUp", false);

		PlayerAnimator.SetInteger ("Attack", SuperPunchesF[SuperPunchCounter]);
		if (SuperPunchAvaibleCounter > 0) {
			SuperPunchAvaibleCounter--;
			
		}
		
		SuperPunchCounter++;
		// Wraps after the last index; with three entries the counter goes 0, 1, 2, 0.
		if (SuperPunchCounter > SuperPunchesF.Count - 1) {
			SuperPunchCounter = 0;
		}
	}



    /// <summary>
    /// Kick counterpart of SuperPunchesFunc, cycling SuperKicksF. While SuperKicksAvaibleCounter is
    /// positive, it also reactivates SuperPunchBtn2, whichever button triggered it.
    /// </summary>
    public void SuperHardKicksFunc()
    {
		if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(1).IsName("None")==false && AI_Bool==true) {
			PlayerAnimator.SetInteger("Attack", 0);
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(4).IsName("New State")==true)
			{
				GetComponent<InputScript>().EndOfAttack();
			}
		}
        PlayerAnimator.SetBool("BlockUp", false);

        PlayerAnimator.SetInteger("Attack", SuperKicksF[SuperKicksCounter]);
        if (SuperKicksAvaibleCounter > 0)
        {
            SuperKicksAvaibleCounter--;

            SuperPunchBtn2.SetActive(true);
        }

        SuperKicksCounter++;
        // Same wrap rule as the punch counter; SuperKicksF must not be empty.
        if (SuperKicksCounter > SuperKicksF.Count - 1)
        {
            SuperKicksCounter = 0;
        }
    }

	/// <summary>
	/// Sets Attack to kick id 15 directly and hides button 3.
	/// </summary>
	public void HighKick()
	{
		PlayerAnimator.SetInteger("Attack", 15);
		SuperPunchBtn3.SetActive (false);
	}

    /// <summary>
    /// Arms one attack by id. It first disarms all four limbs, sets the opponent's LifeFloat,
    /// counts the attack and charges energy, and records the id as the opponent's KOInt. The switch
    /// then arms the limb and sets AttackInt_Passiv, PunchSound and KOInteger. Ids without a case
    /// (0, 40–99, above 110) leave every limb disarmed and AttackInt_Passiv at its previous value.
    /// </summary>
    public void AttackFunction(int AttackInt)
    {

        // Ids from 100 up request the punch sound first; the switch cases may add another sound
        // afterwards.
        if (AttackInt >= 100)
        {

            BruceLeePunchSound();

        }

        // Disarming every limb first keeps the previous attack's limb from still registering hits
        // during this one.
        MyLeftHand.gameObject.SetActive(false);
        MyRightHand.gameObject.SetActive(false);
        MyLeftLegLow.gameObject.SetActive(false);
        MyRightLegLow.gameObject.SetActive(false);


        MyLeftHand.HitCheckBool = false;
        MyRightHand.HitCheckBool = false;
        MyLeftLegLow.HitCheckBool = false;
        MyRightLegLow.HitCheckBool = false;

        MyLeftHand.GetComponent<CapsuleCollider>().enabled = false;
        MyRightHand.GetComponent<CapsuleCollider>().enabled = false;
        MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = false;
        MyRightLegLow.GetComponent<CapsuleCollider>().enabled = false;

        // The list is read before any counter or energy change, so an id outside AttackListDmg
        // throws after the limbs are already disarmed but before anything else changes.
        OtherPlayerAnimC.gameObject.GetComponent<HealthScript>().LifeFloat = AttackListDmg[AttackInt];

        // Id 7 counts as a punch and costs 10 energy. Id 13 or 101 counts as a kick and costs 20,
        // because only ids up to 12 take the punch branch.
        if (AttackInt <= 12)
        {

            TotalPunchesStarted++;

            GetComponent<HealthScript>().GetEnergy(-10);
        }
        else
        {

            TotalKicksStarted++;


            GetComponent<HealthScript>().GetEnergy(-20);

        }

        // KOInt receives the raw attack id, while each case below sets KOInteger to its own
        // per-attack value.
        OtherPlayerAnimC.GetComponent<HealthScript>().KOInt = AttackInt;

        // Ids 1–12 and 100–110 arm a hand and 13–39 arm a leg. Every case sets the HitScript flag
        // and enables the collider before activating the limb's GameObject. Ids 1–6 use
        // PunchSound1, 7–12 PunchSound2, and every higher id a kick sound.
        switch (AttackInt)
        {

            case 1:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 1;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 2;
                MyLeftHand.gameObject.SetActive(true);

                break;
            case 2:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 2;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 2;
                MyLeftHand.gameObject.SetActive(true);
                break;
            case 3:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 3;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;
                MyLeftHand.gameObject.SetActive(true);
                break;
            case 4:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 1;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 2;
                MyRightHand.gameObject.SetActive(true);
                break;
            case 5:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 4;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;
                MyRightHand.gameObject.SetActive(true);
                break;
            case 6:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 3;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;
                MyRightHand.gameObject.SetActive(true);
                break;


            // Ids 7–12 share PunchSound2 and KOInteger 1, and use the reaction codes 40–42 instead
            // of the low codes used by 1–6.
            case 7:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 40;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound2;



                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyLeftHand.gameObject.SetActive(true);

                break;
            case 8:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 41;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound2;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyLeftHand.gameObject.SetActive(true);
                break;
            case 9:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 40;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound2;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyLeftHand.gameObject.SetActive(true);
                break;

            case 10:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 40;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound2;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyRightHand.gameObject.SetActive(true);
                break;
            case 11:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 42;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound2;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyRightHand.gameObject.SetActive(true);
                break;
            case 12:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 42;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = PunchSound2;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyRightHand.gameObject.SetActive(true);
                break;

            // From here on, leg ids alternate between MyRightLegLow and MyLeftLegLow case by case,
            // so check the limb in each case when adding one.
            case 13:
                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 9;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 7;
                MyRightLegLow.gameObject.SetActive(true);
                break;

            case 14:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 7;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyRightLegLow.gameObject.SetActive(true);

                break;
            case 15:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 12;

                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;

                MyRightLegLow.gameObject.SetActive(true);
                break;

            case 16:
                MyLeftLegLow.HitCheckBool = true;
                MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 6;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyLeftLegLow.gameObject.SetActive(true);
                break;

            case 17:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 8;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyRightLegLow.gameObject.SetActive(true);
                break;


            case 18:
                MyLeftLegLow.HitCheckBool = true;
                MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 13;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 21;
                MyLeftLegLow.gameObject.SetActive(true);
                break;
            case 19:
                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 7;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyRightLegLow.gameObject.SetActive(true);
                break;
            case 20:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 12;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;
                MyRightLegLow.gameObject.SetActive(true);

                break;

            case 21:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 13;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 6;
                MyRightLegLow.gameObject.SetActive(true);
                break;

            // This case and ids 33–35 also request the small kick sound, and ids 25, 28 and 31 the
            // big one, on this fighter's AudioSource; all of these depend on BruceLeeBool.
            case 22:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                BruceLeeKickSound_Smal();
                AttackInt_Passiv = 30;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;
                MyRightLegLow.gameObject.SetActive(true);

                break;

            case 23:

                MyLeftLegLow.HitCheckBool = true;
                MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 13;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyLeftLegLow.gameObject.SetActive(true);
                break;
            case 24:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 13;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;
                MyRightLegLow.gameObject.SetActive(true);
                break;

            case 25:
                MyLeftLegLow.HitCheckBool = true;
                MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 13;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 1;

                MyLeftLegLow.gameObject.SetActive(true);
                BruceLeeKickSound_Big();
                break;

            case 26:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 13;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 6;
                MyRightLegLow.gameObject.SetActive(true);
                break;
            case 27:
                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 12;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;
                MyRightLegLow.gameObject.SetActive(true);
                break;
            case 28:

                MyLeftLegLow.HitCheckBool = true;
                MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 13;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 6;

                MyLeftLegLow.gameObject.SetActive(true);
                BruceLeeKickSound_Big();
                break;
            case 29:

                MyLeftLegLow.HitCheckBool = true;
                MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 12;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;

                MyLeftLegLow.gameObject.SetActive(true);

                break;
            case 30:
                //ist doppelt!
                MyLeftLegLow.HitCheckBool = true;
                MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 12;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;

                MyLeftLegLow.gameObject.SetActive(true);
                break;


            case 31:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 13;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;
                MyRightLegLow.gameObject.SetActive(true);
                BruceLeeKickSound_Big();
                break;

            case 32:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 30;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;
                MyRightLegLow.gameObject.SetActive(true);
                break;

            case 33:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 30;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;
                MyRightLegLow.gameObject.SetActive(true);

                BruceLeeKickSound_Smal();
                break;
            case 34:

                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                AttackInt_Passiv = 30;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;
                MyRightLegLow.gameObject.SetActive(true);

                BruceLeeKickSound_Smal();
                break;
            case 35:

                BruceLeeKickSound_Smal();
                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 12;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;
                MyRightLegLow.gameObject.SetActive(true);
                break;

            case 36:
                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 9;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 7;
                MyRightLegLow.gameObject.SetActive(true);


                break;
            case 37:

                MyLeftLegLow.HitCheckBool = true;
                MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 9;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 7;
                MyLeftLegLow.gameObject.SetActive(true);


                break;
            case 38:
                MyRightLegLow.HitCheckBool = true;
                MyRightLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 5;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 7;
                MyRightLegLow.gameObject.SetActive(true);

                break;
            case 39:

                MyLeftLegLow.HitCheckBool = true;
                MyLeftLegLow.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 13;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 2;
                MyLeftLegLow.gameObject.SetActive(true);
                break;


            // Ids 100–110 arm a hand but give the opponent KickSound1, or KickSound2 for 102 and
            // 104, and all count as kicks above.
            case 100:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 12;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 3;
                MyLeftHand.gameObject.SetActive(true);
                break;
            case 101:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 11;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 3;
                MyRightHand.gameObject.SetActive(true);
                break;
            case 102:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 12;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound2;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;
                MyLeftHand.gameObject.SetActive(true);
                break;
            case 103:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 12;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;
                MyRightHand.gameObject.SetActive(true);
                break;
            case 104:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 11;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound2;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 4;
                MyRightHand.gameObject.SetActive(true);
                break;
            case 105:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 11;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;
                MyLeftHand.gameObject.SetActive(true);
                break;
            case 106:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 10;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 21;
                MyLeftHand.gameObject.SetActive(true);
                break;
            case 107:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 10;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 21;
                MyRightHand.gameObject.SetActive(true);
                break;
            case 108:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 1;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;
                MyRightHand.gameObject.SetActive(true);
                break;
            case 109:
                MyLeftHand.HitCheckBool = true;
                MyLeftHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 1;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;
                MyLeftHand.gameObject.SetActive(true);
                break;
            case 110:
                MyRightHand.HitCheckBool = true;
                MyRightHand.GetComponent<CapsuleCollider>().enabled = true;
                AttackInt_Passiv = 5;
                OtherPlayerAnimC.GetComponent<HealthScript>().PunchSound = KickSound1;
                OtherPlayerAnimC.GetComponent<HealthScript>().KOInteger = 5;
                MyRightHand.gameObject.SetActive(true);
                break;

        }

    }

	/// <summary>
	/// Starts the opponent's hit reaction. Layer 3 gets full weight when the opponent's attack
	/// layer is idle, and half weight while it is mid-attack, which mixes the reaction with that
	/// attack. Then Passiv is set from AttackInt_Passiv.
	/// </summary>
	private void PassivFunction()
	{
		if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo (1).IsName ("NoAttack")) 
		{
			OtherPlayerAnimC.SetLayerWeight(3,1);
		}
		else
		{
			OtherPlayerAnimC.SetLayerWeight(3,0.5f);
			
		}

        // Only codes 1–14, 30 and 40–42 are forwarded, each unchanged. Any other value leaves
        // Passiv as it was. For example, punch id 5 stores code 4, so the opponent's Passiv
        // becomes 4.
        switch (AttackInt_Passiv)

        {
            case 1:

                OtherPlayerAnimC.SetInteger("Passiv", 1);
                break;
            case 2:

                OtherPlayerAnimC.SetInteger("Passiv", 2);
                break;
            case 3:

                OtherPlayerAnimC.SetInteger("Passiv", 3);
                break;
            case 4:

                OtherPlayerAnimC.SetInteger("Passiv", 4);
                break;
            case 5:

                OtherPlayerAnimC.SetInteger("Passiv", 5);
                break;
            case 6:

                OtherPlayerAnimC.SetInteger("Passiv", 6);
                break;
            case 7:

                OtherPlayerAnimC.SetInteger("Passiv", 7);
                break;
            case 8:

                OtherPlayerAnimC.SetInteger("Passiv", 8);
                break;
            case 9:

                OtherPlayerAnimC.SetInteger("Passiv", 9);
                break;
            case 10:

                OtherPlayerAnimC.SetInteger("Passiv", 10);
                break;
            case 11:

                OtherPlayerAnimC.SetInteger("Passiv", 11);
                break;
            case 12:

                OtherPlayerAnimC.SetInteger("Passiv", 12);
                break;
            case 13:

                OtherPlayerAnimC.SetInteger("Passiv", 13);
                break;
            case 14:

                OtherPlayerAnimC.SetInteger("Passiv", 14);
                break;
            case 30:

                OtherPlayerAnimC.SetInteger("Passiv", 30);
                break;
            case 40:

                OtherPlayerAnimC.SetInteger("Passiv", 40);
                break;
            case 41:
                OtherPlayerAnimC.SetInteger("Passiv", 41);
                break;
            case 42:
                OtherPlayerAnimC.SetInteger("Passiv", 42);
                break;
        }
    }





}
