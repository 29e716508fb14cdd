/*
 * Turns touch, joystick and keyboard input into Animator parameters for the player's fighter, and
 * starts takedown, throw-down and clinch sequences against the AI opponent. Punch methods
 * alternate between two attack codes using one shared flag. Each grapple method turns off input
 * UI, rage, AI and hit colliders, makes both bodies kinematic triggers, rebinds both Animators,
 * gives them paired SubmissionInt values, sets their spacing and then passes control to the
 * mini-game script. Update polls keys every frame and eases the player toward ClinchStayPos after
 * a clinch starts. It also enables or greys the three ground buttons based on distance, fighters
 * in the ring and the opponent's layer-4 state.
 */
using UnityEngine;
using System.Collections;

public class Controller : MonoBehaviour {

public Animator PlayerAnimator;
public bool WalkBool;

public TouchScript touchscript;
public GameObject JoyStickGO;

public HealthScript MyHealthScript;

public LookAtScript LookAtPlayer2Script;


public int LeftRight;
/// <summary>
/// Shared by every punch method. False picks the first code of a pair and true picks the second,
/// and each call flips it, so repeated taps alternate sides.
/// </summary>
public bool LastPunchLeftBool;
/// <summary>
/// While true, all six punch methods return without changing anything.
/// </summary>
public bool NoPunchesKnockedOn;


public InputScript OtherPlayerInputScript;

public Animator OtherPlayerAnimC;


public CornerMiniGame MiniGameBorderScript;
public MidPosition MidPositionScript;
public CameraScript CamScript;


/// <summary>
/// GameObjects that ColliderOff deactivates and ColliderON reactivates. Every element must be
/// assigned, because both loops dereference each entry without a null check.
/// </summary>
public GameObject[] Player1Collider;
public GameObject[] Player2Collider;


public RandomRage RageScript1;
public RandomRage RageScript2;

/// <summary>
/// The order of takedown types that GroundTakeDowns cycles through. 1 runs GroundFunction and 2
/// runs GroundFunction_ThrowDown. Any other value makes that call do nothing.
/// </summary>
public System.Collections.Generic.List<int> TakeDownList = new System.Collections.Generic.List<int>();
private bool GroundTakeDown_Once;
/// <summary>
/// Index into TakeDownList. It is advanced before it is read, so from its starting value of 0 the
/// first call uses index 1, or index 0 if the list has one entry.
/// </summary>
private int GroundTakeDown_Counter;


/// <summary>
/// Set by both clinch methods. Update then eases the player toward ClinchStayPos until about 1.5
/// seconds of scaled time have passed.
/// </summary>
private bool ClinchPosFixBool;
/// <summary>
/// Anchor for the clinch. The clinch methods copy its rotation onto the player, and Update smooths
/// the player toward its position.
/// </summary>
public Transform ClinchStayPos;


/// <summary>
/// Update recomputes these three buttons every frame. Each is enabled with a white image or
/// disabled with a gray one, and an unassigned button is skipped.
/// </summary>
public GameObject GroundBtnGO1;
public GameObject GroundBtnGO2;
public GameObject GroundBtnGO3;



public int SlowMotionCounter;

public GameObject GroundArmbarPos;

public GameObject HipsGO;

public Transform TackleFinalPos;

/// <summary>
/// Deactivated by every grapple method after both RandomRage scripts are reset.
/// </summary>
public GameObject RageGO;

/// <summary>
/// Sets time back to normal speed. Only GroundFunction slows time, to 0.4.
/// </summary>
public void ContinueTime()
{
	Time.timeScale = 1;
}

/// <summary>
/// Release handler. 0 clears ForwardBool, 1 BackwardBool, 2 LeftBool and 3 RightBool. Any other
/// value is ignored.
/// </summary>
public void SendInput(int InputInt)
        {
       	if (InputInt == 0)
        	{
        	ForwardEnd();
        	}
        	if (InputInt == 1)
        	{
        	BackwardEnd();
        	}
        	if (InputInt == 2)
        	{
        	UpEnd();
        	}
        	if (InputInt == 3)
        	{
        	DownEnd();
        	}
        }

/// <summary>
/// Press handler with the same index mapping as SendInput, but it sets the bools to true.
/// </summary>
public void SendInput2(int InputInt)
        {
       	if (InputInt == 0)
        	{
        	Forward();
        	}
        	if (InputInt == 1)
        	{
        	Backward();
        	}
        	if (InputInt == 2)
        	{
        	Up();
        	}
        	if (InputInt == 3)
        	{
        	Down();
        	}
        }

public void Forward()
{
PlayerAnimator.SetBool("ForwardBool",true);
}
public void Backward()
{
PlayerAnimator.SetBool("BackwardBool",true);
}

/// <summary>
/// Up drives LeftBool and Down drives RightBool, matching SendInput index 2 and 3.
/// </summary>
public void Up()
{
PlayerAnimator.SetBool("LeftBool",true);
}
public void Down()
{
PlayerAnimator.SetBool("RightBool",true);
}

public void ForwardEnd()
{
PlayerAnimator.SetBool("ForwardBool",false);
}
public void BackwardEnd()
{
PlayerAnimator.SetBool("BackwardBool",false);
}

public void UpEnd()
{
PlayerAnimator.SetBool("LeftBool",false);
}
public void DownEnd()
{
PlayerAnimator.SetBool("RightBool",false);
}














/// <summary>
/// Head jab that alternates between Attack codes 1 and 4. For example, with the flag false it sets
/// 1 and the flag becomes true, and the next tap sets 4 and the flag becomes false.
/// </summary>
public void TapJabHead()
  {

    if (NoPunchesKnockedOn == false)
    {

     // If layer 1 is still in LeftJab, the flag is forced true so this tap sends 4 and does not
     // repeat the same side.
     if (PlayerAnimator.GetCurrentAnimatorStateInfo(1).IsName("LeftJab"))
        {
           LastPunchLeftBool = true;
        }
        
        
        
      if (LastPunchLeftBool == false)
        {
        PlayerAnimator.SetInteger("Attack", 1);
        LastPunchLeftBool = true;
        }
        
      else
        {
        PlayerAnimator.SetInteger("Attack", 4);
        LastPunchLeftBool = false;
        }

      }
    }



/// <summary>
/// Body jab following the same pattern with codes 7 and 10. Code 10 is forced while layer 1 is in
/// LeftJabBody.
/// </summary>
public void TapJabBody()
  {

    if (NoPunchesKnockedOn == false)
    {

     if (PlayerAnimator.GetCurrentAnimatorStateInfo(1).IsName("LeftJabBody"))
        {
           LastPunchLeftBool = true;
        }
        
        
        
      if (LastPunchLeftBool == false)
        {
        PlayerAnimator.SetInteger("Attack", 7);
        LastPunchLeftBool = true;
        }
        
      else
        {
        PlayerAnimator.SetInteger("Attack", 10);
        LastPunchLeftBool = false;
        }

      }
    }






/// <summary>
/// Hook with codes 2 and 5. Code 5 is forced while layer 1 is in LeftHook.
/// </summary>
public void SwipeR()
  {

    if (NoPunchesKnockedOn == false)
    {

     if (PlayerAnimator.GetCurrentAnimatorStateInfo(1).IsName("LeftHook"))
        {
           LastPunchLeftBool = true;
        }
        
        
        
      if (LastPunchLeftBool == false)
        {
        PlayerAnimator.SetInteger("Attack", 2);
        LastPunchLeftBool = true;
        }
        
      else
        {
        PlayerAnimator.SetInteger("Attack", 5);
        LastPunchLeftBool = false;
        }

      }
    }




/// <summary>
/// Low swipe with codes 8 and 11. Code 11 is forced while layer 1 is in RightUppercutBody.
/// </summary>
public void SwipeRLow()
  {

    if (NoPunchesKnockedOn == false)
    {

     if (PlayerAnimator.GetCurrentAnimatorStateInfo(1).IsName("RightUppercutBody"))
        {
           LastPunchLeftBool = true;
        }
        
        
        
      if (LastPunchLeftBool == false)
        {
        PlayerAnimator.SetInteger("Attack", 8);
        LastPunchLeftBool = true;
        }
        
      else
        {
        PlayerAnimator.SetInteger("Attack", 11);
        LastPunchLeftBool = false;
        }

      }
    }





/// <summary>
/// Picks one of three body attacks with equal odds. It can run its own 9/12 pair, SwipeRLow or
/// TapJabBody.
/// </summary>
public void SwipeDown2()
  {

    if (NoPunchesKnockedOn == false)
    {
    
    // Integer Random.Range excludes the maximum, so Rand is 0 to 2999. For example, 450 takes the
    // 9/12 branch, 1500 calls SwipeRLow and 2999 calls TapJabBody.
    int Rand = Random.Range(0,3000);
     
    if (Rand >= 0 && Rand < 1000)
    {
     if (PlayerAnimator.GetCurrentAnimatorStateInfo(1).IsName("LeftHookBody"))
        {
           LastPunchLeftBool = true;
        }
        
        
        
      if (LastPunchLeftBool == false)
        {
        PlayerAnimator.SetInteger("Attack", 9);
        LastPunchLeftBool = true;
        }
        
      else
        {
        PlayerAnimator.SetInteger("Attack", 12);
        LastPunchLeftBool = false;
        }
    }
    if (Rand >= 1000 && Rand < 2000)
    {
    SwipeRLow();
    }
    if (Rand >= 2000)
    {
    TapJabBody();
    }
    

    }
}






/// <summary>
/// Uppercut with codes 3 and 6. Code 6 is forced while layer 1 is in LeftUppercut.
/// </summary>
public void SwipeUP()
  {

    if (NoPunchesKnockedOn == false)
    {

     if (PlayerAnimator.GetCurrentAnimatorStateInfo(1).IsName("LeftUppercut"))
        {
           LastPunchLeftBool = true;
        }
        
        
        
      if (LastPunchLeftBool == false)
        {
        PlayerAnimator.SetInteger("Attack", 3);
        LastPunchLeftBool = true;
        }
        
      else
        {
        PlayerAnimator.SetInteger("Attack", 6);
        LastPunchLeftBool = false;
        }

      }
    }

    
    

//####### Animation Collider ON/Off

public void ColliderOff()
    {
    // Deactivates every collider object of both fighters. It also clears HitCheckBool on any that
    // carry a HitScript, so no earlier hit stays flagged.
    for (int i = 0; i < Player1Collider.Length; i++)
       {
       Player1Collider[i].SetActive(false);
       
        if (Player1Collider[i].GetComponent<HitScript>())
       {
       Player1Collider[i].GetComponent<HitScript>().HitCheckBool = false;
       }
       }
    for (int ii = 0; ii < Player2Collider.Length; ii ++)
       {
       Player2Collider[ii].SetActive(false);
       
        if (Player2Collider[ii].GetComponent<HitScript>())
       {
       Player2Collider[ii].GetComponent<HitScript>().HitCheckBool = false;
       }
       }
    }



/// <summary>
/// Reactivates both fighters' collider objects without touching HitCheckBool. It then undoes the AI
/// lock that the grapple methods set.
/// </summary>
public void ColliderON()
    {
    for (int i = 0; i < Player1Collider.Length; i++)
       {
       Player1Collider[i].SetActive(true);
       }
    for (int ii = 0; ii < Player2Collider.Length; ii++)
       {
       Player2Collider[ii].SetActive(true);
       }


    // Re-enables the opponent's AIMovement and lets AICombat attack again.
    OtherPlayerAnimC.GetComponent<AIMovement>().enabled = true;
    OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = false;
    }




//############## TakeDown #####
public void GroundTakeDowns()
  {
   // Advances and wraps before indexing. With [1,2,1], the calls go to index 1 (throw-down), then
   // 2 (ground), then 3 wraps to 0 (ground). An empty list makes the bound -1, so the counter
   // wraps to 0 and indexing it throws.
   GroundTakeDown_Counter += 1;
   // Wraps once the counter passes the last valid index.
   if (GroundTakeDown_Counter > (TakeDownList.Count-1))
        {
        GroundTakeDown_Counter = 0;
        }
   
   // Only 1 and 2 have a branch.
   if (TakeDownList[GroundTakeDown_Counter] == 1)
     {
     GroundFunction();
     }
     
   if (TakeDownList[GroundTakeDown_Counter] == 2)
     {
     GroundFunction_ThrowDown();
     }
   }


/// <summary>
/// Takedown that only acts in the 0.35–1.5 distance window with two fighters in the ring. It slows
/// time to 0.4, locks both fighters, plays SubmissionInt 206 and 207, and starts the tackle-down
/// mini-game.
/// </summary>
public void GroundFunction()
{
        // RejectTacle is cleared on both Animators even when the range check fails and nothing
        // else happens.
        PlayerAnimator.SetBool("RejectTacle", false);
        OtherPlayerAnimC.SetBool("RejectTacle", false);

        // Both bounds are exclusive. For example, a distance of 0.35 or 1.5 is rejected.
        if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
        PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2)
        {
            // Slow motion stays in effect until ContinueTime resets timeScale.
            Time.timeScale = 0.4f;
            OtherPlayerAnimC.GetComponent<AICombat>().DeactivateGroundForNow = false;
            touchscript.enabled = false;
            JoyStickGO.SetActive(false);
            PlayerAnimator.GetComponent<Tackle>().AllButtonsGO.SetActive(false);

            RageGO.SetActive(false);
            RageScript1.Reset();
            RageScript2.Reset();

            OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
            OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;
            OtherPlayerAnimC.GetComponent<AICombat>().AttackTimer = 0;

            ColliderOff();


            // As kinematic triggers, physics no longer pushes either body while the scripted
            // positions and animations play.
            PlayerAnimator.GetComponent<CapsuleCollider>().isTrigger = true;
            PlayerAnimator.GetComponent<Rigidbody>().isKinematic = true;

            OtherPlayerAnimC.GetComponent<CapsuleCollider>().isTrigger = true;
            OtherPlayerAnimC.GetComponent<Rigidbody>().isKinematic = true;

            PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
            OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();




            OtherPlayerAnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
            PlayerAnimator.GetComponent<LookAtScript>().FacingSmmoth = false;

          OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0;
          PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0;

            // Rebind resets both Animators first. SubmissionInt is written afterwards so that the
            // reset does not wipe it.
            PlayerAnimator.Rebind();
            OtherPlayerAnimC.Rebind();

            // Paired values, one for the attacker and one for the opponent.
            PlayerAnimator.SetInteger("SubmissionInt", 206);
            OtherPlayerAnimC.SetInteger("SubmissionInt", 207);



//######### Set Direction
Vector3 heading = PlayerAnimator.transform.position - OtherPlayerAnimC.transform.position;
// The heading points from the opponent to the player, and the player is placed 1.35 along it. For
// example, opponent (0,0,0) and player (2,0,0) put the player at (1.35,0,0).
PlayerAnimator.transform.position = OtherPlayerAnimC.gameObject.transform.position + heading.normalized * 1.35f;
// Computed from the player's new position, which puts the opponent back at its own prior position,
// up to float rounding.
OtherPlayerAnimC.gameObject.transform.position = PlayerAnimator.transform.position - heading.normalized * 1.35f;

CamScript.MiddelPointsOnce = false;
PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0;
OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0;
// Rotation is set again so both fighters face each other after the position change.
PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();

// Hands control to the mini-game once positions and animations are set.
MiniGameBorderScript.StartMiniGameTackleDown();



        }
    }





