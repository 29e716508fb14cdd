/*
 * Steers the head each IK pass. While ikActive is true, it aims at lookAtObj. Otherwise it turns
 * look-at off.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class IK : MonoBehaviour {

	protected Animator avatar;

	public bool ikActive = false;
	public Transform bodyObj = null;
	public Transform lookAtObj = null;
	public float lookAtWeight = 1f;

	void Start () 
	{
		ikActive = true;
		avatar = GetComponent<Animator>();
	}
	
	//a callback for calculating IK
   void OnAnimatorIK(int layerIndex)
   {
       if(avatar) {
           if(ikActive) {
				avatar.SetLookAtWeight(lookAtWeight,1f,0.5f,0.25f,1f);
               if(lookAtObj != null) {
                   avatar.SetLookAtPosition(lookAtObj.position);
               }
           } else {
				avatar.SetLookAtWeight(0);
               if (lookAtObj != null) {
                   // Parks the target at body position plus 0.5 up and 1 forward in body space,
                   // ready for reactivation.
                   lookAtObj.position = avatar.bodyPosition + avatar.bodyRotation * new Vector3(0,0.5f,1);
               }
           }
       }
   }    
}
