/*
 * Shows the super punch and super kick buttons when a round starts.
 */
using UnityEngine;

public class ComboBarsScript : MonoBehaviour {

	public GameObject[] ComboBtns;

	public void ShowComboBtns () {
		for (int i = 0; i < ComboBtns.Length; i++) {
			ComboBtns[i].SetActive (true);
		}
	}
}
