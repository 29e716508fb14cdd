/*
 * The fight camera. Each LateUpdate it keeps both fighters in view from their midpoint, turns to
 * Player 1 or Player 2 while that flag is set, orbits the ring while RotateCamBool is set, shakes,
 * and takes the ground view and the armbar, guillotine and knee bar views.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;
	public bool CamRotatePlayer1;
	public bool CamRotatePlayer2;
	public bool RotateCamBool;
	public bool GroundBool;
	public bool CamShakingBool;
	public bool MiddelPointsOnce;
	public bool Armbar_Cam_Bool;
	public bool Guitine_Cam_Bool;
	public bool Knee_Bar_Cam_Bool;
	public bool Player1TopBool;
	public Vector3 NormalOffset = new Vector3 (0f, 1.8f, -4.5f);
	public Vector3 GroundOffset = new Vector3 (0f, 3.2f, -2.5f);
	public Vector3 SubmissionOffset = new Vector3 (1.5f, 1.2f, -1.5f);
	public float Smooth = 4f;
	public float ShakeAmount = 0.15f;
	Vector3 MiddlePoint;
	Vector3 GroundAngle;
	float ExtraMovement;
	float ShakeTimer;
	float RotateAngle;

	// A single shake lasts a fifth of a second.
	public void StartSingleShake () {
		ShakeTimer = 0.2f;
	}

	// Picks one of the ground views around the fighters at random.
	public void RandomCamMovementGround () {
		GroundAngle = new Vector3 (0f, Random.Range (-60f, 60f), 0f);
	}

	// Pulls the camera in a little, eased out again in LateUpdate.
	public void AddExtraMovment () {
		ExtraMovement = 0.5f;
	}

	public void GroundTONormal_Cam () {
		GroundBool = false;
		GroundAngle = Vector3.zero;
		MiddelPointsOnce = false;
	}

	void LateUpdate () {
		if (!Player1 || !Player2) {
			return;
		}
		Vector3 Middle = (Player1.transform.position + Player2.transform.position) / 2f;
		if (MiddelPointsOnce == false) {
			MiddlePoint = Middle;
			MiddelPointsOnce = true;
		}
		MiddlePoint = Vector3.Lerp (MiddlePoint, Middle, Time.deltaTime * Smooth);

		Vector3 Offset = NormalOffset;
		Vector3 LookPoint = MiddlePoint + Vector3.up;
		Quaternion Turn = Quaternion.LookRotation (Player2.transform.position - Player1.transform.position) * Quaternion.Euler (0f, -90f, 0f);
		if (GroundBool) {
			Offset = GroundOffset;
			Turn = Turn * Quaternion.Euler (GroundAngle);
			LookPoint = MiddlePoint;
			if (Armbar_Cam_Bool || Guitine_Cam_Bool || Knee_Bar_Cam_Bool) {
				Offset = Knee_Bar_Cam_Bool ? new Vector3 (-SubmissionOffset.x, SubmissionOffset.y, SubmissionOffset.z) : SubmissionOffset;
			}
			if (!Player1TopBool) {
				Turn = Turn * Quaternion.Euler (0f, 180f, 0f);
			}
		}
		if (CamRotatePlayer1 || CamRotatePlayer2) {
			GameObject Player = CamRotatePlayer1 ? Player1 : Player2;
			Turn = Player.transform.rotation * Quaternion.Euler (0f, 180f, 0f);
			LookPoint = Player.transform.position + Vector3.up * 1.6f;
			Offset = new Vector3 (0f, 1.7f, -2f);
		}
		if (RotateCamBool) {
			RotateAngle += Time.deltaTime * 20f;
			Turn = Turn * Quaternion.Euler (0f, RotateAngle, 0f);
		}
		ExtraMovement = Mathf.MoveTowards (ExtraMovement, 0f, Time.deltaTime);
		Offset = Offset * (1f - ExtraMovement * 0.3f);

		Vector3 Position = MiddlePoint + Turn * Offset;
		if (CamRotatePlayer1 || CamRotatePlayer2) {
			Position = LookPoint + Turn * Offset - Vector3.up * 1.6f;
		}
		if (CamShakingBool || ShakeTimer > 0f) {
			Position += Random.insideUnitSphere * ShakeAmount;
			ShakeTimer -= Time.deltaTime;
		}
		transform.position = Position;
		transform.LookAt (LookPoint);
	}
}
