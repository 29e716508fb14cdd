/*
 * Each Update turns the "Movement" joystick into animator step bools and touch swipes into
 * punches. After a 0.2 s hold below distance 0.65, small steps are set. At 0.65 or more, big steps
 * are set when energy is above 30 and the fighter isn't tired, with tutorial variants. Releasing
 * after an undeflected hold dodges. Each finished touch gives a swipe vector that Punches maps to
 * a hook, uppercut, body punch or jab. While the joystick is held with exactly two touches,
 * BlockUp is raised once. Current animator layer states gate both punches and blocks.
 */
using UnityEngine;

public class TouchScript : MonoBehaviour {

	private Vector2 startPosAttack, directionAttack, startPosMovement, JoyStickPos;
	private bool directionChosen_Attack, directionChosen_Movement, EndBool_Movment, EndBool_Attack;
	Controller Controller;
	public bool TutorialBool;
	public GameObject TutorialGO;
	public Animator PlayerAnimator;
	public InputScript OtherPlayerInputScript;
	private float minDistanceY, minDistanceX, SwipeXLength, SwipeYLength;
	Vector2 StartPosMovement;
	bool MovementBool;
	float SwipeTimer;
	public bool BlockingBool;
	float BlockTimer;
	bool SendBlockUpOnce;
	public HealthScript HealthScriptS;
	bool BlockOnce;
	int CounterInt;
	bool NewInputBool;
	Touch touch;
	Touch LeftSide_Touch, RightSide_Touch;
	public bool No_Tutorial_Punches;
	bool Not_MovedJoystick;
	float DelayT;
	bool BigSwipeBool;
	public bool No_BigSwipeBool;
	Vector2 StartVector2, ScreenScaleV2, EndVector2;


	// Use this for initialization
	void Start () {
	
		Controller = GetComponent<Controller> ();
		// Both swipe thresholds are a twentieth of the screen height, for example 54 px on a
		// 1080-high screen.
		minDistanceY = Screen.height / 20f;
		minDistanceX = Screen.height / 20f;

	}


	void ResetMovement()
	{
		PlayerAnimator.SetBool ("StepForward", false); 
		PlayerAnimator.SetBool ("StepBackward", false); 
		PlayerAnimator.SetBool ("StepRight", false); 
		PlayerAnimator.SetBool ("StepLeft", false); 
		PlayerAnimator.SetBool ("BigStepBackward", false); 
		PlayerAnimator.SetBool ("BigStepForward", false); 
		PlayerAnimator.SetBool ("BigStepRight", false); 
		PlayerAnimator.SetBool ("BigStepLeft", false); 
		PlayerAnimator.SetBool ("Injured", false);

	}
	/// <summary>
	/// Leaves the big-step bools set, so a big step chosen while the joystick is far out persists
	/// until ResetMovement runs.
	/// </summary>
	void ResetSmalMovement()
	{
		PlayerAnimator.SetBool ("StepForward", false); 
		PlayerAnimator.SetBool ("StepBackward", false); 
		PlayerAnimator.SetBool ("StepRight", false); 
		PlayerAnimator.SetBool ("StepLeft", false); 
		PlayerAnimator.SetBool ("Injured", false);

	}


	void NormalMovment()
	{
	}


