/*
 * Shows its control (the joystick or the options button) only while a round is being fought.
 */
using UnityEngine;

public class JoyStickShow : MonoBehaviour {

	public bool Playing_Bool;
	public GameObject ShowGO;

	void Update () {
		if (ShowGO.activeSelf != Playing_Bool) {
			ShowGO.SetActive (Playing_Bool);
		}
	}
}
