/*
 * Plays the button press animation on this object's Animator.
 */
using UnityEngine;

public class PressButton : MonoBehaviour {

	public void PressBtn () {
        GetComponent<Animator>().Play("ButtonPressingAnim");
    }
}
