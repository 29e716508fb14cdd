/*
 * Turns a fighter to face its opponent each physics step, with the turn easing in over three
 * seconds after ResetSmooth and slowed during attacks; Distance and Angle are refreshed every step
 * for other scripts.
 */
using UnityEngine;

public class LookAtScript : MonoBehaviour {

    public GameObject OtherOpponent;
    public float TimerFloat;
    public float DelayTimer;
    Quaternion newRotation;
    float Dif;
    public float Distance;
    public Animator PlayerAnimator;
    public float Angle;
    public bool FacingSmmoth;
    float factinSmoothTimer;
    float T;

    // Use this for initialization
    void Start () {
	
	}

    //ResetTimer bool for facing opponent, TimerFloat used to smooth the facing
    public void ResetSmooth()
    {        
        // T is not cleared here, so a call during a running ease-in carries on from the current T.
        TimerFloat = 0;
        FacingSmmoth = true;
    }

    //get rotation instant!, when rules dont apply ("Along the road")
    public void InstantRotation()
    {
        newRotation = Quaternion.LookRotation(OtherOpponent.transform.position - transform.position, Vector3.forward);
        // Keeping only the y and w parts turns the fighter about the vertical axis without
        // tilting.
        newRotation.x = 0.0f;
        newRotation.z = 0.0f;
        transform.rotation = newRotation;     
    }

    // Update is called once per frame
    void FixedUpdate () {

        //timer for boolean bool
        if(FacingSmmoth)
        {
            T += Time.deltaTime;
            // Example: 1.5 s in, TimerFloat is 0.5; after 3 s it stays at 2, which Lerp clamps to
            // 1, so the facing then snaps fully every step.
            TimerFloat = T / 3f;

            if(T>=3f)
            {
                FacingSmmoth = false;
                T = 0f;
                TimerFloat = 2f;
            }
        }

        Angle = OtherOpponent.transform.eulerAngles.y - transform.eulerAngles.y;

        //set rotation
        newRotation = Quaternion.LookRotation(OtherOpponent.transform.position - transform.position, Vector3.forward);
        newRotation.x = 0.0f;
        newRotation.z = 0.0f;

        //for other scripts
        Distance = Vector3.Distance(OtherOpponent.transform.position, transform.position);

        //facing smoothly if no attack
        if (PlayerAnimator.GetCurrentAnimatorStateInfo(2).IsName("NoAttack"))
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, newRotation, TimerFloat);
        }

        //if attack much less smooth facing, becomes uncomfortable
        else
        {
            // During attacks the rate is two thirds, e.g. 0.3 instead of 0.45.
            transform.rotation = Quaternion.Lerp(transform.rotation, newRotation, TimerFloat / 1.5f);
        }
    }
}
