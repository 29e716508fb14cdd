/*
 * The tutorial's steps. Each lesson asks the player for a few moves; each call below is the player
 * doing one of them. When all moves of a lesson are done the next lesson's hint is shown, and the
 * fighters' tutorial flags are set for it. TutorialChoosen picks the lesson to start at. After the
 * last lesson TutorialVisited is saved and the main menu is loaded.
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
		new string[] {"TakeDown", "GroundPunches", "GroundEnd"},
		new string[] {"Clinch", "ClinchEnd"}
	};
	string[] Lesson_Hints = {
		"Move the joystick a little: step forward, backward, left and right.",
		"Push the joystick all the way: big steps forward, backward, right and left.",
		"Tap for a jab, swipe right for a hook, up for an uppercut, down for a body punch.",
		"Hold the joystick and touch with a second finger to block a punch.",
		"Keep hitting your opponent until he is in critical state.",
		"Wait for the rage: your punches hurt twice as much while it lasts.",
		"Take your opponent down, punch him on the ground and get back up.",
		"Push your opponent into the clinch and fight out of it."
	};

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
		Player2Health.TutorialBool_Critical = LessonInt < 4;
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
		} else {
			HintText.text = "Well done! You are ready for the octagon.";
			ObscuredPrefs.SetInt ("TutorialVisited", 1);
			StartCoroutine (BackToMenu ());
		}
	}

	IEnumerator BackToMenu () {
		yield return new WaitForSeconds (2f);
		SceneManager.LoadScene ("MainMenu");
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
	public void CriticalEventEnd () { Step ("Critical"); }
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
