/*
 * Drives the computer fighter each frame. Update rolls standing attacks when the player is in
 * reach and runs timed ground punches and submissions after a takedown. It also lowers the guard
 * after a random hold time. Standing rolls go through CombatAI or CombatAI2, which map the number
 * to a punch, kick or super move, and some of these start a coroutine that chains two more hits.
 * Takedowns and clinches freeze touch input, turn both bodies into kinematic triggers, rebind both
 * animators and then hand control to the Tackle and CornerMiniGame scripts. Attacks fire only
 * while the shared animator gates hold: layer 3 in NoPassiv, layer 5 in NoBlock, BlockUp false,
 * DodgeInt 0 and NoPunchesKnockedOn false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class AICombat : MonoBehaviour {

	/// <summary>
	/// Picks the ground move set. True gives the top-position punches and the active submissions;
	/// false gives GroundInt 30/31 and Submission2.
	/// </summary>
	public bool AI_IsON_TOP_Ground_Bool=false;
	public List<float> RangeList=new List<float>();

	public Animator AI_Animator;
	/// <summary>
	/// One roll shared by CombatAI (1–20), CombatAI2 (1–9) and ON_GroundAI (1–2). Each caller
	/// rerolls it just before use.
	/// </summary>
	int RandomAttack;
	public TouchScript touchscript;
	public GameObject JoyStickGO;

	public bool TutorialBool=false;

	/// <summary>
	/// Counts top-position ground punches. Every sixth one becomes the heavy variant and the count
	/// restarts.
	/// </summary>
	int SpecialAttackPunches;

	/// <summary>
	/// Attack ids that RandomSuperHit and RandomSuperKick play in list order. Each list needs at
	/// least one entry, or the indexing throws.
	/// </summary>
	public List<int> SuperPunchesF=new List<int>();
	public List<int> SuperKicksF=new List<int>();

	/// <summary>
	/// Set true by a takedown. It switches Update from the standing branch to the ground branch.
	/// </summary>
	public bool GroundBool2=false;

	/// <summary>
	/// Next index into SuperPunchesF and SuperKicksF. Each wraps to zero after the last entry.
	/// </summary>
	int SuperPunchesCounter;
	int SuperKicksCounter;

	/// <summary>
	/// Alternation flag shared by all six punch methods. False selects the first id of a pair and
	/// sets the flag; true selects the second id and clears it.
	/// </summary>
	public bool LastPunchLeftBool=false;
	/// <summary>
	/// True while a chain coroutine runs. Update then stops advancing AttackTimer, so no new attack
	/// can slip in between the chained hits.
	/// </summary>
	bool NoMoreAttack=false;

	int RandomDoubleAttack;
	/// <summary>
	/// Seconds since the last attack. It also paces ground punches, and a negative value adds a
	/// delay, as with the -3 written after an active submission.
	/// </summary>
	public float AttackTimer=0;

	public AIMovement AIMovement;

	public Animator Player1Animator;

	/// <summary>
	/// Subtracted from both attack intervals. It is 0.5 normally and 2 when the player's energy is
	/// under 30; 2 pushes both intervals below zero, so an attack can fire on every frame the gates
	/// pass.
	/// </summary>
	public float MoreAgressivF=0;

	public bool BlockingBool=false;

	float BlockTimer=0;

	/// <summary>
	/// Percent chance that RandomBlock raises the guard, compared against a roll of 0–99. A value
	/// of 0 never blocks; 100 or more always blocks.
	/// </summary>
	public float Blockchance=0;

	/// <summary>
	/// While true, every attack method and chain step does nothing. The clinch functions set it.
	/// </summary>
	public bool NoAttacksAIBool2=false;

	/// <summary>
	/// Seconds toward the next takedown attempt. Attempts begin past 19, and the ground branch
	/// pushes the value back to -20.
	/// </summary>
	float GroundTimerF=0;

	/// <summary>
	/// Set by both takedown functions. While it is true, Update makes no new ground attempt.
	/// </summary>
	public bool GroundStartedBool=false;

	/// <summary>
	/// Ground aggressiveness. It is the percent chance that an attempt succeeds, and divided by 20
	/// it gives the seconds cut from both ground submission intervals.
	/// </summary>
	public float RandomGroundF=0;

	/// <summary>
	/// Paces the bottom-position Submission2 check.
	/// </summary>
	float OnGroundSubmissionTimerF=0;

	public GameObject RageGO;

	public RandomRage RageScript1;
	public RandomRage RageScript2;

	/// <summary>
	/// Paces the top-position random submission check.
	/// </summary>
	float On_Ground_ActivSubmission_Timer=0;

	/// <summary>
	/// Halts the ground branch once an active submission starts. Each takedown clears it again.
	/// </summary>
	public bool DeactivateGroundForNow=false;

	/// <summary>
	/// Ensures at most one clinch starts per scan of the player's SpecialGenerationList.
	/// </summary>
	bool ClinchOnce=false;

	int NO_Clinch_Counter=0;

	/// <summary>
	/// Random 0–0.99 s subtracted from the 1.25 s guard hold.
	/// </summary>
	float RandomBlockChanceTimer;

	public bool runBool=false;

	public CameraScript CamScript;


	/// <summary>
	/// Takedown codes played in rotation: 1 runs GroundFunction, 2 runs GroundFunction_ThrowDown,
	/// and any other value does nothing.
	/// </summary>
	public List<int> TakeDownList=new List<int>();

	/// <summary>
	/// Distance measured just after the fighters are placed for a takedown.
	/// </summary>
	public float StartTackleDistance=0;
	/// <summary>
	/// Animator Speed values written back after Rebind, which returns parameters to their defaults.
	/// </summary>
	public float Player1SpeedF;
	public float Player2SpeedF;

	public Controller ControllerPlayer1;

	public MidPosition MidPositionScript;


	/// <summary>
	/// Rotation index into TakeDownList.
	/// </summary>
	int GroundTakeDown_Counter=0;

	public CornerMiniGame MiniGameBorderScript;

	bool ClinchPosFixBool=false;

	public Transform ClinchStayPos;

	
	/// <summary>
	/// Maps a close-range roll of 1–20 to an attack, re-checking the same gates Update used. Rolls
	/// 15–20 alternate super kicks and super hits, which is about 29% of close attacks. Rolls 1, 2,
	/// 4, 5, 6, 13 and 14 also start a chain coroutine that adds two more hits.
	/// </summary>
	void CombatAI()
	{
		if(!BlockingBool)
		{
		if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
		{
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && GetComponent<InputScript>().NoPunchesKnockedOn==false)
			{
				if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State") && NoAttacksAIBool2==false)
				{		

					GetComponent<Animator>().SetBool("BlockUp",false);
					BlockTimer=0;
					BlockingBool=false;	


					switch(RandomAttack)
					{
					case 20:
						RandomSuperKick();break;

					case 19:
						RandomSuperHit();break;

					case 18:
						RandomSuperKick();break;

					case 17:
						RandomSuperHit();break;

					case 16:
						RandomSuperKick();break;

					case 15:
						RandomSuperHit();break;

					case 14:
						SwipeR();StartCoroutine(DoubleAttackAI2());break;

					case 13:
						TapJabHead();StartCoroutine(DoubleAttackAI());break;

					case 12:
						TapJabBody();break;

					case 11:
						SwipeRLow();break;

					case 10:
						SwipeDown();break;

					case 9:
						TapJabHead();break;

					case 8:
						SwipeR();break;

					case 7:
						TapJabHead();break;

					case 6:
						SwipeDown();StartCoroutine(DoubleAttackAI3());break;

					case 5:
						SwipeR();StartCoroutine(DoubleAttackAI());break;

					case 4:
						TapJabHead();StartCoroutine(DoubleAttackAI());break;

					case 3:
						SwipeUP();break;

					case 2:
						SwipeR();StartCoroutine(DoubleAttackAI2());break;

					case 1:
						TapJabHead();  StartCoroutine(DoubleAttackAI());break;

					default:
						break;

					}








				}
			    }
			}
		}

	
	}

	/// <summary>
	/// Mid-range counterpart with a roll of 1–9. A 9 sets BigStepBackward, an 8 hands off to
	/// AIMovement.DefensiveMovement, and 1–7 attack. Every attack roll except 7 starts a chain.
	/// </summary>
	void CombatAI2()
	{

		if(!BlockingBool)
		{
		if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
		{
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && GetComponent<InputScript>().NoPunchesKnockedOn==false)
			{
				if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State") && NoAttacksAIBool2==false)
				{		

					GetComponent<Animator>().SetBool("BlockUp",false);
					BlockTimer=0;
					BlockingBool=false;	


					switch(RandomAttack)
					{
					case 9:
						AI_Animator.SetBool("BigStepBackward",true);break;

					case 8:
						GetComponent<AIMovement>().DefensiveMovement();break;

					case 7:
						TapJabHead();break;

					case 6:
						SwipeDown();StartCoroutine(DoubleAttackAI3());break;

					case 5:
						SwipeR();StartCoroutine(DoubleAttackAI());break;

					case 4:
						TapJabHead();StartCoroutine(DoubleAttackAI());break;

					case 3:
						SwipeUP();StartCoroutine(DoubleAttackAI3());break;

					case 2:
						SwipeR();StartCoroutine(DoubleAttackAI2());break;

					case 1:
						TapJabHead();StartCoroutine(DoubleAttackAI());break;

					default:
						break;

					}








				}
			    }
			}
			}


	}
	

	/// <summary>
	/// Sets one ground move from a roll of 1 or 2. From the bottom position it sets GroundInt 30 or
	/// 31 directly. From the top, it sets 1 or 2 for five calls, then the sixth sets 3 or 4.
	/// </summary>
	void ON_GroundAI()
	{
		GetComponent<Animator>().SetBool("BlockUp",false);
		BlockTimer=0;
		BlockingBool=false;	
	
		switch(RandomAttack)
		{
		case 2:
			if(AI_IsON_TOP_Ground_Bool==false)
			{
				GetComponent<Animator>().SetInteger("GroundInt",30);
			}
			else
			{
				// The count is shared by both cases. Example: the count goes from 5 to 6, so
				// GroundInt becomes 3 (or 4), and the check below resets the count to 0.
				SpecialAttackPunches+=1;
			
				if(SpecialAttackPunches<=5)
				{
					GetComponent<Animator>().SetInteger("GroundInt",1);
				}
				else
				{
					GetComponent<Animator>().SetInteger("GroundInt",3);
				}


				if(SpecialAttackPunches>5)
				{
					SpecialAttackPunches=0;
				}

			}
			break;

		case 1:

			if(AI_IsON_TOP_Ground_Bool==false)
			{
				GetComponent<Animator>().SetInteger("GroundInt",31);
			}
			else
			{
			        
				SpecialAttackPunches+=1;

				if(SpecialAttackPunches<=5)
				{
					GetComponent<Animator>().SetInteger("GroundInt",2);
				}
				else
				{
					GetComponent<Animator>().SetInteger("GroundInt",4);
				}
				
				
				if(SpecialAttackPunches>5)
				{
					SpecialAttackPunches=0;
				}
			}
			break;

		default:
			break;

		}
	}



	/// <summary>
	/// Starts one of three submissions with uneven odds.
	/// </summary>
	public void RandomSubmissionEvent()
	{
		// Range 1001–3048 divided by 1000 gives 1 for 999 values, 2 for 1000 and 3 for only 49.
		// Submission4 therefore runs about 2.4% of the time.
		int Rand_Num=Random.Range(1001,3049);
		Rand_Num/=1000;
		
		if(Rand_Num==1)
		{
			GetComponent<Tackle>().Submission1();
		}
		
		if(Rand_Num==2)
		{
			GetComponent<Tackle>().Submission3();
		}
		
		if(Rand_Num==3)
		{
			GetComponent<Tackle>().Submission4();
		}
	}



	/// <summary>
	/// Plays the next id in SuperPunchesF and advances the index. Example: a list of 3 plays
	/// entries 0, 1, 2, 0, and so on.
	/// </summary>
	public void RandomSuperHit()
	{
		if(!NoAttacksAIBool2)
		{
		GetComponent<Animator>().SetBool("BlockUp",false);
		AI_Animator.SetInteger("Attack",SuperPunchesF[SuperPunchesCounter]);
		
		SuperPunchesCounter+=1;
		
		if(SuperPunchesCounter>(SuperPunchesF.Count-1))
		{
			SuperPunchesCounter=0;
		}
		}
	}


	/// <summary>
	/// Same rotation as RandomSuperHit, over SuperKicksF.
	/// </summary>
	public void RandomSuperKick()
	{
		
		if(!NoAttacksAIBool2)
		{
		GetComponent<Animator>().SetBool("BlockUp",false);
		AI_Animator.SetInteger("Attack",SuperKicksF[SuperKicksCounter]);
		
		SuperKicksCounter+=1;
		
		if(SuperKicksCounter>(SuperKicksF.Count-1))
		{
			SuperKicksCounter=0;
		}
		}
	}


	/// <summary>
	/// Alternates between attack ids 1 and 4 through LastPunchLeftBool.
	/// </summary>
	public void TapJabHead()
	{
		if(!NoAttacksAIBool2)
		{
		
		// If layer 1 is already playing LeftJab, the flag is forced to true, so id 4 is chosen
		// rather than repeating id 1.
		if(AI_Animator.GetCurrentAnimatorStateInfo(1).IsName("LeftJab"))
		{
			LastPunchLeftBool=true;
		}
		GetComponent<Animator>().SetBool("BlockUp",false);
		if(LastPunchLeftBool==false)
		{
			AI_Animator.SetInteger("Attack",1);
			LastPunchLeftBool=true;
		}
		else
		{
			AI_Animator.SetInteger("Attack",4);
			LastPunchLeftBool=false;
		}

	}
	}


	/// <summary>
	/// Same alternation as TapJabHead, for ids 7 and 10, forced to 10 while LeftJabBody plays.
	/// </summary>
	public void TapJabBody()
	{
		if(!NoAttacksAIBool2)
		{

		
		if(AI_Animator.GetCurrentAnimatorStateInfo(1).IsName("LeftJabBody"))
		{
			LastPunchLeftBool=true;
		}
		GetComponent<Animator>().SetBool("BlockUp",false);
		if(LastPunchLeftBool==false)
		{
			AI_Animator.SetInteger("Attack",7);
			LastPunchLeftBool=true;
		}
		else
		{
			AI_Animator.SetInteger("Attack",10);
			LastPunchLeftBool=false;
		}
		}
	}



	/// <summary>
	/// Same alternation for ids 2 and 5, forced to 5 while LeftHook plays.
	/// </summary>
	public void SwipeR()
	{
		
		if(!NoAttacksAIBool2)
		{
		
		if(AI_Animator.GetCurrentAnimatorStateInfo(1).IsName("LeftHook"))
		{
			LastPunchLeftBool=true;
		}

		GetComponent<Animator>().SetBool("BlockUp",false);
		if(LastPunchLeftBool==false)
		{
			AI_Animator.SetInteger("Attack",2);
			LastPunchLeftBool=true;
		}
		else
		{
			AI_Animator.SetInteger("Attack",5);
			LastPunchLeftBool=false;
		}
		}
	}
	

	/// <summary>
	/// Same alternation for ids 8 and 11, forced to 11 while RightUppercutBody plays.
	/// </summary>
	public void SwipeRLow()
	{
		
		if(!NoAttacksAIBool2)
		{
		
		if(AI_Animator.GetCurrentAnimatorStateInfo(1).IsName("RightUppercutBody"))
		{
			LastPunchLeftBool=true;
		}
		GetComponent<Animator>().SetBool("BlockUp",false);
		if(LastPunchLeftBool==false)
		{
			AI_Animator.SetInteger("Attack",8);
			LastPunchLeftBool=true;
		}
		else
		{
			AI_Animator.SetInteger("Attack",11);
			LastPunchLeftBool=false;
		}
	    }
     }



	/// <summary>
	/// Same alternation for ids 9 and 12, forced to 12 while LeftHookBody plays.
	/// </summary>
	public void SwipeDown()
	{
		
		if(!NoAttacksAIBool2)
		{
		
		if(AI_Animator.GetCurrentAnimatorStateInfo(1).IsName("LeftHookBody"))
		{
			LastPunchLeftBool=true;
		}
		GetComponent<Animator>().SetBool("BlockUp",false);
		if(LastPunchLeftBool==false)
		{
			AI_Animator.SetInteger("Attack",9);
			LastPunchLeftBool=true;
		}
		else
		{
			AI_Animator.SetInteger("Attack",12);
			LastPunchLeftBool=false;
		}
	}
    }

	/// <summary>
	/// Same alternation for ids 3 and 6, forced to 6 while LeftUppercut plays.
	/// </summary>
	public void SwipeUP()
	{
		
		if(!NoAttacksAIBool2)
		{
		
		if(AI_Animator.GetCurrentAnimatorStateInfo(1).IsName("LeftUppercut"))
		{
			LastPunchLeftBool=true;
		}
		GetComponent<Animator>().SetBool("BlockUp",false);
		if(LastPunchLeftBool==false)
		{
			AI_Animator.SetInteger("Attack",3);
			LastPunchLeftBool=true;
		}
		else
		{
			AI_Animator.SetInteger("Attack",6);
			LastPunchLeftBool=false;
		}
		}
	}

	/// <summary>
	/// Chains two more hits after the opener. After 0.25 s it throws a head jab, and after another
	/// 0.5 s it sets a random attack 1–7. Each step runs only if every gate still holds at that
	/// moment, so a block, dodge or knockdown in between cancels that hit.
	/// </summary>
	IEnumerator DoubleAttackAI()
	{
		
		if(!BlockingBool)
		{	
		if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
		{	
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && NoAttacksAIBool2==false   && GetComponent<InputScript>().NoPunchesKnockedOn==false)
		    {		
				if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
				{	
					// Freezes Update's attack timer until the chain finishes.
					NoMoreAttack=true;
					AttackTimer=0;
					yield return new WaitForSeconds(0.25f);
					
					if(!BlockingBool)
					{
					if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
					{		
						if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && NoAttacksAIBool2==false   && GetComponent<InputScript>().NoPunchesKnockedOn==false)
						{		
							if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
							{	
								TapJabHead();
							}
						}
					}
					}
					
					
					yield return new WaitForSeconds(0.5f);

					if(!BlockingBool)
					{
					if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
					{		
						if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && NoAttacksAIBool2==false && GetComponent<InputScript>().NoPunchesKnockedOn==false)
						{		
							if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
						    {	
								// Range 1499–7498 divided by 1000 gives 1–7. The id is written
								// straight to Attack, which skips the left/right flag.
								RandomDoubleAttack=Random.Range(1499,7499);
								RandomDoubleAttack/=1000;
								AI_Animator.SetInteger("Attack",RandomDoubleAttack);
							}
						}
					}
					}
					
					// Reached only after both waits, so Update resumes normal pacing at this
					// point.
					NoMoreAttack=false;
				}
			}
	}
		}
		
	}


	/// <summary>
	/// Same chain as DoubleAttackAI, with an uppercut swipe as the first follow-up.
	/// </summary>
	IEnumerator DoubleAttackAI2()
	{
		
		if(!BlockingBool)
		{	
		if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
		{	
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && NoAttacksAIBool2==false   && GetComponent<InputScript>().NoPunchesKnockedOn==false)
		    {		
				if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
				{	
					NoMoreAttack=true;
					AttackTimer=0;
					yield return new WaitForSeconds(0.25f);
					if(!BlockingBool)
					{	
					if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
					{		
						if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && NoAttacksAIBool2==false   && GetComponent<InputScript>().NoPunchesKnockedOn==false)
						{			
							if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
							{	
								SwipeUP();
							}
						}
					}
					}
					
					
					yield return new WaitForSeconds(0.5f);
					
					if(!BlockingBool)
					{	
					if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
					{		
						if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && NoAttacksAIBool2==false  && GetComponent<InputScript>().NoPunchesKnockedOn==false)
						{		
							if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
							{	
								RandomDoubleAttack=Random.Range(1499,7499);
								RandomDoubleAttack/=1000;
								AI_Animator.SetInteger("Attack",RandomDoubleAttack);
							}
						}
					}
					}
					
					NoMoreAttack=false;
				}
			}
		}
	    }
		
	}


	/// <summary>
	/// Same chain as DoubleAttackAI, with a hook swipe as the first follow-up.
	/// </summary>
	IEnumerator DoubleAttackAI3()
	{
		
		if(!BlockingBool)
		{	
		if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
		{	
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && NoAttacksAIBool2==false  && GetComponent<InputScript>().NoPunchesKnockedOn==false)
		    {		
				if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
				{	
					NoMoreAttack=true;
					AttackTimer=0;
					yield return new WaitForSeconds(0.25f);
					
					if(!BlockingBool)
					{
					if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
					{		
						if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && NoAttacksAIBool2==false   && GetComponent<InputScript>().NoPunchesKnockedOn==false)
						{		
							if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
							{	
								SwipeR();
							}
						}
					}
					}
					
					
					yield return new WaitForSeconds(0.5f);
					
					if(!BlockingBool)
					{
					if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  &&  GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
					{		
						if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock")  && NoAttacksAIBool2==false  && GetComponent<InputScript>().NoPunchesKnockedOn==false)
						{		
							if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
							{	
								RandomDoubleAttack=Random.Range(1499,7499);
								RandomDoubleAttack/=1000;
								AI_Animator.SetInteger("Attack",RandomDoubleAttack);
							}
						}
					}
					}
					
					NoMoreAttack=false;
				}
			}
	     }
		}
		
	}
	

	/// <summary>
	/// Rolls whether to raise the guard. This happens only when no block is playing, layer 4 is
	/// idle, layer 1 has no attack and attacks are allowed. The parameter is unused.
	/// </summary>
	public void RandomBlock(bool HeadBlockBool)
	{
		if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock"))
		{
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(4).IsName("New State"))
			{
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(1).IsName("NoAttack") && NoAttacksAIBool2==false)
			{
				
				if(BlockingBool==false)
				{
					// 0–99 against Blockchance. Example: with Blockchance 40, rolls 0–39 block, a
					// 40% chance.
					int RandomCounter=Random.Range(0,100);
					if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(4).IsName("New State"))
					{
						if(Blockchance>RandomCounter)
						{
							GetComponent<Animator>().SetBool("BlockUp",true);

							// Random hold reduction. A roll of 75 gives 0.75, so Update drops the
							// guard after 0.5 s.
							RandomBlockChanceTimer=Random.Range(0,100)/100f;

							BlockTimer=0;
							BlockingBool=true;
						}
						else
						{
							BlockingBool=false;
						
							GetComponent<Animator>().SetBool("BlockUp",false);
						}
					}
				}
				else
				{
					// While a guard is already up, the health script's block counter is cleared.
					GetComponent<HealthScript>().BlockCounter=0;
					if(BlockingBool==false)
					{
						int RandomCounter=Random.Range(0,100);
						if(Blockchance>RandomCounter)
						{
							GetComponent<Animator>().SetBool("BlockUp",true);
							BlockTimer=0;
							BlockingBool=true;
						}
						else
						{
							BlockingBool=false;
							GetComponent<Animator>().SetBool("BlockUp",false);
						}
					}
					GetComponent<HealthScript>().BlockCounter=0;
				}
				
			}

			}
			}
		}


	

	/// <summary>
	/// Runs once per frame. It sets aggression, tries a takedown on a timer, then runs either the
	/// standing branch or the ground branch, and finally times out any raised guard.
	/// </summary>
	void Update ()
	{

		// The Z key forces the next takedown, skipping the timer and the roll.
		if(Input.GetKeyDown("z"))
		{

			GroundTakeDowns();



		}





		if(Player1Animator.GetComponent<HealthScript>().energy<30)
		{
			MoreAgressivF=2;
		}
		else
		{
			MoreAgressivF=0.5f;
		}



		if(TutorialBool==false)
		{
			GroundTimerF+=Time.deltaTime;
			
			// Nothing below runs until 19 s have passed. The timer is reset only when the distance
			// and idle checks pass, so a failed check retries on the next frame.
			if(GroundTimerF>19.0f)
			{
				if(MidPositionScript.PlayersInTheRing==2)
				{
					if(GroundBool2==false &&  GroundStartedBool==false )
					{
						if(Player1Animator.GetCurrentAnimatorStateInfo(4).IsName("New State") && GetComponent<LookAtScript>().Distance>0.35f  && GetComponent<Animator>().GetComponent<LookAtScript>().Distance<1.5f)
						{
							// Gives 0–99. A success needs RandomGroundF greater than the roll, so
							// RandomGroundF works as a percentage.
							int RandomCounter=Random.Range(0,10000);
							RandomCounter/=100;
							
							if(RandomGroundF>RandomCounter)
							{
								// Example with RandomGroundF 30: rolls 0–24 take the clinch path,
								// rolls 25–29 go straight to a takedown, and rolls 30–99 do
								// nothing until the next 19 s.
								if(RandomCounter<25)
								{
									// The clinch is considered only when the AI's life is below a
									// third of its starting life.
									if(GetComponent<HealthScript>().life<GetComponent<HealthScript>().StartLife/3)
									{
										ClinchOnce=false;
										NO_Clinch_Counter=0;
										
										// Starts the first clinch whose code appears in the
										// player's list: CD for a clinch, CK for a knee kick.
										// ClinchOnce blocks any later match.
										for (int i=0;i<Player1Animator.GetComponent<HealthScript>().SpecialGenerationList.Count;i++)
										{
											if(Player1Animator.GetComponent<HealthScript>().SpecialGenerationList[i]=="CD" && ClinchOnce==false)
											{
												ClinchFunction();
												ClinchOnce=true;
												NO_Clinch_Counter+=1;
											}
											
											if(Player1Animator.GetComponent<HealthScript>().SpecialGenerationList[i]=="CK" && ClinchOnce==false)
											{
												Clinch_Knee_Kick();
												ClinchOnce=true;
												NO_Clinch_Counter+=1;
											}
										}
										
										// Falls back to a takedown when the list holds neither
										// code.
										if(NO_Clinch_Counter==0)
										{
											GroundTakeDowns();
										}
									}
									else
									{
										GroundTakeDowns();
									}
								}
								else
								{
										GroundTakeDowns();
								}
							}
							
							GroundTimerF=0;
						}
					}
				}
			}
		}


		
	 // Standing branch. It waits for the guard to be down, attacks to be allowed and every
	 // animator gate to pass, and it advances only while no chain is running.
	 if(GroundBool2==false)
		{
		if(NoAttacksAIBool2==false && BlockingBool==false)
		{
		
		if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(3).IsName("NoPassiv")  && GetComponent<Animator>().GetBool("BlockUp")==false  && GetComponent<Animator>().GetInteger("DodgeInt")==0)
		{
			if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(5).IsName("NoBlock") && GetComponent<InputScript>().NoPunchesKnockedOn==false)
			{
				if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(2).IsName("New State"))
				{
					if(NoMoreAttack==false)
					{
					
						AttackTimer+=Time.deltaTime;
						
						if(Player1Animator.GetCurrentAnimatorStateInfo(4).IsName("New State"))
						{
							// With MoreAgressivF 0.5 the threshold is 0.5 s. With 2 it is -1, so
							// any frame qualifies.
							if(AttackTimer>1-MoreAgressivF)
							{
								if(AIMovement.Distance<1.25f)
								{
									// Range 1499–20498 divided by 1000 gives 1–20 for CombatAI.
									RandomAttack=Random.Range(1499,20499);
									RandomAttack/=1000;
									
									if(GetComponent<HealthScript>().energy>25)
									{
										CombatAI();
									}
									// The timer resets even when low energy (25 or below) skipped
									// the attack, so a tired AI waits a full interval again.
									AttackTimer=0;
								}
								
							}
							
							// The mid-range interval is 0.25 s longer: 0.75 s normally, -0.75 when
							// aggressive. It applies only between 1.25 and 1.65 units.
							if(AttackTimer>1.25f-MoreAgressivF)
							{
								if(AIMovement.Distance>1.25f && AIMovement.Distance<1.65f)
								{
									RandomAttack=Random.Range(1499,9499);
									RandomAttack/=1000;
									
									if(GetComponent<HealthScript>().energy>25)
									{
										CombatAI2();
									}
									AttackTimer=0;
								}
								
							}
						}
						
					}
				}
			}
		 }
		}
		}
		else
		{
			// Ground branch. Ground punches come every 0.65 s, and the submission timers run
			// beside them.
			if(DeactivateGroundForNow==false)
			{
			AttackTimer+=Time.deltaTime;
			
			// Range 1499–2498 divided by 1000 gives 1 or 2 for ON_GroundAI.
			RandomAttack=Random.Range(1499,2499);
			RandomAttack/=1000;
			
			On_Ground_ActivSubmission_Timer+=Time.deltaTime;

			if(AttackTimer>0.65f)
			{
				ON_GroundAI();
				AttackTimer=0;
			}
			
			
			
			if(TutorialBool==false)
			{
			OnGroundSubmissionTimerF+=Time.deltaTime;
			
			// Example: RandomGroundF 40 gives an interval of 12 - 2 = 10 s. The timer resets only
			// when the submission fires, so the check repeats every frame until the player enters
			// one of the three listed states.
			if(OnGroundSubmissionTimerF>(12-(RandomGroundF/20)))
			{
				if(
					
					(Player1Animator.GetCurrentAnimatorStateInfo(4).IsName("IdleAttacker") && AI_IsON_TOP_Ground_Bool==false) || 
					(Player1Animator.GetCurrentAnimatorStateInfo(4).IsName("Ground_RightJab") && AI_IsON_TOP_Ground_Bool==false) ||
					(Player1Animator.GetCurrentAnimatorStateInfo(4).IsName("GroundLeftJab") && AI_IsON_TOP_Ground_Bool==false))
				{
					GetComponent<Tackle>().Submission2(0);
					OnGroundSubmissionTimerF=0;
				}
				
				// Runs on every frame the interval has passed. After returning to standing, the
				// next takedown attempt needs about 39 s.
				GroundTimerF=-20;
			}
			
			// Example: RandomGroundF 40 gives an interval of 25 - 2 = 23 s. The timer resets
			// whether or not a submission starts.
			if(On_Ground_ActivSubmission_Timer>(25-(RandomGroundF/20)))
			{
				if(
					
					(Player1Animator.GetCurrentAnimatorStateInfo(4).IsName("IdleDefender") && AI_IsON_TOP_Ground_Bool==true) || 
					(Player1Animator.GetCurrentAnimatorStateInfo(4).IsName("RightPunchDefender") && AI_IsON_TOP_Ground_Bool==true) ||
					(Player1Animator.GetCurrentAnimatorStateInfo(4).IsName("LeftPunchDefender") && AI_IsON_TOP_Ground_Bool==true))
				{
					// Range 1499–9999. Values above 5000 are 4999 of 8501, so the chance is about
					// 59%.
					RandomAttack=Random.Range(1499,10000);
					
					if(RandomAttack>5000)
					{				
						RandomSubmissionEvent();

						// Halts the ground branch, clears the bottom timer and adds a 3 s delay
						// before the next ground punch.
						DeactivateGroundForNow=true;
						OnGroundSubmissionTimerF=0;
						AttackTimer=-3;
					}
				}
				
				On_Ground_ActivSubmission_Timer=0;
			}
		     }
			}
		}


		if(BlockingBool==true)
		{
			BlockTimer+=Time.deltaTime;

			// Example: RandomBlockChanceTimer 0.3 lowers the guard after 0.95 s.
			if(BlockTimer>(1.25f-RandomBlockChanceTimer))
			{
				GetComponent<Animator>().SetBool("BlockUp",false);
				BlockTimer=0;
				BlockingBool=false;
			}
		}

	}


	/// <summary>
	/// Advances the rotation before reading it, so the first call uses index 1. Example: [1,2] runs
	/// ThrowDown first, then wraps to index 0 for GroundFunction. A list with one entry always uses
	/// index 0. The list must not be empty.
	/// </summary>
	public void GroundTakeDowns()
	{
		GroundTakeDown_Counter+=1;

		if(GroundTakeDown_Counter>(TakeDownList.Count-1))
		{
			GroundTakeDown_Counter=0;

		}

		if(TakeDownList[GroundTakeDown_Counter]==1)
		{
			//DefaultTakedown
			GroundFunction();
		}

		if(TakeDownList[GroundTakeDown_Counter]==2)
		{
			//ThrowOvertheHead
			GroundFunction_ThrowDown();
		}

	}
	
	/// <summary>
	/// Puts both fighters on the ground when they are between 0.35 and 1.5 units apart and both are
	/// in the ring. It hides the touch controls and rage UI, makes both bodies kinematic triggers
	/// so they can overlap, and sets paired SubmissionInt values 206/207 for the two animators. It
	/// then places the AI at 1.35 units and starts the border mini-game.
	/// </summary>
	public void GroundFunction_ThrowDown()
	{
		if(GetComponent<Animator>().GetComponent<LookAtScript>().Distance>0.35f  && GetComponent<Animator>().GetComponent<LookAtScript>().Distance<1.5f && MidPositionScript.PlayersInTheRing==2)
		{	
			// Re-enables the ground branch in case a previous active submission halted it.
			DeactivateGroundForNow=false;

			touchscript.enabled=false;
			JoyStickGO.SetActive(false);
			
			RageGO.SetActive(false);
			RageScript1.Reset();
			RageScript2.Reset();
			
			// Switches Update to the ground branch.
			GroundBool2=true;

			AI_Animator.GetComponent<CapsuleCollider>().isTrigger = true;
			AI_Animator.GetComponent<Rigidbody>().isKinematic = true;
			
			Player1Animator.GetComponent<CapsuleCollider>().isTrigger = true;
			Player1Animator.GetComponent<Rigidbody>().isKinematic = true;
			
			
			
			AI_Animator.GetComponent<LookAtScript>().InstantRotation();
			Player1Animator.GetComponent<LookAtScript>().InstantRotation();
			
			Player1Animator.GetComponent<LookAtScript>().FacingSmmoth=false;
			AI_Animator.GetComponent<LookAtScript>().FacingSmmoth=false;
			
			Player1Animator.GetComponent<LookAtScript>().TimerFloat=0;
			AI_Animator.GetComponent<LookAtScript>().TimerFloat=0;
			
			
			ControllerPlayer1.ColliderOff();
			
			
		
			GetComponent<Tackle>().AllButtonsGO.SetActive(false);
			
			GetComponent<Animator>().SetBool("RejectTacle",false);
			Player1Animator.SetBool("RejectTacle",false);
			
			// Rebind returns both animators to their defaults. Speed and SubmissionInt are written
			// after this call so the reset does not wipe them.
			GetComponent<Animator>().Rebind();
			Player1Animator.Rebind();
			
		
			
			Player1Animator.SetFloat("Speed",Player1SpeedF);
			GetComponent<Animator>().SetFloat("Speed",Player2SpeedF);
			
			
			GroundStartedBool=true;
			
			GetComponent<Animator>().SetInteger("SubmissionInt",206);
			Player1Animator.SetInteger("SubmissionInt",207);
			
			// Only the AI moves; the player's position is recomputed to the same spot. Example:
			// player at (0,0,0) and AI at (0,0,0.9) puts the AI at (0,0,1.35).
			Vector3 distanceVector=GetComponent<Animator>().transform.position - Player1Animator.gameObject.transform.position;
			GetComponent<Animator>().transform.position=Player1Animator.gameObject.transform.position+ distanceVector.normalized*1.35f;
			Player1Animator.gameObject.transform.position=GetComponent<Animator>().transform.position - distanceVector.normalized*1.35f;
			
			// Clears the camera flag after the move so its middle point can be recomputed for the
			// new positions.
			CamScript.MiddelPointsOnce=false;
			
			GetComponent<Animator>().GetComponent<LookAtScript>().TimerFloat=0;
			Player1Animator.GetComponent<LookAtScript>().TimerFloat=0;
			
			GetComponent<Animator>().GetComponent<LookAtScript>().InstantRotation();
			Player1Animator.GetComponent<LookAtScript>().InstantRotation();
			
			// Recorded after placement, so it measures the set-up distance, not the approach
			// distance.
			StartTackleDistance=GetComponent<Animator>().GetComponent<LookAtScript>().Distance;

			MiniGameBorderScript.AI_TackleDown();
		}


	}

	/// <summary>
	/// Runs the same takedown sequence as GroundFunction_ThrowDown, with the same 206/207
	/// SubmissionInt pair and 1.35 spacing.
	/// </summary>
	public void GroundFunction()
	{

		if(GetComponent<Animator>().GetComponent<LookAtScript>().Distance>0.35f  && GetComponent<Animator>().GetComponent<LookAtScript>().Distance<1.5f && MidPositionScript.PlayersInTheRing==2)
		{	
			DeactivateGroundForNow=false;
			
			touchscript.enabled=false;
			JoyStickGO.SetActive(false);
			
			RageGO.SetActive(false);
			RageScript1.Reset();
			RageScript2.Reset();
			
			GroundBool2=true;
			
			AI_Animator.GetComponent<CapsuleCollider>().isTrigger = true;
			AI_Animator.GetComponent<Rigidbody>().isKinematic = true;
			
			Player1Animator.GetComponent<CapsuleCollider>().isTrigger = true;
			Player1Animator.GetComponent<Rigidbody>().isKinematic = true;
			
			
			
			AI_Animator.GetComponent<LookAtScript>().InstantRotation();
			Player1Animator.GetComponent<LookAtScript>().InstantRotation();
			
			Player1Animator.GetComponent<LookAtScript>().FacingSmmoth=false;
			AI_Animator.GetComponent<LookAtScript>().FacingSmmoth=false;
			
			Player1Animator.GetComponent<LookAtScript>().TimerFloat=0;
			AI_Animator.GetComponent<LookAtScript>().TimerFloat=0;
			
			
			ControllerPlayer1.ColliderOff();
			
			
			
			
			GetComponent<Tackle>().AllButtonsGO.SetActive(false);
			
			GetComponent<Animator>().SetBool("RejectTacle",false);
			Player1Animator.SetBool("RejectTacle",false);
			
			GetComponent<Animator>().Rebind();
			Player1Animator.Rebind();
			
			
			
			Player1Animator.SetFloat("Speed",Player1SpeedF);
			GetComponent<Animator>().SetFloat("Speed",Player2SpeedF);
			
			
			GroundStartedBool=true;
			
			GetComponent<Animator>().SetInteger("SubmissionInt",206);
			Player1Animator.SetInteger("SubmissionInt",207);
			
			Vector3 distanceVector=GetComponent<Animator>().transform.position - Player1Animator.gameObject.transform.position;
			GetComponent<Animator>().transform.position=Player1Animator.gameObject.transform.position+ distanceVector.normalized*1.35f;
			Player1Animator.gameObject.transform.position=GetComponent<Animator>().transform.position - distanceVector.normalized*1.35f;
			
			CamScript.MiddelPointsOnce=false;
			
			GetComponent<Animator>().GetComponent<LookAtScript>().TimerFloat=0;
			Player1Animator.GetComponent<LookAtScript>().TimerFloat=0;
			
			GetComponent<Animator>().GetComponent<LookAtScript>().InstantRotation();
			Player1Animator.GetComponent<LookAtScript>().InstantRotation();
			
			StartTackleDistance=GetComponent<Animator>().GetComponent<LookAtScript>().Distance;


			MiniGameBorderScript.AI_TackleDown();
		}
		
		
	}


	/// <summary>
	/// Starts a standing clinch under the same distance and ring checks as a takedown. It turns off
	/// AIMovement and this object's attacks and sets SubmissionInt 200/201. It places the AI 0.8
	/// units from the player, copies the AI's rotation from ClinchStayPos and starts the clinch
	/// mini-game. GroundBool2 is left false, so Update stays in the standing branch, where the
	/// attack flag keeps it idle.
	/// </summary>
	public void ClinchFunction()
	{
		
		if(GetComponent<Animator>().GetComponent<LookAtScript>().Distance>0.35f  && GetComponent<Animator>().GetComponent<LookAtScript>().Distance<1.5f && MidPositionScript.PlayersInTheRing==2)
		{	

			
			touchscript.enabled=false;
			JoyStickGO.SetActive(false);
			
			GetComponent<Animator>().GetComponent<Tackle>().AllButtonsGO.SetActive(false);
			
			
			RageGO.SetActive(false);
			RageScript1.Reset();
			RageScript2.Reset();
			
			
			GetComponent<Animator>().GetComponent<AIMovement>().enabled=false;
			
			GetComponent<Animator>().GetComponent<AICombat>().NoAttacksAIBool2=true;
			
			
			ControllerPlayer1.ColliderOff();
			
			
			GetComponent<Animator>().GetComponent<CapsuleCollider>().isTrigger = true;
			GetComponent<Animator>().GetComponent<Rigidbody>().isKinematic = true;
			
			Player1Animator.GetComponent<CapsuleCollider>().isTrigger = true;
			Player1Animator.GetComponent<Rigidbody>().isKinematic = true;
			
			
			
			GetComponent<Animator>().GetComponent<LookAtScript>().InstantRotation();
			Player1Animator.GetComponent<LookAtScript>().InstantRotation();
			
			Player1Animator.GetComponent<LookAtScript>().FacingSmmoth=false;
			GetComponent<Animator>().GetComponent<LookAtScript>().FacingSmmoth=false;
			
			Player1Animator.GetComponent<LookAtScript>().TimerFloat=0;
			GetComponent<Animator>().GetComponent<LookAtScript>().TimerFloat=0;
			
			
			
			GetComponent<Animator>().Rebind();
			Player1Animator.Rebind();
			
			
			
			
			
			GetComponent<Animator>().SetInteger("SubmissionInt",200);
			Player1Animator.SetInteger("SubmissionInt",201);
			
			// Taken before the rotation snaps so the approach direction is kept. Example: AI at
			// (0,0,1.5) from the player at the origin ends at (0,0,0.8).
			Vector3 distanceVector=GetComponent<Animator>().transform.position - Player1Animator.gameObject.transform.position;
			
			GetComponent<Animator>().GetComponent<LookAtScript>().InstantRotation();
			Player1Animator.GetComponent<LookAtScript>().InstantRotation();
			
			GetComponent<Animator>().transform.position=Player1Animator.gameObject.transform.position+ distanceVector.normalized*0.8f;
			Player1Animator.gameObject.transform.position=GetComponent<Animator>().transform.position - distanceVector.normalized*0.8f;
			
			CamScript.MiddelPointsOnce=false;
			
			
			// Applied after the position is set, so the facing comes from ClinchStayPos and not
			// from LookAtScript.
			GetComponent<Animator>().transform.eulerAngles=ClinchStayPos.transform.eulerAngles;

			ClinchPosFixBool=true;
			
			MiniGameBorderScript.StartStay_Clinch_Attacker(false);


		}

	}

	/// <summary>
	/// Same clinch set-up as ClinchFunction, for the knee kick with SubmissionInt 202/203.
	/// </summary>
	public void Clinch_Knee_Kick()
	{
		
		if(GetComponent<Animator>().GetComponent<LookAtScript>().Distance>0.35f  && GetComponent<Animator>().GetComponent<LookAtScript>().Distance<1.5f && MidPositionScript.PlayersInTheRing==2)
		{	
			touchscript.enabled=false;
			JoyStickGO.SetActive(false);
			
			GetComponent<Animator>().GetComponent<Tackle>().AllButtonsGO.SetActive(false);
			
			
			RageGO.SetActive(false);
			RageScript1.Reset();
			RageScript2.Reset();
			
			
			GetComponent<Animator>().GetComponent<AIMovement>().enabled=false;
			
			GetComponent<Animator>().GetComponent<AICombat>().NoAttacksAIBool2=true;
			
			
			ControllerPlayer1.ColliderOff();
			
			
			GetComponent<Animator>().GetComponent<CapsuleCollider>().isTrigger = true;
			GetComponent<Animator>().GetComponent<Rigidbody>().isKinematic = true;
			
			Player1Animator.GetComponent<CapsuleCollider>().isTrigger = true;
			Player1Animator.GetComponent<Rigidbody>().isKinematic = true;
			
			
			
			GetComponent<Animator>().GetComponent<LookAtScript>().InstantRotation();
			Player1Animator.GetComponent<LookAtScript>().InstantRotation();
			
			Player1Animator.GetComponent<LookAtScript>().FacingSmmoth=false;
			GetComponent<Animator>().GetComponent<LookAtScript>().FacingSmmoth=false;
			
			Player1Animator.GetComponent<LookAtScript>().TimerFloat=0;
			GetComponent<Animator>().GetComponent<LookAtScript>().TimerFloat=0;
			
			
			
			GetComponent<Animator>().Rebind();
			Player1Animator.Rebind();
			
			
			
			
			
			GetComponent<Animator>().SetInteger("SubmissionInt",202);
			Player1Animator.SetInteger("SubmissionInt",203);
			
			Vector3 distanceVector=GetComponent<Animator>().transform.position - Player1Animator.gameObject.transform.position;
			
			GetComponent<Animator>().GetComponent<LookAtScript>().InstantRotation();
			Player1Animator.GetComponent<LookAtScript>().InstantRotation();
			
			GetComponent<Animator>().transform.position=Player1Animator.gameObject.transform.position+ distanceVector.normalized*0.8f;
			Player1Animator.gameObject.transform.position=GetComponent<Animator>().transform.position - distanceVector.normalized*0.8f;
			
			CamScript.MiddelPointsOnce=false;
			
			
			GetComponent<Animator>().transform.eulerAngles=ClinchStayPos.transform.eulerAngles;

			ClinchPosFixBool=true;
			
			MiniGameBorderScript.StartStay_Clinch_Attacker(false);


		}
		
	}



}
