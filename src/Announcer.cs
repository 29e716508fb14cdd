/*
 * Plays announcer clips as one-shots through this object's AudioSource: the welcome clip one
 * second after start, the others when called. With PlayOneShot, clips overlap rather than cut each
 * other off.
 */
using UnityEngine;
using System.Collections;

public class Announcer : MonoBehaviour {

	public AudioClip WelcomeSound_Clip;
	public AudioClip WelcomeSound1_Clip;
	public AudioClip TKO_Sound_Clip;
	public AudioClip KO_Sound_Clip;
	public AudioClip Winner_By_Decission;
	public AudioClip Winner_By_Submission;

	public void Start(){
		StartCoroutine(WelcomeSoundDelay());
	}

	IEnumerator WelcomeSoundDelay(){
		// The wait uses scaled time, so it does not finish while timeScale is 0.
		yield return new WaitForSeconds(1f);
		WelcomeSound();
	}


	public void WelcomeSound(){
		GetComponent<AudioSource> ().PlayOneShot (WelcomeSound_Clip);
	}
	public void WelcomeSound1(){
		GetComponent<AudioSource> ().PlayOneShot (WelcomeSound1_Clip);
	}


	public void TKOSound(){
		GetComponent<AudioSource> ().PlayOneShot (TKO_Sound_Clip);
	}

	public void KO_Sound(){
		GetComponent<AudioSource> ().PlayOneShot (KO_Sound_Clip);
	}

	public void Winner_By_DecissionF(){
		GetComponent<AudioSource> ().PlayOneShot (Winner_By_Decission);
	}
	public void Winner_By_SubmissionF(){
		GetComponent<AudioSource> ().PlayOneShot (Winner_By_Submission);
	}



}
