/*
 * Orbits the camera around `target` every LateUpdate, running after character movement. Yaw and
 * pitch persist in `x` and `y` between frames. The right mouse button drags them, while
 * directional input eases the yaw toward the target's heading. The scroll wheel changes
 * `distance`, which is then clamped. The camera is placed behind and above the target, and a
 * linecast from above the target pulls it in front of blocking colliders.
 */
using UnityEngine;

public class TestCamC : MonoBehaviour {
	
	public Transform target;
	private float x = 0.0f;
	private float y = 0.0f;
	public float targetHeight = 2f;
	public float distance = 2.8f;
	public float maxDistance = 10f;
	public float minDistance = .5f;
	public float xSpeed = 250f;
	public float ySpeed = 120f;
	public float yMinLimit = -40f;
	public float yMaxLimit = 80f;
	public float zoomRate = 20f;
	public float rotationDampening = 3f;

	// Use this for initialization
	void Start () {
		//Verschiebt die Kameraposition
		x = 10.0f;
		// Starting yaw of 10 and pitch of 8 degrees, replaced once input arrives.
		y = 8.0f;
		
		// Make the rigid body not change rotation
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
	}
	
	/**
	 * Camera logic on LateUpdate to only update after all character movement logic has been handled. 
	 */
	void LateUpdate () {

		// Don't do anything if target is not defined
		if (!target) {
			return;
		}
		
		// If the right mouse button is down, let it govern camera position
		if (Input.GetMouseButton (1)) {
			// The 0.02 factor scales axis input into degrees, so axis input of 1 with xSpeed 250
			// turns the yaw by 5 degrees that frame.
			x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
			y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
			
		}
		// otherwise, ease behind the target if any of the directional keys are pressed
		else if (Input.GetAxis ("Vertical") > 0 || Input.GetAxis ("Horizontal") > 0 || Input.GetAxis ("Horizontal") < 0) {
			float targetRotationAngle = target.eulerAngles.y;
			float currentRotationAngle = transform.eulerAngles.y;
			// Only forward Vertical input counts here, not backward. With dampening 3 and a frame
			// of 0.02 s, the yaw closes 6% of the gap to the target's heading each frame.
			x = Mathf.LerpAngle (currentRotationAngle, targetRotationAngle, rotationDampening * Time.deltaTime);
		}

		
		// affect the desired Zoom distance if we roll the scrollwheel
		distance -= Input.GetAxis ("Mouse ScrollWheel") * Time.deltaTime * zoomRate * Mathf.Abs (distance);

		//clamp the zoom min/max
		distance = Mathf.Clamp (distance, minDistance, maxDistance);
		//clamp the y rotation to horizon and not flipping over at the top
		y = ClampAngle (y, yMinLimit, yMaxLimit);



		// set camera rotation 
		Quaternion rotation = Quaternion.Euler (y, x, 0);
		transform.rotation = rotation;

		// calculate the desired camera position based upon the current rotation, distance, and targetOffset 
		Vector3 position = target.position - (rotation * Vector3.forward * distance + new Vector3(0, -targetHeight, 0));
		// Subtracting a downward offset raises the camera, so it ends up at target +
		// up*targetHeight - forward*distance.
		transform.position = position;	
		// Raycast camera so that no view can pass through an collider
		Vector3 desTest = target.transform.position - new Vector3(0, -targetHeight, 0);
		// The line runs from the point targetHeight above the target to the camera, and the result
		// is kept in the `hit` field.
		if (Physics.Linecast (desTest, transform.position, out hit)) {
			if(!(hit.collider.gameObject.tag=="Enemy")&&!(hit.collider.gameObject.tag=="Friend")){
				// For any collider not tagged Enemy or Friend, the new distance is measured to the
				// hit point, then shortened by 1.
				float tempDistance = Vector3.Distance (desTest,hit.point)-1;
				position = target.position - (rotation * Vector3.forward * tempDistance + new Vector3 (0,-targetHeight, 0));
				transform.position = position;
			}else {
				float Distance = Vector3.Distance(desTest, hit.point);
				float CamDistance = Vector3.Distance(transform.position, hit.collider.gameObject.transform.position);
				// For fighters, the camera only moves when it lies within the hit distance plus
				// 0.1 of that fighter's pivot.
				if(CamDistance<Distance+0.1f){
					if(Distance>3){
						position = target.position - (rotation * Vector3.forward * (Distance - 1f) + new Vector3(0, -targetHeight, 0));
						transform.position = position;
					}else {
						// A fighter closer than 3 pushes the camera out past it instead, so a hit
						// at 2 puts the camera 5.5 away.
						position = target.position - (rotation * Vector3.forward * (Distance + 3.5f) + new Vector3(0, -targetHeight, 0));
						transform.position = position;
					}
				}
			}

		}
		
		
		
	}
	
	
	/**
	 * Clamp Angle float between two floats    
	 */
	private float ClampAngle (float angle,float min,float max) {
		// Wraps by 360 at most once, and only outside ±360, before clamping: 370 becomes 10, then
		// stays 10 within -40..80.
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;		
		return Mathf.Clamp (angle, min, max);
	}

	public bool isTalking;
	RaycastHit hit;
}
