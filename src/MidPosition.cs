/*
 * Trigger volume in the middle of the ring: counts the fighters' trigger colliders inside it.
 * StartScript resets the count each second by switching the volume off and on, which lets the
 * fighters inside enter again.
 */
using UnityEngine;

public class MidPosition : MonoBehaviour {

	public int PlayersInTheRing;

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag ("PlayerTriggerCollider")) {
			PlayersInTheRing += 1;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.gameObject.CompareTag ("PlayerTriggerCollider") && PlayersInTheRing > 0) {
			PlayersInTheRing -= 1;
		}
	}
}
