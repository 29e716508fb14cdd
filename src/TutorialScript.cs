/*
 * The tutorial's steps. Each lesson asks the player for a few moves; each call below is the player
 * doing one of them. When all moves of a lesson are done the next lesson's hint is shown, and the
 * fighters' tutorial flags are set for it. TutorialChoosen picks the lesson to start at. A lesson
 * that ends in a knock-out or on the ground goes on in a new fight: TutorialChoosen is saved and the
 * Tutorial scene loaded again. After the last lesson TutorialVisited is saved and the main menu is
 * loaded.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class TutorialScript : MonoBehaviour {

	public Text HintText;
	public TouchScript TouchScriptS;
	public HealthScript Player1Health;
	public HealthScript Player2Health;
	public int LessonInt;
	public List<string> DoneSteps = new List<string>();

	string[][] Lesson_Steps = {
		new string[] {"Forward", "Backward", "Left", "Right"},
		new string[] {"ForwardBig", "BackwardBig", "RightBig", "LeftBig"},
		new string[] {"Jab", "Hook", "Uppercut", "BodyPunch"},
		new string[] {"Block"},
		new string[] {"Critical"},
		new string[] {"Rage"},
		new string[] {"TakeDown", "GroundPunches"},
		new string[] {"Clinch", "ClinchEnd"}
	};
	string[] Lesson_Hints = {
		"Move the joystick a little: step forward, backward, left and right.",
		"Push the joystick all the way: big steps forward, backward, right and left.",
		"Tap for a jab, swipe right for a hook, up for an uppercut, down for a body punch.",
		"Hold the joystick and touch with a second finger to block a punch.",
		"Keep hitting your opponent until he is in critical state.",
		"Wait for the rage: your punches hurt twice as much while it lasts.",
		"Take your opponent down: press the takedown button and mash to bring him to the ground.",
		"Push your opponent into the clinch and fight out of it."
	};
	// The lessons after which the fight can't go on as it is: the knock-out, the ground.
	int[] New_Fight_After = {4, 6};

	void Start () {
		LessonInt = Mathf.Clamp (ObscuredPrefs.GetInt ("TutorialChoosen"), 0, Lesson_Steps.Length - 1);
		ShowLesson ();
	}

	void ShowLesson () {
		DoneSteps.Clear ();
		HintText.text = Lesson_Hints[LessonInt];
		TouchScriptS.No_BigSwipeBool = LessonInt == 0;
		TouchScriptS.No_Tutorial_Punches = LessonInt < 2;
		Player1Health.CountBlocking_Tutorial = LessonInt == 3;
		// Only the critical lesson lets the opponent fall into the critical state (and be knocked out).
		Player2Health.TutorialBool_Critical = LessonInt != 4;
	}

	void Step (string StepName) {
		if (LessonInt >= Lesson_Steps.Length || System.Array.IndexOf (Lesson_Steps[LessonInt], StepName) < 0 || DoneSteps.Contains (StepName)) {
			return;
		}
		DoneSteps.Add (StepName);
		if (DoneSteps.Count < Lesson_Steps[LessonInt].Length) {
			return;
		}
		LessonInt++;
		if (LessonInt < Lesson_Steps.Length) {
			ShowLesson ();
			if (System.Array.IndexOf (New_Fight_After, LessonInt - 1) >= 0) {
				NewFight ();
			}
		} else {
			HintText.text = "Well done! You are ready for the octagon.";
			ObscuredPrefs.SetInt ("TutorialVisited", 1);
			StartCoroutine (LoadAfter ("MainMenu"));
		}
	}

	void NewFight () {
		ObscuredPrefs.SetInt ("TutorialChoosen", LessonInt);
		StartCoroutine (LoadAfter ("Tutorial"));
	}

	IEnumerator LoadAfter (string Scene) {
		yield return new WaitForSeconds (2f);
		SceneManager.LoadScene (Scene);
	}

	public void RecieveResult_Moevemnt_Forward_1 () { Step ("Forward"); }
	public void RecieveResult_Moevemnt_Backward_1 () { Step ("Backward"); }
	public void RecieveResult_Moevemnt_Left_1 () { Step ("Left"); }
	public void RecieveResult_Moevemnt_Right_1 () { Step ("Right"); }
	public void RecieveResult_Moevemnt_Forward_1_BIG () { Step ("ForwardBig"); }
	public void RecieveResult_Moevemnt_Backward_1_BIG () { Step ("BackwardBig"); }
	public void RecieveResult_Moevemnt_Left_1_BIG () { Step ("LeftBig"); }
	public void RecieveResult_Moevemnt_Right_1_BIG () { Step ("RightBig"); }
	public void Tutorial_Jab () { Step ("Jab"); }
	public void TutorialHooks () { Step ("Hook"); }
	public void Tutorial_UpperCut () { Step ("Uppercut"); }
	public void TutorialBodyPunches () { Step ("BodyPunch"); }
	public void RecievesBlocks () { Step ("Block"); }
	public void CriticalEventEnd () {
		int Lesson = LessonInt;
		Step ("Critical");
		// A knock-out in another lesson ends the fight as well: that lesson starts again in a new one.
		if (Lesson == LessonInt) {
			NewFight ();
		}
	}
	public void Reset_Rage_Event () { Step ("Rage"); }
	public void FreezeTutorial_TakeDown () { Step ("TakeDown"); }
	public void FreezeTutorial_Ground_PunchesHints () { Step ("GroundPunches"); }
	public void END_Ground () { Step ("GroundEnd"); }
	public void FreezeTutorial_Clinch () { Step ("Clinch"); }
	public void EndOf_Clinch_Event_Tutorial () { Step ("ClinchEnd"); }

	// The bottom clinch only shows how to get out of it.
	public void FreezeGround_bottom_Clinch_Hints () {
		HintText.text = "Mash the button to get out of the clinch!";
	}
}
