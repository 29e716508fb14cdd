/*
 * Runs a timed button-mashing bar. Each press grows CurrentSize, while FixedUpdate shrinks it
 * every Interval seconds in proportion to how full it is, and eases the bar image toward the
 * target height. A public Start method sets a mode flag (player tackle, AI tackle, clinch,
 * submission damage, ground continue) and resets the bar through ResetMiniBar, which also
 * activates the object. Filling past the image's original height resolves the active mode as
 * success, while reaching CompleteEventTime first resolves it as timeout. Both paths set Animator
 * parameters on the two players, schedule Tackle ground transitions and notify the tutorial, then
 * deactivate the object, which stops FixedUpdate until the next start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CornerMiniGame : MonoBehaviour {

public GameObject TutorialGO;
 public GameObject GroundButtons;
  /// <summary>
  /// Presses needed to fill the bar from empty; with a 300-unit bar and a value of 20, each press
  /// adds 15 units of height.
  /// </summary>
  public float IntervallGet; 
  /// <summary>
  /// Seconds between decay ticks in FixedUpdate.
  /// </summary>
  public float Interval;
  public Image ProgressBarImg;
  /// <summary>
  /// Overwritten in Awake with the bar image's design height.
  /// </summary>
  public float MaxSizeF;
  public float SizeMultiplicator;
  private float timer;
  /// <summary>
  /// Time limit of the current event; ResetMiniBar restores 2.5 s, and some start methods raise it
  /// afterwards.
  /// </summary>
  public float CompleteEventTime = 2.5f;
  public float HardTime;
  public float CurrentSize;
  public GameObject Player_1;
  public GameObject Player_2;
  public float RegenPowerClinch_AI;
  /// <summary>
  /// Regen granted during the current clinch; the AI branch ends the clinch once this exceeds 15%
  /// of Player_2's StartLife.
  /// </summary>
  private float Regend_Max_Life;
  public bool TutorialBool;
 
/// <summary>
/// Velocity state for SmoothDamp, passed by ref each frame, so it must persist as a field.
/// </summary>
private Vector2 BarVelocity;
  public float EventTimer;
  public bool Player1_DMG_MiniGame = false;
  public bool Player2_DMG_MiniGame = false;
 private float MaxHealth_Player1;
 private float MaxHealth_Player2;
 
 private float Damage_Tick_Player1;
 private float Damage_Tick_Player2;

  public CameraScript MainCamScript;
 private int I_TackledownCounter = 0;



public bool Clich_Stay_Event;
 private bool Player1_Started_Clinch;

 public bool AI_TackleDownBool;
 public bool PlayerTackleDown;
 public bool PlayerGetTackledContinue;
 public bool PlayerPlayer_On_Ground;
/// <summary>
/// Cycles 3, 4, 2 on successive clinches, giving decay multipliers of 2.25, 3.0 and 1.5.
/// </summary>
private int ClinchInt_Player_Clinch_Attacker = 2;
 /// <summary>
 /// Chooses whose Tackle ends the submission and with what delay; only 0, 1, 4 and 5 are handled.
 /// </summary>
 public int SubmissionEventInt;
 
 public int PlayerGetTackledContinue_Counter;
  public int Player1DmgMiniGame_Counter = 1;
 public int Player_On_Ground_Counter = 4;
 public int AI_TackleStrength = 3;
 
 public void ButtonPushEnergy ()
 {

 // Each press adds one unit, and the bar snaps to the new height here; FixedUpdate then eases it
 // toward CurrentSize after decay.
 CurrentSize ++;

 	RectTransform tr = ProgressBarImg.GetComponent<RectTransform>();
	
  tr.sizeDelta = new Vector2 (tr.sizeDelta.x, CurrentSize * SizeMultiplicator);




 if (Player1_DMG_MiniGame)
 {
 
 // In Player 1's damage mode, every press passes a negative tick (StartLife/150 from Awake) to
 // Player_2's health.
 Player_2.GetComponent<HealthScript>().LifeFloat = - Damage_Tick_Player2;
 
Player_2.GetComponent<HealthScript>().GetLifeGround(500);
   

 }


  if (Clich_Stay_Event)
 {
 
 if (Player1_Started_Clinch ==  true)
 {

  // Regen per press scales with fill: StartLife 100 and a half-full bar give 0.5 × 0.5 = 0.25, and
  // the same amount accumulates in Regend_Max_Life.
  Player_1.GetComponent<HealthScript>().LifeFloat = (Player_1.GetComponent<HealthScript>().StartLife / 200.0f) * tr.sizeDelta.y / MaxSizeF;
  Regend_Max_Life += (Player_1.GetComponent<HealthScript>().StartLife / 200.0f) * tr.sizeDelta.y / MaxSizeF;
  Player_1.GetComponent<HealthScript>().UpdateLife();
 }
 
 if (Player1_Started_Clinch !=  true)
 {
 
   // When Player 2 started the clinch, pressing lowers the AI regen multiplier used in
   // FixedUpdate: 1.25 with an empty bar, 0.25 with a full one.
   RegenPowerClinch_AI = 1.25f - ( tr.sizeDelta.y / MaxSizeF);
 
 
 }
 
 
 
 
 }
 
 
 
 // The height exceeds MaxSizeF only when CurrentSize passes IntervallGet; the bar is clamped and
 // the active mode resolves as success.
 if (tr.sizeDelta.y  > MaxSizeF)
 {
 
 tr.sizeDelta = new Vector2 (tr.sizeDelta.x, MaxSizeF);
 
 if (PlayerTackleDown)
 {
 
  Player_1.GetComponent<Tackle>().ContinueGround ();
  
  PlayerTackleDown = false;
  
 }
 
 
// Filling against an AI tackle makes both players play the reject animation and ends Player_2's
// ground state after 1.4 s.
if (AI_TackleDownBool)
{


     AI_TackleDownBool = false;
 Player_2.GetComponent<LookAtScript>().TimerFloat = 2.0f;
 Player_1.GetComponent<LookAtScript>().TimerFloat = 2.0f;
 Player_2.GetComponent<Tackle>().EndGroundDelay (1.4f);
 
 Player_1.GetComponent<Animator>().SetBool("RejectTacle", true);
Player_2.GetComponent<Animator>().SetBool("RejectTacle", true);

}



if (Player2_DMG_MiniGame)
{

Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);

 // A second EndGroundDelay call follows, picked by SubmissionEventInt; values other than 0, 1, 4
 // and 5 add none.
 Player_2.GetComponent<Tackle>().EndGroundDelay (1.75f);
 
 Player2_DMG_MiniGame = false;
 
 if (SubmissionEventInt == 1)
 {
  
 Player_2.GetComponent<Tackle>().EndGroundDelay (1.95f);
 }
 
 if (SubmissionEventInt == 4)
 {
  
 Player_2.GetComponent<Tackle>().EndGroundDelay (0.75f);
 }
 
 if (SubmissionEventInt == 5)
 {
  
 Player_2.GetComponent<Tackle>().EndGroundDelay (0.75f);
 }
 
 if (SubmissionEventInt == 0)
 {
  
 Player_2.GetComponent<Tackle>().EndGroundDelay (0.75f);
 }
 
 
 Player2_DMG_MiniGame = false;
 
                     // This mode deactivates directly here instead of going through the closing
                     // check below.
                     gameObject.SetActive(false);
                     
}

	if (PlayerGetTackledContinue)
	{

 Player_1.GetComponent<Tackle>().ContinueGroundDelay ();
 PlayerGetTackledContinue = false;
 
 
 Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
 
                   
		
	}
	
	
	
	if (PlayerPlayer_On_Ground)
	{
	 Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_1.GetComponent<Tackle>().EndGroundDelay (1.25f);
 
 PlayerPlayer_On_Ground = false;
 
 if (TutorialBool)
 {

    TutorialGO.GetComponent<TutorialScript>().END_Ground ();

}
		
	}
	
	
	// This check closes the tackle and ground modes. Player 1's damage mode and the clinch have no
	// fill outcome here and stay open until FixedUpdate ends them.
	if (!Player1_DMG_MiniGame && !Player2_DMG_MiniGame)
	{
 if (!Clich_Stay_Event )
 {
 
 Player1DmgMiniGame_Counter = 1;
 
 gameObject.SetActive(false);
}
	}

	
}
 
 }
 
void Awake ()
{


// Must run while the bar image still has its design height, because that height becomes MaxSizeF
// below.
MaxHealth_Player1 = Player_1.GetComponent<HealthScript>().StartLife;
MaxHealth_Player2 = Player_2.GetComponent<HealthScript>().StartLife;


// Each damage tick is 1/150 of StartLife; 150 gives a tick of 1.
Damage_Tick_Player1 = MaxHealth_Player1 / 150.0f;
 
Damage_Tick_Player2 = MaxHealth_Player2 / 150.0f;



	RectTransform tr = ProgressBarImg.GetComponent<RectTransform>();
	
	  MaxSizeF = tr.sizeDelta.y;
	
 // A 300-unit bar with IntervallGet 20 gives a SizeMultiplicator of 15.
 SizeMultiplicator = MaxSizeF / IntervallGet;
	
	  CurrentSize = 0.0f;
	  tr.sizeDelta = new Vector2 (tr.sizeDelta.x, 0.0f); 
	  
	  Player1DmgMiniGame_Counter = 1;
	  
	  // The object starts inactive, so FixedUpdate runs only after a start method activates it.
	  gameObject.SetActive(false);
	  
	  
	
}

/// <summary>
/// Clears timers and the bar but keeps the mode flags. Callers must set CompleteEventTime or
/// EventTimer overrides after calling this, since it restores 2.5 s and zero.
/// </summary>
void ResetMiniBar ()
{

CompleteEventTime = 2.5f;

timer = 0.0f;
EventTimer = 0.0f;

 CurrentSize = 0.0f;

  RectTransform tr = ProgressBarImg.GetComponent<RectTransform>();
	  tr.sizeDelta = new Vector2 (tr.sizeDelta.x, 0.0f);
	  
	  
	  
	                     gameObject.SetActive(true);
	  
	  
	  
	  
	
}
/// <summary>
/// Also clears every mode flag except Clich_Stay_Event, then activates the object.
/// </summary>
public void ResetMiniBarAll ()
{

CompleteEventTime = 2.5f;

timer = 0.0f;
EventTimer = 0.0f;

 CurrentSize = 0.0f;

  RectTransform tr = ProgressBarImg.GetComponent<RectTransform>();
	  tr.sizeDelta = new Vector2 (tr.sizeDelta.x, 0.0f);
	  
Player1_DMG_MiniGame = false;
Player2_DMG_MiniGame = false;

PlayerTackleDown = false;
AI_TackleDownBool = false;

PlayerGetTackledContinue = false;
	PlayerPlayer_On_Ground = false;
	 
	  
	                     gameObject.SetActive(true);
	  
	  
	  
	  
	
}

 
public void StartMiniGameDMG_Player1 ()
{

Player1_DMG_MiniGame = true;

ResetMiniBar ();
CompleteEventTime = 5.0f;

// A counter of 4 makes this mode decay four times the base rate; the timeout path sets it back to
// 1.
Player1DmgMiniGame_Counter = 4;

                     gameObject.SetActive(true);

  
}

public void StartMiniGameDMG_Player2 ()
{

Player2_DMG_MiniGame = true;

ResetMiniBar ();
CompleteEventTime = 5.0f;


                     gameObject.SetActive(true);

  
}

 
 public void StartMiniGameTackleDown ()
 {
 // The tackle decay multiplier cycles 1, 2, 3, 1 on successive calls.
 I_TackledownCounter++;
 
 if (I_TackledownCounter > 3)
 {
 
 I_TackledownCounter = 1;
 
 }
 
  PlayerTackleDown = true;
  ResetMiniBar();
  

  if (TutorialBool)
  {
      // A negative start gives the tutorial about 102.5 s before the timeout fires.
      EventTimer = -100.0f;
  }
  
 if (TutorialBool)
 {

    TutorialGO.GetComponent<TutorialScript>().FreezeTutorial_TakeDown ();

}
  
  
 }
 
 
public void StartStay_Clinch_Attacker (bool Player_Attacker )
{

if (TutorialBool)
 {
 

    TutorialGO.GetComponent<TutorialScript>().FreezeTutorial_Clinch ();




}

 // Restores full AI regen power and clears the regen total for the new clinch.
 RegenPowerClinch_AI = 1.25f;
 Regend_Max_Life = 0;
 
ClinchInt_Player_Clinch_Attacker++;

if (ClinchInt_Player_Clinch_Attacker > 4)
{

ClinchInt_Player_Clinch_Attacker = 2;

}


 // True means Player 1 regenerates per press; false means Player_2 regenerates on each interval
 // tick.
 Player1_Started_Clinch= Player_Attacker;

MainCamScript.CamShakingBool = true;

Clich_Stay_Event = true;

ResetMiniBar();
// Set after ResetMiniBar so the 2.5 s default does not overwrite it.
CompleteEventTime = 3.75f;

}
 

 public void AI_TackleDown ()
 {
 
 // Strength cycles 2, 1, 4, 3, 2 on successive calls; the tutorial forces 6.
 AI_TackleStrength--;
 
 if (AI_TackleStrength < 1)
 {
 
 AI_TackleStrength = 4;
 
 }
 
 
 if (TutorialBool)
 {
 
 AI_TackleStrength = 6;
 
 }
 
 
 AI_TackleDownBool = true;
  ResetMiniBar();
 }
 
 
 public void StartContinueMiniGame ()
 {
 
 

  
 
 GroundButtons.SetActive(false);
 
 
  ResetMiniBar();
  PlayerGetTackledContinue = true;
  
  // The counter cycles 1, 2, 3, 4, 0; at 0 this mode's bar does not decay.
  PlayerGetTackledContinue_Counter++;
  
  if (PlayerGetTackledContinue_Counter > 4)
  {
  
  PlayerGetTackledContinue_Counter = 0;
  
   }
   
    if (TutorialBool)
    {
    PlayerGetTackledContinue_Counter = 1;
    EventTimer = -100.0f;
  
   }
   
   
 }
 
 
 
  public void StartContinueMiniGame_Player_On_Ground ()
 {
 
 

  
 
 GroundButtons.SetActive(false);
 
 
  ResetMiniBar();
  
  // The counter cycles 3, 2, 1, 4; the tutorial sets 0, which removes decay.
  Player_On_Ground_Counter--;
  
  PlayerPlayer_On_Ground = true;
  
  if (Player_On_Ground_Counter < 1)
  {
  
  Player_On_Ground_Counter = 4;
  
  }
  
   
    if (TutorialBool)
    {
    Player_On_Ground_Counter = 0;
    
    TutorialGO.GetComponent<TutorialScript>().FreezeGround_bottom_Clinch_Hints ();
  
   }
   
 }

 void FixedUpdate () {
 
 // Inside FixedUpdate, Time.deltaTime returns the fixed step, so timer counts physics time.
 timer += Time.deltaTime;
 
 
 
  RectTransform tr = ProgressBarImg.GetComponent<RectTransform>();
  
 
 if (timer > Interval)
 {
 
 
  if (Clich_Stay_Event)
 {
 
 if (Player1_Started_Clinch ==  false)
 {
   // AI regen per tick is half a percent of Player_2's StartLife times RegenPowerClinch_AI.
   Player_2.GetComponent<HealthScript>().LifeFloat = (Player_2.GetComponent<HealthScript>().StartLife / 200.0f) * RegenPowerClinch_AI;
    Regend_Max_Life += (Player_2.GetComponent<HealthScript>().StartLife / 200.0f) * RegenPowerClinch_AI;
  Player_2.GetComponent<HealthScript>().UpdateLife();
  
  // With StartLife 100 the cap is 15; at full power (0.625 per tick) it is passed on the 25th
  // tick.
  if (Regend_Max_Life > (Player_2.GetComponent<HealthScript>().StartLife * 0.15f))
 {
 
 MainCamScript.CamShakingBool = false;
 
Clich_Stay_Event = false; 
 Regend_Max_Life = 0;
 
Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 
 Player_2.GetComponent<HealthScript>().CriticalCounter -= 4;
 
  Player_1.GetComponent<Tackle>().EndGroundDelay (0.35f);
  
 if (TutorialBool)
 {

    TutorialGO.GetComponent<TutorialScript>().EndOf_Clinch_Event_Tutorial ();

}
                     gameObject.SetActive(false);

}
 
 
 }
 
 
 }
 
 
  if (Player1_DMG_MiniGame)
 {
 

 
 // Decay is proportional to fill. HardTime 1, counter 4, IntervallGet 20 and CurrentSize 10 remove
 // 1 × 4 × 0.85 × 0.5 = 1.7.
 CurrentSize -=  HardTime * Player1DmgMiniGame_Counter * 0.85f * (CurrentSize  / IntervallGet);
 

 }
 
 
      if (PlayerGetTackledContinue)
 {
 
CurrentSize -=  HardTime * PlayerGetTackledContinue_Counter * 0.85f * (CurrentSize  / IntervallGet);

 
 }
 
     if (PlayerPlayer_On_Ground)
 {
 
 
 
 CurrentSize -=  HardTime * Player_On_Ground_Counter * 0.85f * (CurrentSize  / IntervallGet);

 
 }
 
 
 
 
     if (PlayerTackleDown)
 {
 
 CurrentSize -=  HardTime * I_TackledownCounter * 0.85f * (CurrentSize  / IntervallGet);
 

 
 }
 
 
     if (AI_TackleDownBool)
 {
 
 CurrentSize -=  HardTime  * AI_TackleStrength * 0.85f * (CurrentSize  / IntervallGet);
 
 
 }
 
 
 
  if (Player2_DMG_MiniGame)
 {
 

// Player 2's damage mode decays at a fixed factor of 2.5 and hurts Player_1 every tick, mirroring
// the per-press damage to Player_2.
CurrentSize -=  HardTime * 2.5f * (CurrentSize  / IntervallGet);

 
 
 Player_1.GetComponent<HealthScript>().LifeFloat = - Damage_Tick_Player1;
 
Player_1.GetComponent<HealthScript>().GetLifeGround(500);
   

 }
 
 if (Clich_Stay_Event)
 {
 
 CurrentSize -=  HardTime * (ClinchInt_Player_Clinch_Attacker * 0.75f) * (CurrentSize  / IntervallGet);
 
 
 
 }

   
   
  // Keeps decay from driving the target height below zero.
  if (CurrentSize <0.0f)
 {
 
 CurrentSize = 0.0f;
 

 
 }
 
 
 timer = 0.0f;

if (tr.sizeDelta.y > MaxSizeF)
 {
 
 // Same success outcomes as a filling press, except the bar restarts from empty instead of being
 // clamped.
 tr.sizeDelta = new Vector2 (tr.sizeDelta.x, 0.0f);
 
 
 
   if (PlayerTackleDown)
 {
 
  Player_1.GetComponent<Tackle>().ContinueGround ();
  
  PlayerTackleDown = false;
  
 }
 
  if (Clich_Stay_Event)
 {
 
 
 MainCamScript.CamShakingBool = false;
 
  Player_1.GetComponent<Tackle>().EndGroundDelay (0.35f);
 
 
 Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 
  if (TutorialBool)
 {

    TutorialGO.GetComponent<TutorialScript>().EndOf_Clinch_Event_Tutorial ();

}
 
 Clich_Stay_Event = false;
 
 }
 
  if (AI_TackleDownBool)
 {
 
 
 MainCamScript.GroundBool = false;
 
  Player_2.GetComponent<Tackle>().EndGroundDelay (1.25f);
 
       AI_TackleDownBool = false;
 }
 
 
 
 
 
  
 
     if (PlayerGetTackledContinue)
	 {
 
 

 Player_1.GetComponent<Tackle>().ContinueGroundDelay ();
 PlayerGetTackledContinue = false;
 
 
 Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
 
                   
		
	}
	
	
	
	if (PlayerPlayer_On_Ground)
	{
	 
 
 Player_1.GetComponent<Tackle>().EndGround ();
 
 Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 
 PlayerPlayer_On_Ground = false;
 
       if (TutorialBool)
 {

    TutorialGO.GetComponent<TutorialScript>().END_Ground ();

}
		
	}

	
	
	   if (!Player1_DMG_MiniGame && !Player2_DMG_MiniGame)
{

if (!Clich_Stay_Event )
 {



 Player1DmgMiniGame_Counter = 1;
 
 gameObject.SetActive(false);
 
}
  }
}
 

  }

   // Eases the displayed height toward CurrentSize with a smooth time of one second; BarVelocity carries
   // the velocity between steps.
   tr.sizeDelta = Vector2.SmoothDamp(tr.sizeDelta, new Vector2 (tr.sizeDelta.x, CurrentSize * SizeMultiplicator), ref BarVelocity, 1.0f);
     
     

 EventTimer += Time.deltaTime;
 
 
 // The timeout fires only while the displayed bar is below full height. It resolves the active
 // mode as a failure, then deactivates the object.
 if (EventTimer > CompleteEventTime)
 {
 
 if (tr.sizeDelta.y < MaxSizeF)
 {
 


if (tr.sizeDelta.y > MaxSizeF)
 {
 
 tr.sizeDelta = new Vector2 (tr.sizeDelta.x, MaxSizeF);
 
 }


 EventTimer = 0.0f;
 
 // A player tackle that times out is rejected: both players play RejectTacle, and Player_1 leaves
 // the ground after 1.4 s.
 if (PlayerTackleDown)
 {
 

    MainCamScript.GroundBool = false;
 
 
  Player_1.GetComponent<Tackle>().EndGroundDelay (1.4f);
  Player_1.GetComponent<LookAtScript>().TimerFloat = 2.0f;
  
    Player_2.GetComponent<LookAtScript>().TimerFloat = 2.0f;
  Player_1.GetComponent<Animator>().SetBool("RejectTacle", true);
Player_2.GetComponent<Animator>().SetBool("RejectTacle", true);
 PlayerTackleDown = false;
 }
 
 
	 
	  if (Clich_Stay_Event)
 {
 
 Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 
 
 
 Player_1.GetComponent<Tackle>().EndGroundDelay (0.35f);
 
 
 
	   MainCamScript.CamShakingBool = false;
 	 Clich_Stay_Event = false;
 	   if (TutorialBool)
 {

    TutorialGO.GetComponent<TutorialScript>().EndOf_Clinch_Event_Tutorial ();

}
 
 
 }
 
 if (AI_TackleDownBool)
 {
    MainCamScript.GroundBool = false;
   

 
 // An AI tackle that is not escaped in time continues to the ground.
 Player_2.GetComponent<Tackle>().ContinueGround ();
 
       AI_TackleDownBool = false;
 }
 
 
 
 
  
 
     if (PlayerGetTackledContinue)
	 {
 
 Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
    MainCamScript.GroundBool = false;
 

 Player_1.GetComponent<Tackle>().EndGroundDelay (1.75f);
 PlayerGetTackledContinue = false;
 
 
      
		
	}
	
	
	
	if (PlayerPlayer_On_Ground)
	{
	 Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 501);
 
 Player_1.GetComponent<Tackle>().ContinueGround ();
 
 PlayerPlayer_On_Ground = false;
 
      
		
	}
	
	
	
 if (Player1_DMG_MiniGame)
 {
    MainCamScript.GroundBool = false;
 
    Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 
  // SubmissionEventInt 0 ends Player_2's ground state; 1, 4 and 5 end Player_1's with their own
  // delays.
  if (SubmissionEventInt == 1)
 {
  
 Player_1.GetComponent<Tackle>().EndGroundDelay (1.95f);
 }
 
 if (SubmissionEventInt == 4)
 {
  
 Player_1.GetComponent<Tackle>().EndGroundDelay (0.75f);
 }
 
 if (SubmissionEventInt == 5)
 {
  
 Player_1.GetComponent<Tackle>().EndGroundDelay (0.75f);
 }
 
 if (SubmissionEventInt == 0)
 {
  
 Player_2.GetComponent<Tackle>().EndGroundDelay (0.75f);
 }
 
 
 Player1_DMG_MiniGame = false;
 }
 
 if (Player2_DMG_MiniGame)
 {
    MainCamScript.GroundBool = false;
 


 Player_1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 Player_2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
 if (SubmissionEventInt == 1)
 {
  
 Player_1.GetComponent<Tackle>().EndGroundDelay (1.95f);
 }
 
 if (SubmissionEventInt == 4)
 {
  
 Player_1.GetComponent<Tackle>().EndGroundDelay (0.75f);
 }
 
 if (SubmissionEventInt == 5)
 {
  
 Player_1.GetComponent<Tackle>().EndGroundDelay (0.75f);
 }
 
 if (SubmissionEventInt == 0)
 {
  
 Player_2.GetComponent<Tackle>().EndGroundDelay (0.75f);
 }
 Player2_DMG_MiniGame = false;
 }
 
 
 // Whichever mode timed out, the counter returns to 1 and the mini-game closes.
 Player1DmgMiniGame_Counter = 1;
 gameObject.SetActive(false);
}
 } 
  

  }
 
 }