	/// <summary>
	/// Punches only start when layer 5 is in "NoBlock" and layer 2 is in "New State".
	/// </summary>
	void Punches()
	{

		if (PlayerAnimator.GetCurrentAnimatorStateInfo (5).IsName ("NoBlock")) {
		
			if (PlayerAnimator.GetCurrentAnimatorStateInfo (2).IsName ("New State")) {
				// The rect starts at width/2.35 and at a quarter of the height. Touches begun left
				// of about 42.5% of the width, or in the bottom quarter, are ignored.
				var ScreenScale = new Rect (Screen.width / 2.35f, Screen.height * 0.25f, Screen.width / 2f, Screen.height * 0.75f);
				if (ScreenScale.Contains (new Vector3 (startPosAttack.x, startPosAttack.y), true)) {

					//rechter Swipe
					if (directionAttack.x > 0.65f && directionAttack.y < 0.64f && directionAttack.y > -0.64f) {
						// EndVector2 holds absolute components, so this compares the swipe length
						// along its own axis.
						if (EndVector2.x > minDistanceX) {
							if (HealthScriptS.energy > 20f) {
								Controller.SwipeR ();
							}

							// The tutorial step advances even when energy is too low to punch.
							if (TutorialBool) {
								TutorialGO.GetComponent<TutorialScript> ().TutorialHooks ();
							}
						}
					}
					//Uppercut
					if (directionAttack.y > 0.65f && directionAttack.x < 0.64f && directionAttack.x > -0.64f) {

						if (EndVector2.y > minDistanceY) {
							
							if (HealthScriptS.energy > 20f) {
								Controller.SwipeUP ();
							}

							if (TutorialBool) {
								TutorialGO.GetComponent<TutorialScript> ().Tutorial_UpperCut ();
							}
						}
					}
					//downSwipe 
					if (directionAttack.y < -0.65f && directionAttack.x < 0.64f && directionAttack.x > -0.64f) {
						if (EndVector2.y > minDistanceY) {
							CounterInt += 1;

							if (HealthScriptS.energy > 20f) {
								Controller.SwipeDown2 ();
							}

							if (TutorialBool) {
								TutorialGO.GetComponent<TutorialScript> ().TutorialBodyPunches ();
							}




						}
					}

					//kleiner schlag
					if (EndVector2.y < minDistanceY && EndVector2.x < minDistanceX) {

						// A tap leaves both vectors zero, since Normalize keeps zero at zero. Only
						// this jab branch can fire then, because every direction branch needs a
						// length above the threshold.
						if (HealthScriptS.energy > 20f) {
							Controller.TapJabHead ();
						}

						if (TutorialBool) {
							TutorialGO.GetComponent<TutorialScript> ().Tutorial_Jab ();
						}

					}




				}
			}
		}
	}

