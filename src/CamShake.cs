/*
 * Shakes a transform by offsetting it at random from the position saved on enable while
 * shakeDuration counts down, then snaps it back.
 */
using UnityEngine;

public class CamShake : MonoBehaviour {

	public Transform camTransform;
	public  float shakeDuration;
	public  float shakeAmount = 0.7f;
	public  float decreaseFactor = 1.0f;
	
	Vector3 originalPos;
	

	void Awake()
	{
		if (camTransform == null)
		{
			camTransform = GetComponent<Transform>();
		}
	}
	
	void OnEnable()
	{
		originalPos = camTransform.localPosition;
	}
	
	void Update()
	{
		if (shakeDuration > 0)
		{
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			
			// decreaseFactor speeds the countdown: a duration of 1 with a factor of 2 lasts half a
			// second.
			shakeDuration -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shakeDuration = 0f;
			camTransform.localPosition = originalPos;
		}
	}
	 
	
}
