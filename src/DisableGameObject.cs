/*
 * Deactivates its own GameObject when DisableGOFunc is called.
 */
using UnityEngine;

public class DisableGameObject : MonoBehaviour {

	public void DisableGOFunc(){
		gameObject.SetActive(false);

	}
}
