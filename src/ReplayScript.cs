/*
 * Runs the camera sequence at the end of a round or match. FirsCamStart switches off touch control
 * and Player2's AI, calls GetEnergy(100) on both fighters and passes the flag that Player1 was
 * knocked out to the three replay cameras. StartCelebration runs the win sounds, logo and
 * animations, swaps to a celebration camera, then calls LastCam, which shows the win camera and
 * raises WinScript's board flag. StartNextFight goes back to the main camera after three seconds
 * and replays the stand-up and logo. Every step toggles the same camera objects, so each one turns
 * off the cameras an earlier step may have left on.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ReplayScript : MonoBehaviour {

    public Vector3 Player1Pos;
    public Vector3 Player2Pos;
    public GameObject Player1;
    public GameObject Player2;
    public int ReplayHit;
    public GameObject MainCamera;
    public GameObject ReplayCam1;
    public GameObject ReplayCam2;
    public GameObject ReplayCam3;
    public GameObject CelebrationCamPlayerWin;
    public GameObject CelebrationCamPlayer1Loose;
    bool Player1KOBool;
    public GameObject BoxingLogo;
    public GameObject SoundsGO;
    public GameObject WhooshSoundsGO;
    public GameObject ParticlePapersGO;
    public GameObject WinCamera1;
    public int CamCounter;
    bool PlayLogoBool;
    bool CelebrateOnce;

    // Use this for initialization
    public void FirsCamStart (bool Player1KO)
    {
        GetComponent<TouchScript>().enabled = false;
        gameObject.GetComponent<StartScript>().DisableAnimations();
        Player1.GetComponent<InputScript>().enabled = true;
        Player2.GetComponent<InputScript>().enabled = true;
        Player2.GetComponent<AICombat>().enabled = false;
        Player2.GetComponent<AIMovement>().enabled = false;
        Player1.GetComponent<HealthScript>().GetEnergy(100);
        Player2.GetComponent<HealthScript>().GetEnergy(100);
        // StartCelebration reads Player1KOBool to choose animations and camera, so it has to be set
        // before that coroutine runs.
        Player1KOBool = Player1KO;
        StartCoroutine(StartFirstCam());
        // Each replay camera reads this flag every frame to pick which head to aim at.
        ReplayCam1.GetComponent<ReplayCams>().Player1WinsBool = Player1KOBool;
        ReplayCam2.GetComponent<ReplayCams>().Player1WinsBool = Player1KOBool;
        ReplayCam3.GetComponent<ReplayCams>().Player1WinsBool = Player1KOBool;
    }

    //first cam, no functions used at this time
    IEnumerator StartFirstCam()
    {
        yield return new WaitForSeconds(2.5f);
        Debug.Log("FirstCam");
    }

    //after this round, replay without fights, activate first cam again
    IEnumerator StartNextFight()
    {
        Player2.GetComponent<AIMovement>().enabled = false;
        Player2.GetComponent<AICombat>().enabled = false;
        GetComponent<Controller>().enabled = false;
        GetComponent<TouchScript>().enabled = false;
        yield return new WaitForSeconds(3f);
        // The same parts are switched off again after the three-second wait, overriding any change
        // made during it.
        Player2.GetComponent<AIMovement>().enabled = false;
        Player2.GetComponent<AICombat>().enabled = false;
        GetComponent<TouchScript>().enabled = false;
        ReplayCam3.SetActive(false);  
        ReplayCam2.SetActive(false);
        ReplayCam1.SetActive(false);       
        MainCamera.SetActive(true);
        CamCounter = 0;
        gameObject.GetComponent<WinScript>().ActivaceWinAgain();
        // StayUpKO stays true for 0.15 s until ReSetStayUp clears it, giving Player2's Animator a
        // short pulse.
        Player2.GetComponent<Animator>().SetBool("StayUpKO", true);
        StartCoroutine(ReSetStayUp());        
    }

    //replay, set staysuppko false after certain time
    IEnumerator ReSetStayUp()
    {
       yield return new WaitForSeconds(0.15f);
       Player2.GetComponent<Animator>().SetBool("StayUpKO", false);
       WhooshSoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
       BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
    }

    //if match is finihsed, let the fighters celebrate
    IEnumerator StartCelebration()
    {
        yield return new WaitForSeconds(3f);
        // The guard is raised only at the end of the sequence, about 6.5 s after the start (3 +
        // 0.5 + 3).
        if (CelebrateOnce == false)
        {           
            gameObject.GetComponent<StartScript>().DisableAnimations();
            GetComponent<TouchScript>().enabled = false;
            Player1.GetComponent<InputScript>().enabled = true;
            Player2.GetComponent<InputScript>().enabled = true;
            Player2.GetComponent<AICombat>().enabled = false;
            Player2.GetComponent<AIMovement>().enabled = false;
            ParticlePapersGO.SetActive(true);
            // The logo sound plays on the whoosh object and the win sound half a second later on
            // the main object, so both can sound together.
            WhooshSoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
            BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
            yield return new WaitForSeconds(0.5f);
            SoundsGO.GetComponent<Sounds>().WinSoundFunc();
            // Player1KOBool true gives Player1 the defeat animation and Player2 the victory jump, and
            // selects CelebrationCamPlayer1Loose below; false swaps both.
            if (Player1KOBool)
            {
                Player1.GetComponent<Animator>().Play("DefeatCelebration");
                Player2.GetComponent<Animator>().Play("VictoryJump");
            }

            else
            {
                Player1.GetComponent<Animator>().Play("VictoryJump");
                Player2.GetComponent<Animator>().Play("DefeatCelebration");
            }           
                                              
            // ThirdCam leaves ReplayCam3 on, so it is turned off before the celebration camera.
            ReplayCam3.SetActive(false);
            if (Player1KOBool == false)
            {
                MainCamera.SetActive(false);
                CelebrationCamPlayerWin.SetActive(true);
            }

            else
            {
                MainCamera.SetActive(false);
                CelebrationCamPlayer1Loose.SetActive(true);
            }

            yield return new WaitForSeconds(3f);
            LastCam();
            CelebrateOnce = true;
        }
    }

    //replay second cam function
    void SecondCam()
    {
        // Each step turns off the previous replay camera before enabling the next, so they run in
        // order 1, 2, 3.
        ReplayCam1.SetActive(false);
        ReplayCam2.SetActive(true);
    }

    //replay third cam function
    void ThirdCam()
    {
        ReplayCam2.SetActive(false);
        ReplayCam3.SetActive(true);
    }

    //from celebration end, replay to main screen, activate winboard function, false boolean
    void LastCam()
    {
        // Turns off every camera any path might have left on before WinCamera1 takes over.
        CelebrationCamPlayerWin.SetActive(false);
        CelebrationCamPlayer1Loose.SetActive(false);
        WinCamera1.SetActive(true);
        MainCamera.SetActive(false);
        ReplayCam3.SetActive(false);
        ReplayCam2.SetActive(false);
        ReplayCam1.SetActive(false);
        gameObject.GetComponent<WinScript>().StartWinBoardBool = true;
    }
}