/// <summary>
/// Same sequence as GroundFunction without changing timeScale, using SubmissionInt 204 and 205.
/// </summary>
public void GroundFunction_ThrowDown()
{
        PlayerAnimator.SetBool("RejectTacle", false);
        OtherPlayerAnimC.SetBool("RejectTacle", false);

        if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
        PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2)
        {
            OtherPlayerAnimC.GetComponent<AICombat>().DeactivateGroundForNow = false;
            touchscript.enabled = false;
            JoyStickGO.SetActive(false);
            PlayerAnimator.GetComponent<Tackle>().AllButtonsGO.SetActive(false);

            RageGO.SetActive(false);
            RageScript1.Reset();
            RageScript2.Reset();

            OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
            OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;
            OtherPlayerAnimC.GetComponent<AICombat>().AttackTimer = 0;

            ColliderOff();


            PlayerAnimator.GetComponent<CapsuleCollider>().isTrigger = true;
            PlayerAnimator.GetComponent<Rigidbody>().isKinematic = true;

            OtherPlayerAnimC.GetComponent<CapsuleCollider>().isTrigger = true;
            OtherPlayerAnimC.GetComponent<Rigidbody>().isKinematic = true;

            PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
            OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();




            OtherPlayerAnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
            PlayerAnimator.GetComponent<LookAtScript>().FacingSmmoth = false;

          OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0;
          PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0;

            PlayerAnimator.Rebind();
            OtherPlayerAnimC.Rebind();

            PlayerAnimator.SetInteger("SubmissionInt", 204);
            OtherPlayerAnimC.SetInteger("SubmissionInt", 205);



//######### Set Direction
Vector3 heading = PlayerAnimator.transform.position - OtherPlayerAnimC.transform.position;
PlayerAnimator.transform.position = OtherPlayerAnimC.gameObject.transform.position + heading.normalized * 1.35f;
OtherPlayerAnimC.gameObject.transform.position = PlayerAnimator.transform.position - heading.normalized * 1.35f;

CamScript.MiddelPointsOnce = false;
PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0;
OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0;
PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();


MiniGameBorderScript.StartMiniGameTackleDown();



        }
    
}







