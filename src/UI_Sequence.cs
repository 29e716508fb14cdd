/*
 * Plays a frame sequence on a UI image once, one frame every 0.05 seconds, then hides itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UI_Sequence : MonoBehaviour {

	public Image SequenceImage;
	public Sprite[] Sequenz;

	public void BlizzardFunc () {
		gameObject.SetActive (true);
		StopAllCoroutines ();
		StartCoroutine (PlaySequenz ());
	}

	IEnumerator PlaySequenz () {
		for (int i = 0; i < Sequenz.Length; i++) {
			SequenceImage.sprite = Sequenz[i];
			yield return new WaitForSeconds (0.05f);
		}
		gameObject.SetActive (false);
	}
}
