/*
 * Plays AhSound as a one-shot on the AudioSource of this object, which Start looks up and caches.
 */
using UnityEngine;

public class TriggerSounds : MonoBehaviour {

	public AudioClip AhSound;

	private AudioSource AudioSourceThis;
	// Use this for initialization
	void Start () {
	
		AudioSourceThis = gameObject.GetComponent<AudioSource> ();

	}

	public void PlayAhSound()
	{
		AudioSourceThis.PlayOneShot (AhSound);
	}
	

}