/// <summary>
/// Clinch entry that checks distance only, so it does not need two fighters in the ring. It uses
/// 0.8 spacing and SubmissionInt 200 and 201, and leaves AICombat.AttackTimer and
/// DeactivateGroundForNow unchanged.
/// </summary>
public void ClinchFunction()
{
        PlayerAnimator.SetBool("RejectTacle", false);
        OtherPlayerAnimC.SetBool("RejectTacle", false);

        // The same exclusive 0.35–1.5 window as the ground moves, without the PlayersInTheRing
        // check.
        if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
        PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f)
        {

            touchscript.enabled = false;
            JoyStickGO.SetActive(false);
            PlayerAnimator.GetComponent<Tackle>().AllButtonsGO.SetActive(false);

            RageGO.SetActive(false);
            RageScript1.Reset();
            RageScript2.Reset();

            OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
            OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;


            ColliderOff();


            PlayerAnimator.GetComponent<CapsuleCollider>().isTrigger = true;
            PlayerAnimator.GetComponent<Rigidbody>().isKinematic = true;

            OtherPlayerAnimC.GetComponent<CapsuleCollider>().isTrigger = true;
            OtherPlayerAnimC.GetComponent<Rigidbody>().isKinematic = true;

            PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
            OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();




            OtherPlayerAnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
            PlayerAnimator.GetComponent<LookAtScript>().FacingSmmoth = false;


          OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0;
          PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0;

            PlayerAnimator.Rebind();
            OtherPlayerAnimC.Rebind();

            PlayerAnimator.SetInteger("SubmissionInt", 200);
            OtherPlayerAnimC.SetInteger("SubmissionInt", 201);



//######### Set Direction
Vector3 heading = PlayerAnimator.transform.position - OtherPlayerAnimC.transform.position;


// Here rotation is applied before repositioning, unlike the ground moves, which rotate again
// afterwards.
PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();


// The same spacing method as the ground moves, with a 0.8 gap. For example, opponent (0,0,0) and
// player (2,0,0) put the player at (0.8,0,0).
PlayerAnimator.transform.position = OtherPlayerAnimC.gameObject.transform.position + heading.normalized * 0.8f;
OtherPlayerAnimC.gameObject.transform.position = PlayerAnimator.transform.position - heading.normalized * 0.8f;

CamScript.MiddelPointsOnce = false;

// Replaces the rotation InstantRotation just applied, so the player ends up facing the way
// ClinchStayPos faces.
PlayerAnimator.transform.eulerAngles = ClinchStayPos.transform.eulerAngles;


// Starts the easing toward ClinchStayPos that Update performs.
ClinchPosFixBool = true;



//##### Start MiniGame Clinch

MiniGameBorderScript.StartStay_Clinch_Attacker(true);


        }


}