	void Update()
	{	
		// Direction is normalized here while the distance is read separately. A diagonal such as
		// (0.7, 0.7) passes both the forward and the left test, so two step bools can be set
		// together.
		var Direction_Temp = UltimateJoystick.GetPosition ("Movement");
		Direction_Temp.Normalize ();


		var Distance_Temp = UltimateJoystick.GetDistance ("Movement");

		if (UltimateJoystick.GetJoystickState ("Movement")) {
			// Hold time builds only while the joystick is engaged and is reset on release.
			DelayT += Time.deltaTime;
			// Distance 0.4 held for 0.25 s takes this branch, and ResetMovement clears any earlier
			// big step first.
			if (DelayT > 0.2f && Distance_Temp < 0.65f) {
				ResetMovement ();

				if (Direction_Temp.x > 0.65f && Direction_Temp.y < 0.75f && Direction_Temp.y > -0.75f && Distance_Temp > 0) {	

					PlayerAnimator.SetBool ("StepForward", true); 
				}
				if (Direction_Temp.x < -0.65f && Direction_Temp.y < 0.75f && Direction_Temp.y > -0.75f && Distance_Temp > 0) {

					// While Controller.NoPunchesKnockedOn is set, stepping back plays Injured
					// instead.
					if (!this.Controller.NoPunchesKnockedOn) {
						PlayerAnimator.SetBool ("StepBackward", true); 
					} else {
						PlayerAnimator.SetBool ("Injured", true); 
					}


				}
				if (Direction_Temp.y < -0.65f && Direction_Temp.x < 0.75f && Direction_Temp.x > -0.75f && Distance_Temp > 0) {

					PlayerAnimator.SetBool ("StepRight", true); 

				}
				if (Direction_Temp.y > 0.65f && Direction_Temp.x < 0.75f && Direction_Temp.x > -0.75f && Distance_Temp > 0) {	

					PlayerAnimator.SetBool ("StepLeft", true); 
				}

				// This flag only updates in this branch. Releasing while it is true, after holding
				// over 0.2 s without deflection, triggers DodgeActiv.
				if (Distance_Temp == 0) {

					Not_MovedJoystick = true;

				} else {
					Not_MovedJoystick = false;
				}


				PlayerAnimator.SetLayerWeight (3, 0.5f); 		

			}

			if (Distance_Temp >= 0.65f) {
				ResetSmalMovement ();
				PlayerAnimator.SetLayerWeight (3, 0.5f); 


				// Energy is read from the HealthScript on the animator's object, not from
				// HealthScriptS.
				if (PlayerAnimator.gameObject.GetComponent<HealthScript> ().energy > 30f) {
					if (PlayerAnimator.GetBool ("TiredBool2") == false) {
						// The big backward step needs |y| below 0.45, tighter than the 0.75
						// allowed elsewhere.
						if (Direction_Temp.x < -0.65f && Direction_Temp.y < 0.45f && Direction_Temp.y > -0.45f) {
							if (TutorialBool) {
								// In the tutorial, No_BigSwipeBool swaps big steps for small ones.
								// Only the backward step reports back to the tutorial.
								if (!No_BigSwipeBool) {
									PlayerAnimator.SetBool ("BigStepBackward", true); 
									TutorialGO.GetComponent<TutorialScript> ().RecieveResult_Moevemnt_Backward_1_BIG ();
								} else {
									PlayerAnimator.SetBool ("StepBackward", true); 
									TutorialGO.GetComponent<TutorialScript> ().RecieveResult_Moevemnt_Backward_1 ();
								}
							} else {
								PlayerAnimator.SetBool ("BigStepBackward", true); 
								EndBool_Movment = false;
							}

						}
						if (Direction_Temp.x > 0.65f && Direction_Temp.y < 0.75f && Direction_Temp.y > -0.75f) {	


							if (TutorialBool) {
								if (!No_BigSwipeBool) {
									PlayerAnimator.SetBool ("BigStepForward", true); 
								} else {
									PlayerAnimator.SetBool ("StepForward", true); 
								}


							} else {
								PlayerAnimator.SetBool ("BigStepForward", true); 
								EndBool_Movment = false;
							}
						}

						if (Direction_Temp.y < -0.65f && Direction_Temp.x < 0.75f && Direction_Temp.x > -0.75f) {
							if (TutorialBool) {
								if (!No_BigSwipeBool) {
									PlayerAnimator.SetBool ("BigStepRight", true); 
								} else {
									PlayerAnimator.SetBool ("StepRight", true); 
								}
							} else {
								PlayerAnimator.SetBool ("BigStepRight", true); 
							}
						}
						if (Direction_Temp.y > 0.65f && Direction_Temp.x < 0.75f && Direction_Temp.x > -0.75f) {	

							if (TutorialBool) {
								if (!No_BigSwipeBool) {
									PlayerAnimator.SetBool ("BigStepLeft", true); 
								} else {
									PlayerAnimator.SetBool ("StepLeft", true); 
								}
							} else {
								PlayerAnimator.SetBool ("BigStepLeft", true); 
							}
						}
					} else {
						// When tired, and below at low energy, a full deflection only gives small
						// steps.
						if (Direction_Temp.x > 0.65f && Direction_Temp.y < 0.75f && Direction_Temp.y > -0.75f && Distance_Temp > 0) {	

							PlayerAnimator.SetBool ("StepForward", true); 
						}
						if (Direction_Temp.x < -0.65f && Direction_Temp.y < 0.75f && Direction_Temp.y > -0.75f && Distance_Temp > 0) {
							if (!this.Controller.NoPunchesKnockedOn) {
								PlayerAnimator.SetBool ("StepBackward", true); 
							} else {
								PlayerAnimator.SetBool ("Injured", true); 
							}
						}
						if (Direction_Temp.y < -0.65f && Direction_Temp.x < 0.75f && Direction_Temp.x > -0.75f && Distance_Temp > 0) {

							PlayerAnimator.SetBool ("StepRight", true); 

						}
						if (Direction_Temp.y > 0.65f && Direction_Temp.x < 0.75f && Direction_Temp.x > -0.75f && Distance_Temp > 0) {	

							PlayerAnimator.SetBool ("StepLeft", true); 
						}


					}
				} else {
					if (Direction_Temp.x > 0.65f && Direction_Temp.y < 0.75f && Direction_Temp.y > -0.75f && Distance_Temp > 0) {	

						PlayerAnimator.SetBool ("StepForward", true); 
					}
					if (Direction_Temp.x < -0.65f && Direction_Temp.y < 0.75f && Direction_Temp.y > -0.75f && Distance_Temp > 0) {
						if (!this.Controller.NoPunchesKnockedOn) {
							PlayerAnimator.SetBool ("StepBackward", true); 
						} else {
							PlayerAnimator.SetBool ("Injured", true); 
						}
					}
					if (Direction_Temp.y < -0.65f && Direction_Temp.x < 0.75f && Direction_Temp.x > -0.75f && Distance_Temp > 0) {

						PlayerAnimator.SetBool ("StepRight", true); 

					}
					if (Direction_Temp.y > 0.65f && Direction_Temp.x < 0.75f && Direction_Temp.x > -0.75f && Distance_Temp > 0) {	

						PlayerAnimator.SetBool ("StepLeft", true); 
					}

				}
			}

		} else {
			DelayT = 0;
			ResetMovement ();
			if (Not_MovedJoystick) {
				this.Controller.DodgeActiv ();
				Not_MovedJoystick = false;
			}

		}

		// All touches share one start and end, so a touch beginning while another is down
		// overwrites its start.
		if (!No_Tutorial_Punches) {
			for (int i = 0; i < Input.touchCount; i++) {
				if (Input.GetTouch (i).phase == TouchPhase.Began) {
					EndVector2 = Vector2.zero;
					directionAttack = Vector2.zero;
					ScreenScaleV2 = Input.GetTouch (i).position;
					StartVector2 = Input.GetTouch (i).position;
					startPosAttack = Input.GetTouch (i).position;
				}


				if (Input.GetTouch (i).phase == TouchPhase.Moved) {

					ScreenScaleV2 = Input.GetTouch (i).position;

				}


				if (Input.GetTouch (i).phase == TouchPhase.Ended) {

					// The swipe ends at the last Moved position, not the Ended one. Began zeroes
					// both vectors, so a tap without movement yields zero.
					EndVector2 = ScreenScaleV2 - StartVector2;
					directionAttack = EndVector2;
					directionAttack.Normalize ();

					// Signs are dropped only after the direction is taken, so EndVector2 serves
					// purely as a length check.
					if (EndVector2.x < 0) {
						EndVector2 = new Vector2 (EndVector2.x * -1, EndVector2.y);
					}
					if (EndVector2.y < 0) {
						EndVector2 = new Vector2 (EndVector2.x, EndVector2.y * -1);
					}

					Punches ();


				}
			}

			if (UltimateJoystick.GetJoystickState ("Movement")) {
				// Blocking needs the joystick held and exactly two touches. BlockOnce stops
				// BlockUp from being re-sent each frame.
				if (Input.touchCount == 2) {

					if (PlayerAnimator.GetCurrentAnimatorStateInfo (1).IsName ("NoAttack")) {
						if (PlayerAnimator.GetCurrentAnimatorStateInfo (4).IsName ("New State")) {
							if (!BlockOnce) {
								PlayerAnimator.SetBool ("BlockUp", true); 
								BlockOnce = true;
							}
						} else {
							if (BlockOnce) {
								BlockOnce = false;
							}
							// Leaving the required layer states drops the block and zeroes
							// HealthScript.BlockCounter, as every non-blocking path below does.
							PlayerAnimator.SetBool ("BlockUp", false); 
							PlayerAnimator.GetComponent<HealthScript> ().BlockCounter = 0;
						}
					} else {
						if (BlockOnce) {
							BlockOnce = false;
						}
						PlayerAnimator.SetBool ("BlockUp", false); 
						PlayerAnimator.GetComponent<HealthScript> ().BlockCounter = 0;

					}

				} else {
					if (BlockOnce) {
						BlockOnce = false;
					}
					PlayerAnimator.SetBool ("BlockUp", false); 
					PlayerAnimator.GetComponent<HealthScript> ().BlockCounter = 0;

				}
			} else {
				if (BlockOnce) {
					BlockOnce = false;
				}
				PlayerAnimator.SetBool ("BlockUp", false); 
				PlayerAnimator.GetComponent<HealthScript> ().BlockCounter = 0;
			}
		}
	}

}
