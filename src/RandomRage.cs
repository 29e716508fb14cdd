/*
 * Rolls a timed chance for one fighter to rage, which boosts their damage, energy and animation
 * speed for about 8.75 seconds. Start records both fighters' Animator speeds. Update rolls once
 * per Interval until the first success. MoreDamage applies the boost, and ReduceDamage undoes it
 * by restoring the recorded speeds. AIBool picks the side: false boosts Player1, true boosts
 * Player2. RageBoolOnce latches after the first rage, and neither Reset nor StartAgain clears it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class RandomRage : MonoBehaviour {

    #region Randomness

    /// <summary>
    /// Ends any running rage and undoes its effects through ReduceDamage, but leaves RageBoolOnce
    /// set, so no new roll starts.
    /// </summary>
    public void Reset()
    {
        RageBool = false;
        RageTimer = 0f;
        RandomTimer = 0f;
        ReduceDamage();
    }


    /// <summary>
    /// Clears only the flag and the timers; unlike Reset, it leaves the boosts, images and speeds
    /// as they are.
    /// </summary>
    public void StartAgain()
    {
        RageBool = false;
        RageTimer = 0f;
        RandomTimer = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        if (RageBoolOnce == false)
        {
            RandomTimer += Time.deltaTime;

            if (RandomTimer > Interval)
            {
                // This is the int overload, whose maximum is exclusive, so the roll is 1000 to
                // 99999, or 1.000 to 99.999 after dividing. With RandomRangePercentage 20, a roll
                // of 15432 becomes 15.432 and triggers rage, so about 19 of every 99 rolls
                // succeed.
                float RandomInt = Random.Range(1000, 100000);

                RandomInt /= 1000f;

                if (RandomInt < RandomRangePercentage)
                {

                    MoreDamage();
                    RageBool = true;
                    RageBoolOnce = true;


                }

                // The timer restarts after every roll, whether or not it succeeded.
                RandomTimer = 0f;
            }
        }

        if (RageBool)
        {
            RageTimer += Time.deltaTime;
            // The background animation speeds up linearly, from 1.0 at the start to about 2.72 at
            // 8.75 seconds (1 + 8.75 / 5.1).
            RageBGImage.GetComponent<Animator>().speed = 1f + (RageTimer / 5.1f);
            // Rage ends after just over 8.75 seconds of scaled time.
            if (RageTimer > 8.75f)
            {
                ReduceDamage();
                RageBool = false;
                RageTimer = 0f;
            }

        }
    }


    #endregion

    #region Power + Speed Boost Effect

    void Start()
    {
        StartEnergyRegen = Player1.GetComponent<HealthScript>().energyRegen2;

        // ReduceDamage restores these exact values rather than dividing out the multipliers, so a
        // speed change made elsewhere after Start is overwritten.
        BaseSpeedP1 = Player1.GetComponent<Animator>().GetFloat("Speed");
        BaseSpeedP2 = Player2.GetComponent<Animator>().GetFloat("Speed");
    }

    public void RageSoundFunc()
    {
        SoundsGO.GetComponent<AudioSource>().clip = RageSound;
        SoundsGO.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// The raging side gets ExtraDamage 2, 200 energy and a 15% faster Animator, and the other side
    /// is slowed by 10%: speeds of 1.0 and 1.0 become 1.15 and 0.90.
    /// </summary>
    void MoreDamage()
    {
        if (AIBool == false)
        {
            RageImgPlayer.SetActive(true);
            RageBGImage.SetActive(true);
            RageSoundFunc();
            Player1.GetComponent<HealthScript>().ExtraDamage = 2f;
            Player1.GetComponent<HealthScript>().GetEnergy(200f);
            

            GetSpeedFP1 = Player1.GetComponent<Animator>().GetFloat("Speed");
            GetSpeedFP1 *= 1.15f;
            Player1.GetComponent<Animator>().SetFloat("Speed", GetSpeedFP1);

            GetSpeedFP2 = Player2.GetComponent<Animator>().GetFloat("Speed");
            GetSpeedFP2 *= 0.90f;
            Player2.GetComponent<Animator>().SetFloat("Speed", GetSpeedFP2);


            MainCamGO.GetComponent<CameraScript>().CamRotatePlayer1 = true;
        }




        // The AI branch mirrors the speed changes and sets AICombat.MoreAgressivF, but it does not
        // show RageBGImage, play the sound or rotate the camera.
        if (AIBool == true)
        {
            RageImgPlayer.SetActive(true);

            Player2.GetComponent<HealthScript>().ExtraDamage = 2f;
            Player2.GetComponent<AICombat>().MoreAgressivF = 0.50f;
            Player2.GetComponent<HealthScript>().GetEnergy(200f);


            GetSpeedFP1 = Player1.GetComponent<Animator>().GetFloat("Speed");
            GetSpeedFP1 *= 0.90f;
            Player1.GetComponent<Animator>().SetFloat("Speed", GetSpeedFP1);

            GetSpeedFP2 = Player2.GetComponent<Animator>().GetFloat("Speed");
            GetSpeedFP2 *= 1.15f;
            Player2.GetComponent<Animator>().SetFloat("Speed", GetSpeedFP2);              
                     
        }
    }

    void ReduceDamage()
    {
        // The time scale is set back to 1 whenever a rage ends, on either side.
        Time.timeScale = 1f;
        if (AIBool == false)
        {
            RageImgPlayer.SetActive(false);
            MainCamGO.GetComponent<CameraScript>().CamRotatePlayer1 = false;
            Player1.GetComponent<HealthScript>().ExtraDamage = 1f;
            RageBGImage.SetActive(false);
            RageBGImage.GetComponent<Animator>().speed = 1f;
            Player1.GetComponent<Animator>().SetFloat("Speed", BaseSpeedP1);
            Player2.GetComponent<Animator>().SetFloat("Speed", BaseSpeedP2);
            if (TutorialBool)
            {
                TutorialGO.GetComponent<TutorialScript>().Reset_Rage_Event();
            }

        }

        if (AIBool == true)
        {
            RageImgPlayer.SetActive(false);
            MainCamGO.GetComponent<CameraScript>().CamRotatePlayer2 = false;
            Player2.GetComponent<AICombat>().MoreAgressivF = 0f;
            Player2.GetComponent<HealthScript>().ExtraDamage = 1f;
            Player1.GetComponent<Animator>().SetFloat("Speed", BaseSpeedP1);
            Player2.GetComponent<Animator>().SetFloat("Speed", BaseSpeedP2);
        }

    }

    #endregion

    #region Randomness Variables

    /// <summary>
    /// Success threshold, compared against a roll of 1.000 to 99.999.
    /// </summary>
    public float RandomRangePercentage;
    public float Interval;
    public float AddDamageValue;
    public GameObject SoundsGO;
    public float RandomTimer;
    public bool RageBool;
    public GameObject RageImgPlayer;
    public GameObject RageBGImage;
    public float RageTimer;
    /// <summary>
    /// Set on the first successful roll; Update stops rolling while it is true.
    /// </summary>
    public bool RageBoolOnce;
    public float StartEnergyRegen;
    public AudioClip RageSound;
    public bool AIBool;
    public bool TutorialBool;
    public GameObject TutorialGO;
    public GameObject Player1;
    public GameObject Player2;
    public GameObject MainCamGO;
    public GameObject SubCamGO;

    float GetSpeedFP1 = 0f;
    float BaseSpeedP1 = 0f;

    float GetSpeedFP2 = 0f;
    float BaseSpeedP2 = 0f;

    #endregion
}