/// <summary>
/// Knee/kick clinch, identical to ClinchFunction except that it also clears the opponent's
/// Tackle.Player1_LAY_On_Ground_Bool and uses SubmissionInt 202 and 203.
/// </summary>
public void Clinch_Knee_Kick()
{
        PlayerAnimator.SetBool("RejectTacle", false);
        OtherPlayerAnimC.SetBool("RejectTacle", false);

        if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
        PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f)
        {

            // Cleared before the rest of the lock-down, and only when the distance check passes.
            OtherPlayerAnimC.GetComponent<Tackle>().Player1_LAY_On_Ground_Bool = false;
            touchscript.enabled = false;
            JoyStickGO.SetActive(false);
            PlayerAnimator.GetComponent<Tackle>().AllButtonsGO.SetActive(false);

            RageGO.SetActive(false);
            RageScript1.Reset();
            RageScript2.Reset();

            OtherPlayerAnimC.GetComponent<AIMovement>().enabled = false;
            OtherPlayerAnimC.GetComponent<AICombat>().NoAttacksAIBool2 = true;


            ColliderOff();


            PlayerAnimator.GetComponent<CapsuleCollider>().isTrigger = true;
            PlayerAnimator.GetComponent<Rigidbody>().isKinematic = true;

            OtherPlayerAnimC.GetComponent<CapsuleCollider>().isTrigger = true;
            OtherPlayerAnimC.GetComponent<Rigidbody>().isKinematic = true;

            PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
            OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();




            OtherPlayerAnimC.GetComponent<LookAtScript>().FacingSmmoth = false;
            PlayerAnimator.GetComponent<LookAtScript>().FacingSmmoth = false;


          OtherPlayerAnimC.GetComponent<LookAtScript>().TimerFloat = 0;
          PlayerAnimator.GetComponent<LookAtScript>().TimerFloat = 0;

            PlayerAnimator.Rebind();
            OtherPlayerAnimC.Rebind();

            PlayerAnimator.SetInteger("SubmissionInt", 202);
            OtherPlayerAnimC.SetInteger("SubmissionInt", 203);



//######### Set Direction
Vector3 heading = PlayerAnimator.transform.position - OtherPlayerAnimC.transform.position;


PlayerAnimator.GetComponent<LookAtScript>().InstantRotation();
OtherPlayerAnimC.GetComponent<LookAtScript>().InstantRotation();


PlayerAnimator.transform.position = OtherPlayerAnimC.gameObject.transform.position + heading.normalized * 0.8f;
OtherPlayerAnimC.gameObject.transform.position = PlayerAnimator.transform.position - heading.normalized * 0.8f;

CamScript.MiddelPointsOnce = false;

PlayerAnimator.transform.eulerAngles = ClinchStayPos.transform.eulerAngles;


ClinchPosFixBool = true;



//##### Start MiniGame Clinch

MiniGameBorderScript.StartStay_Clinch_Attacker(true);


        }

}






