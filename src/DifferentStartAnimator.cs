/*
 * Keeps the Animator off until StartTime seconds after Start, then enables it through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class DifferentStartAnimator : MonoBehaviour {

public float StartTime;
// Use this for initialization
void Start () {
StartCoroutine (StartDelay(StartTime));


}


IEnumerator StartDelay (float starttime){


yield return new WaitForSeconds (starttime);

GetComponent<Animator>().enabled = true;

}
}
