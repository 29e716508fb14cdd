/*
 * Shows the super punch and super kick buttons when a round starts; a button stays locked
 * while the player's energy is below its cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComboBarsScript : MonoBehaviour {

	public GameObject[] ComboBtns;
	public HealthScript PlayerHealth;
	public float ComboEnergy = 30f;

	public void ShowComboBtns () {
		for (int i = 0; i < ComboBtns.Length; i++) {
			ComboBtns[i].SetActive (true);
		}
	}

	void Update () {
		for (int i = 0; i < ComboBtns.Length; i++) {
			ComboBtns[i].GetComponent<Button> ().interactable = PlayerHealth.energy >= ComboEnergy;
		}
	}
}
