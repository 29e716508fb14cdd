/*
 * Runs a two-fighter match from the arena intro to the end of the fight, driven by Unity
 * callbacks, coroutines and per-frame timers. Start and NextFight begin a chain of coroutines:
 * red-corner camera, blue-corner camera, then FirstStartFight, which places the fighters and arms
 * a delay that Update turns into EnableALL. NextRound stops the round and scores it, then
 * StopFight calls NextRound1. NextRound1 seats both players and starts three Update timers that
 * switch corner cameras and end in BackToOldCam, which arms the same delay and EnableALL again.
 * The timers and the flags that gate them are shared instance state, so the order of these calls
 * matters.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

public class StartScript : MonoBehaviour
{
    public JoyStickShow            OptionsS;
    public JoyStickShow            JoystickShowS;
    public GameObject              JoyStickGO;
    public GameObject              SoundsGO;
    public GameObject              Player1;
    public GameObject              Player2;
    public GameObject              GameLogicGO;
    public bool                    MoveBool;
    public bool                    StopBool;
    public bool                    nextround;
    public Vector3                 StartPosPlayer1;
    public Vector3                 StartPosPlayer2;
    public Vector3                 StartRotationPlayer1;
    public Vector3                 StartRotationPlayer2;
    /// <summary>
    /// Filled from the same starting transform as StartPosPlayer1/2 in Start; no method shown here
    /// reads it.
    /// </summary>
    public Vector3                 StayConerPosPlayer1;
    public Vector3                 StayConerPosPlayer2;
    public GameObject              SoundGo;
    public GameObject              RedCornerCam;
    public GameObject              BlueCornerCam;
    public GameObject              MainCamera;
    public GameObject              NextRoundCamGO;
    public GameObject              PowerUpBtnGo;
    public GameObject              FirstStartCamBigArena;
    public GameObject              RedCornerStart;
    public GameObject              BlueCornerStart;
    public GameObject              GroundLightsGO;
    public GameObject              RoundPointsGO;
    public bool                    SkipStartBool;
    public bool                    SkipCornerBool;
    public GameObject              CoachPlayer1;
    public GameObject              BigPlayerBorderGO;
    public GameObject              SuperPunchBorder;
    public GameObject              RingPositionsGO;
    /// <summary>
    /// Knockout counts for the round in progress; NextRound hands them to
    /// RoundPoints.CalcRoundText2 and then resets both to zero.
    /// </summary>
    public int                     KOPlayer1ThisRound;
    public int                     KOPlayer2ThisRound;
    private int                    curPowerUps;
    public GameObject              Crowd3D;
    public GameObject              Crowd2D;
    public GameObject              VolumetricFogGO;
    public MeshRenderer            Ring_Mesh;
    public MidPosition             PlayerMId_Script;
    public GameObject              LogoTransitionGO;
    public float                   Player1StanceFloat;
    public float                   Player1IdleStancesFloat;
    public float                   Player2StanceFloat;
    public float                   Player2IdleStancesFloat;
    public Animator                Player1_Fodler_AnimC;
    public float                   Player1SpeedF;
    public float                   Player2SpeedF;
    public float Player1_IdleFloat;
    public float Player2_IdleFloat;
    public bool TutorialBool;
    public GameObject AttackBtnsGO;
    /// <summary>
    /// Animation suffixes for warm-up states, played as "WarmingUp" + entry. RedCornerOn removes
    /// the entry it picks, and BlueCornerOn reads index 1, so at least two entries must remain
    /// after the red corner has picked.
    /// </summary>
    public List<int> WarmingUpList = new List<int>();
    /// <summary>
    /// Static, so one value is shared by every instance and any other script can read it. NextRound
    /// sets it to true and EnableALL clears it.
    /// </summary>
    public static bool BetweenTheRoundBool;
    private float addlife1;
    private float addlife2;
    public float Player1YScale;
    public float Player2YScale;
    public GameObject MMA_Coach1;
    public GameObject MMA_Coach2;
    public GameObject MMA_Coach3;
    public GameObject MMA_Coach4;
    public GameObject BetweenRoundAllGO;
    public GameObject Player1SittingPos;
    public GameObject Player2SittingPos;
    public GameObject GlasGO;
    public GameObject AttackBtns;
    public GameObject GroundBtns1;
    public GameObject GroundBtns2;
    public GameObject Commercial_ADMOB_GO;
    public GameObject ScoreGO;
    public GameObject[] RageGO;
    public GameObject AllGround_PassivGO;
    /// <summary>
    /// StartDelayTimer and StartDelaybool hold the 2.75-second countdown in Update that runs while
    /// StartGameBool is true and ends in EnableALL.
    /// </summary>
    private float StartDelayTimer;
    private bool StartDelaybool;
    public bool StartGameBool;
    /// <summary>
    /// The next three flags and the three timers after them run the between-round camera sequence
    /// in Update. ShowNextRoundQuipment sets the first two, and RedConerView sets the third.
    /// </summary>
    private bool StartOutViewTimerBool;
    private bool RedViewTimerBool;
    private bool StartNewRoundTimerBool;
    private float OutViewTimer;
    private float RedViewTimer;
    private float StartNewRoundTimer;
    public GameObject SkipBtn;
    void Start()
    {
        // Sets the fog colour to white with alpha 25/255. Turning the object off and on makes
        // Unity run its OnDisable/OnEnable callbacks again after the change.
        VolumetricFogGO.GetComponent<VolumetricFog>().FogColor = new Color(1.0f,1.0f,1.0f,25/255f);
        VolumetricFogGO.SetActive(false);
        VolumetricFogGO.SetActive(true);
        QualitySettings.pixelLightCount = 0;
        Ring_Mesh.materials[0].SetFloat ("_Shininess", 0.164f);
        // The stored value is read and then replaced, so the "PowerUps" preference holds 1 after
        // every Start. NextFight does the same.
        curPowerUps = PlayerPrefs.GetInt("PowerUps");
        curPowerUps = 1;
        PlayerPrefs.SetInt("PowerUps", curPowerUps);
        Player1.GetComponent<Animator>().Play("StartAnimation");
        Player2.GetComponent<Animator>().Play("WarmingUp2");
        SoundsGO.GetComponent<Sounds>().StartingSoundFunc();

        // The transforms captured here are restored by FirstStartFight, NextRound1 and
        // BackToOldCam at each round start, so they must be read before any animation or physics
        // moves the fighters.
        StartPosPlayer1 = Player1.transform.position;
        StartPosPlayer2 = Player2.transform.position; 

        StartRotationPlayer1 = Player1.transform.eulerAngles;
        StartRotationPlayer2 = Player2.transform.eulerAngles;
      
        StayConerPosPlayer1 = Player1.transform.position;
        StayConerPosPlayer2 = Player2.transform.position;

        BigPlayerBorderGO.SetActive (false);

        // Starts a loop that restarts itself with no end condition, so ResetIt runs once a second
        // for the lifetime of this component.
        StartCoroutine (ResetMiddle ());

        FirstStartCamBigArena.SetActive(true);   
        // The intro timeline starts here. Red corner at 5 s, blue corner 4 s later, the fight
        // another 4 s later, then input after a further 2.75 s in Update.
        StartCoroutine (StartRedCornerOn (5f));

        Crowd3D.SetActive(true);
        Crowd2D.SetActive(false);
    }
    /// <summary>
    /// Waits one second, calls ResetIt, then starts a fresh copy of itself rather than looping
    /// inside one coroutine.
    /// </summary>
    private IEnumerator ResetMiddle ()
    {
        yield return new WaitForSeconds (1f);
        ResetIt ();
        StartCoroutine (ResetMiddle ());
    }

    void ResetIt ()
    {
        // Zeroes the counter on MidPosition between deactivating and reactivating its object, so
        // the counter is already zero when the object's enable callbacks run.
        PlayerMId_Script.gameObject.SetActive (false);
        PlayerMId_Script.PlayersInTheRing = 0;
        PlayerMId_Script.gameObject.SetActive (true);
    }

    /// <summary>
    /// Restarts the intro for a following fight without taking new start positions. The red corner
    /// comes after 4 s here instead of 5 s, and the warm-up clips differ from the ones Start plays.
    /// </summary>
    public void NextFight ()
    {
        Crowd3D.SetActive(true);
        Crowd2D.SetActive(false);
        curPowerUps = PlayerPrefs.GetInt("PowerUps");
        curPowerUps = 1;
        PlayerPrefs.SetInt("PowerUps", curPowerUps);
        Player1.GetComponent<Animator> ().Play ("WarmingUpP1");
        Player2.GetComponent<Animator> ().Play ("WarmingUpP2");
        SoundsGO.GetComponent<Sounds>().StartingSoundFunc();
        BigPlayerBorderGO.SetActive (false);
        FirstStartCamBigArena.SetActive (true);   
        StartCoroutine (StartRedCornerOn (4f));
    }
    /// <summary>
    /// Activates the red-corner object 0.25 s before switching to it. SkipStartBool is checked
    /// again after each wait because a skip can arrive while the coroutine is suspended, and once
    /// it is set the chain stops. With waitTime 5: activation at 4.75 s, RedCornerOn at 5.0 s.
    /// </summary>
    private IEnumerator StartRedCornerOn (float waitTime)
    {
        if (SkipStartBool == false) 
        {
            yield return new WaitForSeconds (waitTime - 0.25f);
            if (SkipStartBool == false) 
            {
                RedCornerStart.SetActive (true);    
            }
            yield return new WaitForSeconds (0.25f);
            if (SkipStartBool == false) 
            {
                RedCornerOn ();    
            }
        }
    }
    public void RedCornerOn()
    {   
        if (SkipStartBool == false) 
        {
            // Lowers ring shininess from the 0.164 set in Start; FirstStartFight applies the same
            // lower value.
            Ring_Mesh.materials[0].SetFloat ("_Shininess", 0.039f);
            if (GroundLightsGO) 
            {
                GroundLightsGO.SetActive(false);
            }
            RedCornerStart.GetComponent<Camera>().enabled = true;
            FirstStartCamBigArena.SetActive (false);
            // Random.Range with int arguments excludes the upper bound, so r is a valid index from
            // 0 to Count-1. An empty list makes the indexing below throw.
            int r = UnityEngine.Random.Range(0,WarmingUpList.Count);
            Player1.GetComponent<Animator> ().SetBool ("ExitBool", true);
            Player1.GetComponent<Animator> ().Play ("WarmingUp" + WarmingUpList[r].ToString ());
            // Removing the picked entry keeps it from being picked again in a later intro.
            WarmingUpList.RemoveAt (r);
            // The blue-corner step is started only from here, so a skip before the red corner also
            // prevents the blue corner.
            StartCoroutine (StartBlueCornerOn (4f));
        }
    }

    /// <summary>
    /// Same two-step timing as StartRedCornerOn. With waitTime 4 the blue-corner object turns on at
    /// 3.75 s and BlueCornerOn runs at 4.0 s.
    /// </summary>
    private IEnumerator StartBlueCornerOn (float waitTime)
    {
        if (SkipStartBool == false) 
        {
            yield return new WaitForSeconds (waitTime - 0.25f);
            if (SkipStartBool == false) 
            {
                BlueCornerStart.SetActive (true);    
            }
            yield return new WaitForSeconds (0.25f);
            if (SkipStartBool == false) 
            {
                BlueCornerOn ();     
            }
        }
    }

    public void BlueCornerOn()
    {   
        if (SkipStartBool == false) 
        {
            SkipBtn.SetActive (false);
            BlueCornerStart.GetComponent<Camera>().enabled = true;
            RedCornerStart.SetActive (false);
            // FirstStartFight follows 4 s after this unless SkipStartBool is set by then.
            StartCoroutine (StartFight (4f));
            Player2.GetComponent<Animator> ().SetBool ("ExitBool", true);
            // The int overload of Random.Range(1,2) can only return 1, so Player2 always plays the
            // warm-up stored at index 1 of the list.
            int r = UnityEngine.Random.Range(1,2);
            Player2.GetComponent<Animator> ().Play ("WarmingUp" + WarmingUpList[r].ToString());
        }     
    }
    /// <summary>
    /// SkipStartBool is checked only before the wait. Once the wait has begun, FirstStartFight runs
    /// even if a skip arrives during it.
    /// </summary>
    private IEnumerator StartFight (float waitTime)
    {
        if (SkipStartBool == false) 
        {
            yield return new WaitForSeconds (waitTime);
            FirstStartFight (); 
        }
    }
    /// <summary>
    /// Shared start of every fight, reached from the intro chain or directly from outside. It sets
    /// both StartGameBool and StartDelaybool, so Update calls EnableALL 2.75 s later.
    /// </summary>
    public void FirstStartFight()
    {
        if (VolumetricFogGO) 
        {
            VolumetricFogGO.SetActive(false);
        }
        LogoTransitionGO.SetActive (true); 
        LogoTransitionGO.GetComponent<Animator>().Play("BoxingLogoAnim");
        Crowd2D.SetActive(true);
        Crowd3D.SetActive(false);
        StartGameBool = true;
        StartDelaybool = true; 

        Ring_Mesh.materials[0].SetFloat ("_Shininess", 0.039f);
        // Called twice, before and after the StartFight/PlayerAhead flags are cleared. Each call
        // rebinds the animators and reloads the controller, which resets parameters that were not
        // written back.
        DisableAnimations ();

        Player1.GetComponent<Animator> ().SetBool ("StartFight", false);
        Player2.GetComponent<Animator> ().SetBool ("StartFight", false);
        Player1.GetComponent<Animator> ().SetBool ("PlayerAhead", false);
        Player2.GetComponent<Animator> ().SetBool ("PlayerAhead", false);
        DisableAnimations();

        MainCamera.SetActive(true);
        BlueCornerStart.SetActive(false);

        // Puts both fighters back on the transforms captured in Start before physics is switched
        // back on.
        Player1.transform.position = StartPosPlayer1;
        Player1.transform.eulerAngles = StartRotationPlayer1;

        Player2.transform.position = StartPosPlayer2;
        Player2.transform.eulerAngles = StartRotationPlayer2;

        Player1.GetComponent<Rigidbody>().isKinematic = false;
        Player2.GetComponent<Rigidbody>().isKinematic = false;

        // Raised only after the rebinds above, so it survives into the fight. Update lowers it
        // again once the fighters come within 3.25 units.
        Player1.GetComponent<Animator>().SetBool("StartFight",true);
        Player2.GetComponent<Animator>().SetBool("StartFight",true);

        SkipBtn.SetActive(false);
        ScoreGO.SetActive(false);

        Player1.GetComponent<LookAtScript> ().enabled = true;
        Player2.GetComponent<LookAtScript>().enabled = true;
        MoveBool = true;
    }

    /// <summary>
    /// Resets both animators to the controller loaded from Resources under "NewBoxerAC 1". Because
    /// Rebind resets parameters, the idle and speed floats stored on this component are written
    /// again afterwards. Also sets Time.timeScale back to 1.
    /// </summary>
    public void DisableAnimations()
    {                        
        DisableAnimatorValues (Player1); 
        DisableAnimatorValues (Player2); 

        // Resources.Load returns null if no RuntimeAnimatorController exists at this path, and the
        // cast then leaves the animator without a controller.
        Player1.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("NewBoxerAC 1", typeof (RuntimeAnimatorController)) as RuntimeAnimatorController;
        Player2.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("NewBoxerAC 1", typeof (RuntimeAnimatorController)) as RuntimeAnimatorController;

        Player1.GetComponent<Animator> ().Rebind ();
        Player2.GetComponent<Animator> ().Rebind ();

        Player1.GetComponent<Animator>().SetFloat("IdleFloat",Player1_IdleFloat);
        Player2.GetComponent<Animator>().SetFloat("IdleFloat",Player2_IdleFloat);
        Player1.GetComponent<Animator>().SetFloat ("Speed", Player1SpeedF);
        Player2.GetComponent<Animator>().SetFloat ("Speed", Player2SpeedF);
        Time.timeScale = 1;                              
    } 

    /// <summary>
    /// Rebinds only the animator passed in but writes the idle and speed floats to both players, so
    /// calling it for each player writes the floats twice.
    /// </summary>
    void DisableAnimatorValues (GameObject PlayerGOs) 
    {
        PlayerGOs.GetComponent<Animator> ().Rebind ();  
        Player1.GetComponent<Animator>().SetFloat("IdleFloat",Player1_IdleFloat);
        Player2.GetComponent<Animator>().SetFloat("IdleFloat",Player2_IdleFloat);
        Player1.GetComponent<Animator>().SetFloat ("Speed", Player1SpeedF);
        Player2.GetComponent<Animator>().SetFloat ("Speed", Player2SpeedF);
    } 
              
    public void DisableAnimationPlayer1()
    {  
        Debug.Log("NO ANIMATOR PLAYER 1");
        Player1.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("NewBoxerAC 1") as RuntimeAnimatorController;
    }
    public void DisableAnimationPlayer2()
    {  
        Debug.Log("NO ANIMATOR PLAYER 2");
        Player2.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("NewBoxerAC 1") as RuntimeAnimatorController;
    }

    /// <summary>
    /// Stops all fight input and hides the joystick and rage UI, then resets each InputScript.
    /// Nothing happens while TutorialBool is true, so the tutorial keeps its input through EndFight
    /// and NextRound.
    /// </summary>
    public void DisableInputScript ()
    {
        if (TutorialBool == false) 
        {
            gameObject.GetComponent<TouchScript>().enabled = false;
            JoyStickGO.SetActive(false);
            OptionsS.Playing_Bool = false;
            JoystickShowS.Playing_Bool = false;

            for (int i = 0; i < RageGO.Length; i++) 
            {
                RageGO[i].SetActive(false);    
            }

            GetComponent<RoundTimer>().enabled = false;
            Player1.GetComponent<InputScript> ().enabled = false;
            Player2.GetComponent<InputScript> ().enabled = false;
            Player1.GetComponent<InputScript> ().ResetInputScript ();
            Player2.GetComponent<InputScript> ().ResetInputScript ();
        }
    }
    public void ShowNextRoundQuipment ()
    {  
        // Starts the 6 s and 8 s corner-camera timers together, measured from this call. They only
        // count while SkipCornerBool stays false, because Update checks it every frame.
        if (SkipCornerBool == false) 
        {
            StartOutViewTimerBool = true;
            RedViewTimerBool = true;
            StartCoroutine(ShowCommercial());
        }     
    }
    private IEnumerator ShowCommercial ()
    {
        yield return new WaitForSeconds(1f);
    }
    /// <summary>
    /// Started by NextRound with 2.5. Plays the between-round music after 1 s, then waits waitTime
    /// - 0.5 = 2 s, so NextRound1 runs 3 s after the round ends.
    /// </summary>
    private IEnumerator StopFight (float waitTime)
    {
        yield return new WaitForSeconds(1);
        SoundsGO.GetComponent<Sounds>().MusicBetweenRounds();
        yield return new WaitForSeconds(waitTime - 0.5f);
        NextRound1();
    }
    /// <summary>
    /// Ends the whole fight. Player1 is shown as the winner only with strictly more life, so a tie
    /// goes to Player2.
    /// </summary>
    public void EndFight ()
    {
        SoundsGO.GetComponent<Sounds>().EndRoundBoxingBell();
        GameLogicGO.GetComponent<Controller>().enabled = false;

        if (Player1.GetComponent<HealthScript>().life > Player2.GetComponent<HealthScript>().life) 
        {
            Player1.GetComponent<Animator>().SetBool("StopFightBool", true);  
            Player1.GetComponent<Animator>().Play("VictoryJump");
        } 
        else 
        {
            Player2.GetComponent<Animator>().SetBool("StopFightBool", true);  
            Player2.GetComponent<Animator>().Play("VictoryJump");
        }
        // The AI components are turned off separately because DisableInputScript covers only
        // InputScript and the UI.
        DisableInputScript ();
        Player2.GetComponent<AIMovement> ().enabled = false ;
        Player2.GetComponent<AICombat> ().enabled = false ;
    }

   
    /// <summary>
    /// Clears attack, block and injured states so the fighters do not carry them into the seated
    /// between-round poses.
    /// </summary>
    private void ResetBetweenRound()
    {      
        Player1.GetComponent<Animator>().SetInteger("Attack", 0);
        Player2.GetComponent<Animator>().SetInteger("Attack", 0);

        Player1.GetComponent<Animator>().SetBool("BlockUp", false);
        Player2.GetComponent<Animator>().SetBool("BlockUp", false);
        Player1.GetComponent<Animator>().SetBool("Injured", false);
        Player2.GetComponent<Animator>().SetBool("Injured", false);
    }
    /// <summary>
    /// Closes a round. It locks every control and AI, scores the round, starts the regeneration
    /// flag and queues NextRound1 through StopFight. BetweenTheRoundBool stays true until
    /// EnableALL.
    /// </summary>
    public void NextRound ()
    {   
        BetweenTheRoundBool = true;
        ResetBetweenRound();
        // When the AI reports a ground state, Player1's ground mode is ended and both bodies
        // become kinematic so physics cannot move them during the break.
        if (Player2.GetComponent<AICombat>().GroundBool2 == true) 
        {
            Player1.GetComponent<Tackle>().DeactivateGround();
            Debug.Log("NEXT ROUND!");
            Player1.GetComponent<Rigidbody>().isKinematic = true;
            Player2.GetComponent<Rigidbody>().isKinematic = true;   
        }
        // Writes 500 to SubmissionInt on both animators when the round closes.
        Player1.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
        Player2.GetComponent<Animator>().SetInteger("SubmissionInt", 500);
        gameObject.GetComponent<TouchScript>().enabled = false;
        JoyStickGO.SetActive(false); 
        OptionsS.Playing_Bool = false;  
        JoystickShowS.Playing_Bool = false; 
        AttackBtnsGO.SetActive(false); 
        SoundsGO.GetComponent<Sounds>().EndRoundBoxingBell();
        GetComponent<Controller>().enabled = false;
        Player2.GetComponent<AICombat> ().enabled = false ;
        Player2.GetComponent<AIMovement> ().enabled = false ;
        Player1.GetComponent<InputScript> ().enabled = false ;
        Player2.GetComponent<InputScript> ().enabled = false ;
        GameLogicGO.GetComponent<Controller>().enabled = false;
        Player1.GetComponent<Animator>().SetBool("StopFightBool", true);  
        Player2.GetComponent<Animator>().SetBool("StopFightBool", true);

        // Equal RoundHits count as Player1's round, because the comparison is >=. Hits are reset
        // in both branches so the next round starts from zero.
        if( (Player1.GetComponent<InputScript>().RoundHits >= Player2.GetComponent<InputScript>().RoundHits) )
        {
            gameObject.GetComponent<RoundPoints>().CalcRoundText2(true,KOPlayer1ThisRound, KOPlayer2ThisRound);  
            Player1.GetComponent<InputScript>().RoundHits = 0;
            Player2.GetComponent<InputScript>().RoundHits = 0;
        } 
        else 
        {
            gameObject.GetComponent<RoundPoints>().CalcRoundText2(false,KOPlayer1ThisRound, KOPlayer2ThisRound);
            Player1.GetComponent<InputScript>().RoundHits = 0;
            Player2.GetComponent<InputScript>().RoundHits = 0;
        }

        KOPlayer1ThisRound = 0;
        KOPlayer2ThisRound = 0;
        DisableInputScript ();
        Player1.GetComponent<Animator>().SetInteger("Attack", 0);
        Player2.GetComponent<Animator>().SetInteger("Attack", 0);
        // The remaining lines run in this same frame; the coroutine's first wait starts
        // afterwards.
        StartCoroutine (StopFight (2.5f)); 
        Player1.GetComponent<HealthScript> ().BetweenTheRoundsRegen = true;
        Player2.GetComponent<HealthScript> ().BetweenTheRoundsRegen = true;
        AttackBtnsGO.SetActive(false); 
        Commercial_ADMOB_GO.GetComponent<MyBannerAds>().ShowBanner();
    }
    /// <summary>
    /// Seats both fighters on the sitting markers and freezes their bodies. FreezePosition plus X/Z
    /// rotation leaves only Y rotation free. BackToOldCam undoes this.
    /// </summary>
    private void CoachBetweenRound ()
    {
        AttackBtns.SetActive (false);
        BetweenRoundAllGO.SetActive(true);
        MMA_Coach1.GetComponent<Animator> ().Play ("Yelling");
        MMA_Coach2.GetComponent<Animator> ().Play ("Kneeling");
        MMA_Coach3.GetComponent<Animator> ().Play ("Yelling");
        MMA_Coach4.GetComponent<Animator> ().Play ("Kneeling");
        Player1.GetComponent<Animator> ().Play ("PlayerSitting");
        Player2.GetComponent<Animator> ().Play ("PlayerSitting");
        Player1.GetComponent<Rigidbody>().isKinematic = true;
        Player2.GetComponent<Rigidbody>().isKinematic = true;
        Player2.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
        Player1.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
        Player1.transform.position = Player1SittingPos.transform.position;
        Player1.transform.eulerAngles = Player1SittingPos.transform.eulerAngles;
        Player2.transform.position = Player2SittingPos.transform.position;
        Player2.transform.eulerAngles = Player2SittingPos.transform.eulerAngles;
        BlueCornerCam.GetComponent<Camera>().enabled = true;
        BlueCornerCam.GetComponent<Animator>().enabled = true;
        RedCornerCam.GetComponent<Camera>().enabled = true;
        RedCornerCam.GetComponent<Animator>().enabled = true;
        GlasGO.SetActive(true);
    }

    /// <summary>
    /// Clears the regeneration flag that NextRound set, ending the between-round regen when the
    /// break view closes.
    /// </summary>
    private void CoachBetweenRoundReset()
    {
        BetweenRoundAllGO.SetActive (false); 
        GlasGO.SetActive (false);
        Player1.GetComponent<HealthScript>().BetweenTheRoundsRegen = false;
        Player2.GetComponent<HealthScript> ().BetweenTheRoundsRegen = false;
    }

       
    /// <summary>
    /// Run by StopFight. It starts the camera timers, resets the animators and places the fighters
    /// on their start transforms, then switches to the seated between-round view. It also grants
    /// the between-round life and energy. StartDelaybool is set here but StartGameBool is cleared,
    /// so the start countdown stays idle until BackToOldCam sets StartGameBool.
    /// </summary>
    public void NextRound1()
    {           
        Debug.Log ("NEXT ROUND 1");          

        MainCamera.GetComponent<CameraScript>().GroundBool = false;
        MainCamera.GetComponent<CameraScript>().CamShakingBool = false;
        Player2.GetComponent<AIMovement> ().enabled = false ;
        Player2.GetComponent<AICombat> ().enabled = false ;
        StartGameBool = false;
        StartDelaybool = true;
        ShowNextRoundQuipment();
        DisableAnimations();

        Player1.GetComponent<Animator> ().SetBool ("BlockUp", false);
        Player2.GetComponent<Animator> ().SetBool ("BlockUp", false);

        Player1.GetComponent<Animator>().SetBool("StopFightBool", false);  
        Player2.GetComponent<Animator>().SetBool("StopFightBool", false);  
        Player1.GetComponent<Animator>().SetBool("PlayerAhead",false);  
        Player2.GetComponent<Animator>().SetBool("PlayerAhead",false); 
        Player1.transform.position = StartPosPlayer1;
        Player1.transform.eulerAngles = StartRotationPlayer1;

        Player2.transform.position = StartPosPlayer2;
        Player2.transform.eulerAngles = StartRotationPlayer2;
        NextRoundCamGO.SetActive(true);
        MainCamera.SetActive (false);
        CoachBetweenRound();

        // New life value = 15% of current life + 10% of starting life. For example, life 40 and
        // StartLife 100 give 6 + 10 = 16, which is assigned to LifeFloat before UpdateLife.
        addlife1 = (Player1.GetComponent<HealthScript>().life * 15 / 100f) + (Player1.GetComponent<HealthScript>().StartLife * 10 / 100f);
        addlife2 = (Player2.GetComponent<HealthScript>().life * 15 / 100f) + (Player2.GetComponent<HealthScript>().StartLife * 10 / 100f);

        Player1.GetComponent<HealthScript>().LifeFloat = addlife1;
        Player2.GetComponent<HealthScript>().LifeFloat = addlife2;
        Player1.GetComponent<HealthScript>().UpdateLife();
        Player2.GetComponent<HealthScript>().UpdateLife();

        Player1.GetComponent<HealthScript>().GetEnergy(200);
        Player2.GetComponent<HealthScript>().GetEnergy(200);
        // Raises StartEnergy by 5% each round. The cap test multiplies the already raised value by
        // 1.05 again. For example, 100 with MaxEnergyPool 110 becomes 105, and the test value
        // 110.25 > 110 sets it to 110.
        Player1.GetComponent<HealthScript>().StartEnergy = (Player1.GetComponent<HealthScript>().StartEnergy * 105)/100f;
        if ((Player1.GetComponent<HealthScript>().StartEnergy * 105)/100f > Player1.GetComponent<HealthScript>().MaxEnergyPool) 
        {
            Player1.GetComponent<HealthScript>().StartEnergy = Player1.GetComponent<HealthScript>().MaxEnergyPool ;
        }
        Player2.GetComponent<HealthScript>().StartEnergy = (Player2.GetComponent<HealthScript>().StartEnergy * 105)/100f;
        if ((Player2.GetComponent<HealthScript>().StartEnergy * 105)/100f > Player2.GetComponent<HealthScript>().MaxEnergyPool) 
        {
            Player2.GetComponent<HealthScript>().StartEnergy = Player2.GetComponent<HealthScript>().MaxEnergyPool ;
        }
        gameObject.GetComponent<RoundTimer>().ResetTimer();

        // MoveBool is set here, but this component never reads it.
        StopBool = false;
        MoveBool = true;
    }
    /// <summary>
    /// Hands control back for a new round. It re-enables AI, input, the controller and the joystick
    /// UI, shows combo buttons and the first rage object, and hides the banner ad. Update calls it
    /// 2.75 s after StartGameBool and StartDelaybool are both set.
    /// </summary>
    public void EnableALL()
    {        
        BetweenTheRoundBool = false;  
        // Sets LookAtScript's TimerFloat to 2 on both fighters before the round starts.
        Player1.GetComponent<LookAtScript>().TimerFloat = 2;
        Player2.GetComponent<LookAtScript>().TimerFloat = 2;
        Player1.GetComponent<HealthScript> ().enabled = true;
        Player2.GetComponent<HealthScript> ().enabled = true;
        Player1.GetComponent<Tackle> ().enabled = true;
        Player2.GetComponent<Tackle> ().enabled = true;

        GroundBtns1.SetActive(false);
        GroundBtns2.SetActive(false);
        AllGround_PassivGO.SetActive(false);
        AttackBtns.SetActive(true);

        Player1.GetComponent<Animator>().SetBool("StartFight",false);
        Player2.GetComponent<Animator>().SetBool("StartFight",false);

        // RoundTimer is turned on only when the "LastScene" preference differs from 50; otherwise
        // the round runs without it.
        if (PlayerPrefs.GetInt("LastScene") != (50)) 
        {
            GetComponent<RoundTimer>().enabled = true;
        }
      
        GetComponent<Controller>().enabled = true;
        Player2.GetComponent<AICombat> ().enabled = true ;
        Player2.GetComponent<AIMovement> ().enabled = true ;
        Player1.GetComponent<InputScript> ().enabled = true ;
        Player2.GetComponent<InputScript> ().enabled = true ;

        SkipBtn.SetActive(false);
        ScoreGO.SetActive(false);

        gameObject.GetComponent<TouchScript>().enabled = true;
        JoyStickGO.SetActive(true); 
        OptionsS.Playing_Bool = true;  
        JoystickShowS.Playing_Bool = true;
        // Repositions the joystick named "Movement" after JoyStickGO has just been reactivated.
        UltimateJoystick.UpdatePositioning("Movement");

        gameObject.GetComponent<ComboBarsScript> ().ShowComboBtns ();

        // Only the first rage object is shown again, although DisableInputScript hides all of
        // them.
        RageGO[0].SetActive(true);

        BigPlayerBorderGO.SetActive (true);

        Commercial_ADMOB_GO.gameObject.GetComponent<MyBannerAds>().HideBanner();
    }   

    /// <summary>
    /// First camera step of the break, 6 s after ShowNextRoundQuipment: the blue-corner camera
    /// takes over and Player1 plays the drinking animation. Update always passes false, so the body
    /// runs on every call while SkipCornerBool is false.
    /// </summary>
    void OutsideViewNextRound (bool DoItOnce)
    {
        if (SkipCornerBool == false) 
        {
            if (DoItOnce == false) 
            {
                DoItOnce = true;
                BlueCornerCam.SetActive(true);   
                Player1.GetComponent<Animator>().Play("Drinking");  
                NextRoundCamGO.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Second step, 8 s after the start of the break: the view switches to the red corner. It also
    /// starts the 3 s timer that leads to BackToOldCam.
    /// </summary>
    public void RedConerView (bool DoItOnce)
    {
        if (DoItOnce == false) 
        {
            RedCornerCam.SetActive (true);
            BlueCornerCam.SetActive (false);
            Player2.GetComponent<Animator>().Play("Sitting2");
            DoItOnce = true;
            StartNewRoundTimerBool = true;
        }
    }

    /// <summary>
    /// Last step of the break. It restores normal physics, ends the seated view, returns to the
    /// main camera and puts the fighters back on their start positions. Setting StartGameBool lets
    /// Update run the 2.75 s countdown into EnableALL. StartDelaybool is already set by NextRound1.
    /// </summary>
    public void BackToOldCam (bool DoItOnce)
    {
        if (DoItOnce == false) 
        {
            Player1.GetComponent<CapsuleCollider>().isTrigger = false; 
            Player2.GetComponent<CapsuleCollider>().isTrigger = false; 

            Player1.GetComponent<Rigidbody>().isKinematic = false;
            Player1.GetComponent<Rigidbody>().useGravity = true;       
            Player2.GetComponent<Rigidbody>().isKinematic = false;
            Player2.GetComponent<Rigidbody>().useGravity = true;  

            // The constraints are first cleared and then set to free movement with X and Z
            // rotation frozen, replacing the frozen position from CoachBetweenRound.
            Player1.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            Player1.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
            Player2.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            Player2.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
            Player1.transform.position = new Vector3 (Player1.transform.position.x, 1.01f, Player1.transform.position.z);
            Player2.transform.position = new Vector3 (Player2.transform.position.x, 1.01f, Player2.transform.position.z) ;
            
            CoachBetweenRoundReset();
            MainCamera.SetActive (true);
            RedCornerCam.SetActive (false);
            DoItOnce = true;
          
            // Overwrites the positions set a few lines above, so the fighters end up on the
            // transforms captured in Start.
            Player1.transform.position = StartPosPlayer1;
            Player2.transform.position = StartPosPlayer2;     
            // Rebinding resets animator parameters, so the idle and speed floats are written again
            // before StartFight is raised.
            Player1.GetComponent<Animator> ().Rebind ();  
            Player2.GetComponent<Animator> ().Rebind ();  
            Player1.GetComponent<Animator>().SetFloat("IdleFloat",Player1_IdleFloat);
            Player2.GetComponent<Animator>().SetFloat("IdleFloat",Player2_IdleFloat);
            Player1.GetComponent<Animator>().SetFloat ("Speed", Player1SpeedF);
            Player2.GetComponent<Animator>().SetFloat ("Speed", Player2SpeedF);
            Player1.GetComponent<Rigidbody>().isKinematic = false;
            Player2.GetComponent<Rigidbody>().isKinematic = false;
            Player1.GetComponent<Animator>().SetBool("StartFight", true);   
            Player2.GetComponent<Animator>().SetBool("StartFight", true);

            StartGameBool = true;
            SkipBtn.SetActive(false);
        }
    }
    /// <summary>
    /// Moves the timed steps forward each frame. The between-round camera timers only count while
    /// SkipCornerBool is false. The start countdown and the approach check run whenever
    /// StartGameBool is true.
    /// </summary>
    void Update ()
    {
        if (SkipCornerBool == false) 
        {
            if (StartOutViewTimerBool) 
            {
                OutViewTimer += Time.deltaTime;
                // Each timer is reset and its flag cleared after it fires, so each step runs once
                // per break. From ShowNextRoundQuipment: blue view at 6 s, red view at 8 s, return
                // to the main camera at about 11 s.
                if (OutViewTimer > 6)
                {
                    OutsideViewNextRound(false);
                    OutViewTimer = 0;
                    StartOutViewTimerBool = false;
                }
            }
            if (RedViewTimerBool) 
            {
                RedViewTimer += Time.deltaTime;
                if (RedViewTimer > 8)
                {
                    RedConerView (false);
                    RedViewTimer = 0;
                    RedViewTimerBool = false;
                }
            }
            if (StartNewRoundTimerBool) 
            {
                StartNewRoundTimer += Time.deltaTime;
                if (StartNewRoundTimer > 3) 
                {
                    BackToOldCam (false);
                    StartNewRoundTimer = 0;
                    StartNewRoundTimerBool = false;
                }
            }
        }
        if (StartGameBool) 
        {
            if (StartDelaybool) 
            {
                StartDelayTimer += Time.deltaTime;
                // Once 2.75 s pass, EnableALL runs, the bell sounds and StartGameBool is cleared,
                // which ends both this countdown and the distance check in later frames.
                if (StartDelayTimer > 2.75f) 
                {
                    EnableALL();
                    StartDelaybool = false;
                    StartDelayTimer = 0;
                    SoundGo.GetComponent<Sounds>().BoxingBell();
                    AttackBtnsGO.SetActive (true);
                    StartGameBool = false;
                }
            }

            // While the countdown runs, the first frame where the fighters are closer than 3.25
            // units lowers StartFight on both animators. StopBool keeps this from repeating until
            // NextRound1 clears it.
            if (StopBool == false) 
            {
                float distancefloat = Vector3.Distance(Player1.transform.position, Player2.transform.position);  
                if (distancefloat < 3.25f) 
                {
                    StopBool = true;                               
                    Player1.GetComponent<Animator>().SetBool("StartFight",false);  
                    Player2.GetComponent<Animator>().SetBool("StartFight",false);      
                }
            }
        }
    }
}