/// <summary>
/// Sets the player's DodgeChance to 100 and starts a timer that drops it back to 0.
/// </summary>
public void DodgeActiv()
{
PlayerAnimator.GetComponent<InputScript>().DodgeChance = 100;
StartCoroutine(ActiveDodge());
}



/// <summary>
/// The check runs once, when the coroutine starts. Calls that overlap each run their own timer, and
/// the earliest one to finish zeroes the chance.
/// </summary>
IEnumerator ActiveDodge()
{
if (PlayerAnimator.GetComponent<InputScript>().DodgeChance == 100)

{
yield return new WaitForSeconds(0.6f);
PlayerAnimator.GetComponent<InputScript>().DodgeChance = 0;
}
}





/// <summary>
/// SmoothV is the velocity state SmoothDamp carries between frames, and SmoothF is the elapsed time
/// of the clinch ease. Neither is reset when a clinch starts.
/// </summary>
Vector3 SmoothV;
float SmoothF;
void Update()
{

// Space restores the opponent's life to 100.
if (Input.GetKeyDown(KeyCode.Space))
{
OtherPlayerAnimC.gameObject.GetComponent<HealthScript>().life = 100;
}



// The player is moved toward ClinchStayPos with a 1.5 smooth time. The ease stops once SmoothF
// exceeds 1.5 seconds, whether or not the anchor is reached.
if (ClinchPosFixBool == true)
{
PlayerAnimator.transform.position = Vector3.SmoothDamp(PlayerAnimator.transform.position, ClinchStayPos.transform.position,ref SmoothV, 1.5f);
SmoothF += Time.deltaTime;
// The flag and timer are reset together, so the next clinch gets a full 1.5 seconds.
if (SmoothF > 1.5)
   {
   ClinchPosFixBool = false;
   SmoothF = 0;
   }
}



// Key 0 sets GroundInt 202 on the player and 201 on the opponent, and changes both rigidbodies'
// constraints.
if (Input.GetKeyDown("0"))
{

PlayerAnimator.SetInteger("GroundInt", 202);
OtherPlayerAnimC.SetInteger("GroundInt", 201);


PlayerAnimator.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
OtherPlayerAnimC.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

// The constraints are cleared first and then set, so the net result is rotation frozen on all axes
// with position left free.
PlayerAnimator.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ;
OtherPlayerAnimC.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ ;

}


// BlockCounter is reset on both press and release of q. BlockUp follows the key state.
if (Input.GetKeyDown("q"))
{
PlayerAnimator.GetComponent<HealthScript>().BlockCounter = 0;
PlayerAnimator.SetBool("BlockUp", true);
}
if (Input.GetKeyUp("q"))
{
PlayerAnimator.GetComponent<HealthScript>().BlockCounter = 0;
PlayerAnimator.SetBool("BlockUp", false);
}




// If this button shows the clinch or clinch-knee sprite, it only needs the distance window. Any
// other sprite also needs two fighters in the ring. In both cases the opponent's layer 4 must be
// in New State, otherwise the button is disabled and greyed.
if (GroundBtnGO1)
{
     if
       (
       PlayerAnimator.GetComponent<HealthScript>().ClinchImage == GroundBtnGO1.GetComponent<UnityEngine.UI.Image>().sprite
       ||
       PlayerAnimator.GetComponent<HealthScript>().Clinch_Knee_Image == GroundBtnGO1.GetComponent<UnityEngine.UI.Image>().sprite
       )
       {
       if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
       PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f)
       
       {
          // Layer 4 of the opponent in New State is the gate that enables the button.
          if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(4).IsName("New State"))
        {
        if (GroundBtnGO1)
        {
         GroundBtnGO1.GetComponent<UnityEngine.UI.Button>().enabled = true;
         GroundBtnGO1.GetComponent<UnityEngine.UI.Image>().color = Color.white;
         }
        }
        
              
       else
         {
         if (GroundBtnGO1)
         {
         GroundBtnGO1.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO1.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
         }
         }
         
       }
       else
         {
         if (GroundBtnGO1)
         {
         GroundBtnGO1.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO1.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
         }
         }
       }
       else
       {
       // Ground-move buttons add the PlayersInTheRing == 2 check that clinch buttons skip.
       if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
       PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2)

       {

        if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(4).IsName("New State"))
        {
        if (GroundBtnGO1)
        {
        GroundBtnGO1.GetComponent<UnityEngine.UI.Button>().enabled = true;
         GroundBtnGO1.GetComponent<UnityEngine.UI.Image>().color = Color.white;
        }
        }
       else
	{
        if (GroundBtnGO1)
        {
        GroundBtnGO1.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO1.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
        }
        }
        }
        else
	{
        if (GroundBtnGO1)
        {
        GroundBtnGO1.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO1.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
        }
        }

       }
}
// Same enable/grey rules as the first button, applied to the second.
if (GroundBtnGO2)
{
     if
       (
       PlayerAnimator.GetComponent<HealthScript>().ClinchImage == GroundBtnGO2.GetComponent<UnityEngine.UI.Image>().sprite
       ||
       PlayerAnimator.GetComponent<HealthScript>().Clinch_Knee_Image == GroundBtnGO2.GetComponent<UnityEngine.UI.Image>().sprite
       )
       {
       if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
       PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f)
       
       {
          if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(4).IsName("New State"))
        {
        if (GroundBtnGO2)
        {
         GroundBtnGO2.GetComponent<UnityEngine.UI.Button>().enabled = true;
         GroundBtnGO2.GetComponent<UnityEngine.UI.Image>().color = Color.white;
         }
        }
        
              
       else
         {
         if (GroundBtnGO2)
         {
         GroundBtnGO2.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO2.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
         }
         }
         
       }
       else
         {
         if (GroundBtnGO2)
         {
         GroundBtnGO2.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO2.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
         }
         }
       }
       else
       {
       if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
       PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2)

       {

        if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(4).IsName("New State"))
        {
        if (GroundBtnGO2)
        {
        GroundBtnGO2.GetComponent<UnityEngine.UI.Button>().enabled = true;
         GroundBtnGO2.GetComponent<UnityEngine.UI.Image>().color = Color.white;
        }
        }
       else
	{
        if (GroundBtnGO2)
        {
        GroundBtnGO2.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO2.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
        }
        }
        }
        else
	{
        if (GroundBtnGO2)
        {
        GroundBtnGO2.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO2.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
        }
        }

       }
}
// Same enable/grey rules again, for the third button.
if (GroundBtnGO3)
{
     if
       (
       PlayerAnimator.GetComponent<HealthScript>().ClinchImage == GroundBtnGO3.GetComponent<UnityEngine.UI.Image>().sprite
       ||
       PlayerAnimator.GetComponent<HealthScript>().Clinch_Knee_Image == GroundBtnGO3.GetComponent<UnityEngine.UI.Image>().sprite
       )
       {
       if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
       PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f)
       
       {
          if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(4).IsName("New State"))
        {
        if (GroundBtnGO3)
        {
         GroundBtnGO3.GetComponent<UnityEngine.UI.Button>().enabled = true;
         GroundBtnGO3.GetComponent<UnityEngine.UI.Image>().color = Color.white;
         }
        }
        
              
       else
         {
         if (GroundBtnGO3)
         {
         GroundBtnGO3.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO3.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
         }
         }
         
       }
       else
         {
         if (GroundBtnGO3)
         {
         GroundBtnGO3.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO3.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
         }
         }
       }
       else
       {
       if (PlayerAnimator.GetComponent<LookAtScript>().Distance > 0.35f &&
       PlayerAnimator.GetComponent<LookAtScript>().Distance < 1.5f && MidPositionScript.PlayersInTheRing == 2)

       {

        if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo(4).IsName("New State"))
        {
        if (GroundBtnGO3)
        {
        GroundBtnGO3.GetComponent<UnityEngine.UI.Button>().enabled = true;
         GroundBtnGO3.GetComponent<UnityEngine.UI.Image>().color = Color.white;
        }
        }
       else
	{
        if (GroundBtnGO3)
        {
        GroundBtnGO3.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO3.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
        }
        }
        }
        else
	{
        if (GroundBtnGO3)
        {
        GroundBtnGO3.GetComponent<UnityEngine.UI.Button>().enabled = false;
         GroundBtnGO3.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
        }
        }

       }
}



