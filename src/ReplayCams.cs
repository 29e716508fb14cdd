/*
 * Keeps a replay camera aimed at a fighter's head plus OffsetPlayer every frame, Player2's unless
 * Player1WinsBool is set, and while ReplayCamBool is set eases it forward along its own view.
 */
using UnityEngine;

public class ReplayCams : MonoBehaviour {

    public GameObject Player1;
    public GameObject Player2;
    public Vector3 Offset;
    public float distance; // distance from the target    
    public float SpeedOfCam;
    public bool Player1WinsBool;
    public float Angle;
    Vector3 dir1;
    public GameObject Player1Head;
    public GameObject Player2Head;
    public GameObject EndPos;
    public bool ReplayCamBool;
    public Vector3 OffsetPlayer;

    Vector3 velocity = Vector3.zero;

    // Use this for initialization
    void Awake () {
        // Aims at Player2 on wake, before any winner flag is set.
        transform.LookAt(Player2Head.transform.position + OffsetPlayer);
	
	}	

    //Always Face the defeated opponent
	void Update () {
        if(Player1WinsBool == false)
        {
            transform.LookAt(Player2Head.transform.position + OffsetPlayer);
        }

        else
        {
            transform.LookAt(Player1Head.transform.position + OffsetPlayer);
        }

        if (ReplayCamBool == true)
        {          
          // The target is always one unit ahead of the current position, so the camera keeps
          // creeping forward as it turns; SpeedOfCam is the smoothing time, so larger means
          // slower.
          transform.position = Vector3.SmoothDamp(transform.position, transform.position + transform.forward,ref velocity,SpeedOfCam);          
        }     

        
    }
}
