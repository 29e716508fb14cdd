/*
 * Counts a round down on a minutes-and-seconds clock sped up by SpeedTime. In the last ten seconds
 * it drops to real time, hides the rage object and plays the tapping sound. When the clock passes
 * zero it starts the next round through StartScript and disables itself, or after the third round
 * asks WinningByPoints for the result.
 */
using UnityEngine;
using UnityEngine.UI;


public class RoundTimer : MonoBehaviour {

    public Text RoundTimerText;
    public Text RoundsText;
    public GameObject GameLogicGO;

    public float SpeedTime;
    float timer;
    public int TimeInt;
    public int RoundsInt1;
    public GameObject SoundsGO;
    bool PlaySoundOnce;
    public GameObject Round1ImageGO;
    public GameObject Round2ImageGO;
    public GameObject Round3ImageGO;
    public GameObject RageGO;

    // Use this for initialization
    void Start () {
        RoundsInt1 = 1;
        RoundTimerText.text = "5:00";
    }

    public void ResetTimer()
    {
        timer = 0.0f;
        // The first frame after this rolls TimeInt down to 4 with 60 s, so the round lasts five
        // clock minutes; at SpeedTime 2.5 that is 290 / 2.5 + 10 = 126 real seconds.
        TimeInt = 5;
    }

    // Update is called once per frame
    void Update () {
        timer -= Time.deltaTime * SpeedTime;
        // Seconds under 9.49 round to one digit, so a zero is padded in, e.g. 3.2 shows as 2:03.
        if(timer < 9.49)
        {
            RoundTimerText.text = TimeInt.ToString() + ":0" + timer.ToString("0");
        }
        else
        {
            RoundTimerText.text = TimeInt.ToString() + ":" + timer.ToString("0");
        }        

        // The clock shows :00 for at most a frame before it rolls over; the next frame shows the
        // new minute with 60 seconds, e.g. 1:60.
        if (timer < 0.49f)
        {
            TimeInt -= 1;
            timer = 60;
        }

        if (TimeInt == 0 && timer < 10f && PlaySoundOnce == false)
        {
            PlaySoundOnce = true;
            SpeedTime = 1;
            RageGO.SetActive(false);
            SoundsGO.GetComponent<Sounds>().RoundEndsTappingFunc();
        }

        // PlaySoundOnce must already be set, so a round ends only after the last-ten-seconds step
        // has run.
        if (TimeInt == -1 && PlaySoundOnce == true)
        {
            RoundsInt1 += 1;
            if (RoundsInt1 <= 3)
            {
                RoundsText.text = "Round: " + RoundsInt1.ToString();

                //reset images -> second parameter int below 3 gets reset when pressing once on fight btn
                if (RoundsInt1 == 1)
                {
                    Round1ImageGO.SetActive(true);
                }

                if (RoundsInt1 == 2)
                {
                    Round2ImageGO.SetActive(true);
                }

                if (RoundsInt1 == 3)
                {
                    Round3ImageGO.SetActive(true);
                }
                
                
                GameLogicGO.GetComponent<StartScript>().NextRound();
                // With TimeInt 3 the next round rolls to 2 and 60 s on its first frame and runs
                // three clock minutes.
                TimeInt = 3;
                timer = 0;
                RoundTimerText.text = "5:00";
                PlaySoundOnce = false;
                SpeedTime = 2.5f;
                // Update stops until this component is enabled again.
                GetComponent<RoundTimer>().enabled = false;
            }

            else
            {
                // RoundsInt1 is past 3 here: round 3 is scored, then the match is decided on points.
                StartScript Start_Script = GameLogicGO.GetComponent<StartScript>();
                GameLogicGO.GetComponent<RoundPoints>().CalcRoundText2(Start_Script.Player1.GetComponent<InputScript>().RoundHits >= Start_Script.Player2.GetComponent<InputScript>().RoundHits, Start_Script.KOPlayer1ThisRound, Start_Script.KOPlayer2ThisRound);
                gameObject.GetComponent<WinningByPoints>().WinPoints();
            }
        }
    }
}