// r triggers the knee/kick clinch directly. That method runs its own distance check.
if (Input.GetKeyDown("r"))
{
Clinch_Knee_Kick();
}



if (Input.GetKeyDown("a"))
{
PlayerAnimator.SetBool("StepBackward", true);
}
if (Input.GetKeyDown("w"))
{
PlayerAnimator.SetBool("StepLeft", true);
}

if (Input.GetKeyDown("d"))
{
PlayerAnimator.SetBool("StepForward", true);
}
// StepForward is cleared every frame while the fighters are closer than 0.75, even with d held.
// This runs after the key check, so a press in the same frame is cancelled.
if (PlayerAnimator.GetComponent<LookAtScript>().Distance < 0.75f)
{
PlayerAnimator.SetBool("StepForward", false);
}



if (Input.GetKeyDown("s"))
{
PlayerAnimator.SetBool("StepRight", true);
}




if (Input.GetKeyUp("a"))
{
PlayerAnimator.SetBool("StepBackward", false);
}
if (Input.GetKeyUp("w"))
{
PlayerAnimator.SetBool("StepLeft", false);
}
if (Input.GetKeyUp("d"))
{
PlayerAnimator.SetBool("StepForward", false);
}
if (Input.GetKeyUp("s"))
{
PlayerAnimator.SetBool("StepRight", false);
}


// Keyboard punches need at least 30 energy, layer 3 in NoPassiv and layer 4 in New State. Keys 1–5
// map to head jab, hook, uppercut, body jab and low swipe, and SwipeDown2 has no key.
if (MyHealthScript.energy >= 30)

{

// Checking both states keeps keyboard punches from starting while either layer is busy.
if (PlayerAnimator.GetCurrentAnimatorStateInfo(3).IsName("NoPassiv"))
  {
  if (PlayerAnimator.GetCurrentAnimatorStateInfo(4).IsName("New State"))
     {
             if (Input.GetKeyDown("1"))
            {
             TapJabHead();
            }
            if (Input.GetKeyDown("2"))
            {
             SwipeR();
            }
            if (Input.GetKeyDown("3"))
            {
             SwipeUP();
             }
            if (Input.GetKeyDown("4"))
            {
             TapJabBody();
             }
           if (Input.GetKeyDown("5"))
            {
             SwipeRLow();
            }
     }
   }
}

}
}
