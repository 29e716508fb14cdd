/*
 * While a Cam-tagged camera is inside this trigger, its near clip plane is 0.01 instead of 0.8.
 */
using UnityEngine;

public class CamInside : MonoBehaviour {

	
	void OnTriggerEnter(Collider other){
		if(other.transform.CompareTag("Cam")){
			other.GetComponent<Camera>().nearClipPlane = .01f;
		} 
		
		
	}

	void OnTriggerExit(Collider other){
		
		if(other.transform.CompareTag("Cam")){
			other.GetComponent<Camera>().nearClipPlane = .8f;
		} 
		
	}
}
