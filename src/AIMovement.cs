/*
 * Drives the computer boxer's footwork by setting Animator parameters rather than moving the
 * transform. While HealthScript energy is above 30, Update makes a decision every half second. It
 * clears every movement flag, then uses the distance to OtherPlayer to pick a big step forward, a
 * step forward, or a random close-range action. When InputScript reports NoPunchesKnockedOn, each
 * branch instead rolls between the Injured animation and raising the guard through
 * AICombat.BlockingBool and BlockUp. Flags set on one tick stay on until ResetMovement clears them
 * at the next tick.
 */
using UnityEngine;

public class AIMovement : MonoBehaviour
{
    /// <summary>
    /// Seconds since the last decision; it keeps growing while energy is 30 or less, so the first
    /// tick after recovering fires at once.
    /// </summary>
    private float Timer;
    /// <summary>
    /// Close-range roll written by Update and read by MoveRandom2.
    /// </summary>
    public int RandomMovementInt;

    public Animator AI_AnimC;
    public GameObject OtherPlayer;
    /// <summary>
    /// Distance to OtherPlayer, refreshed every frame only while energy is above 30.
    /// </summary>
    public float Distance;

    /// <summary>
    /// Biases the knocked roll toward Injured at mid and long range; this class never changes it.
    /// </summary>
    public int StepCounter;

    void Update()
    {
        Timer += Time.deltaTime;
        // At 30 energy or less nothing is decided or cleared, so the flags from the last tick stay
        // set.
        if (this.GetComponent<HealthScript>().energy > 30)
        {
            Distance = Vector3.Distance(transform.position, OtherPlayer.transform.position);
            // Decisions run at most twice a second; between ticks the Animator keeps whatever
            // flags the last tick set.
            if (Timer > 0.5f)
            {
                // Clearing first means only the flags set below are live for the next half second;
                // BlockUp is not among the cleared flags.
                ResetMovement();
                // Ranges: above 2.5 a big step, above 2.05 a normal step, 2.05 or less the random
                // close-range choice.
                if (Distance > 2.5f)
                {
                    ResetMovement();
                    if (!GetComponent<InputScript>().NoPunchesKnockedOn)
                    {
                        AI_AnimC.SetBool("BigStepForward", true);
                    }
                    else
                    {
                        // Values run 0 to 999; with StepCounter 0 the Injured chance is 499 in
                        // 1000 (501 to 999), with StepCounter 100 it is 599 in 1000 (401 to 999).
                        int RandomInjoured = Random.Range(0, 1000);
                        if (RandomInjoured > 500 - StepCounter)
                        {
                            AI_AnimC.SetBool("Injured", true);
                        }
                        else
                        {
                            AI_AnimC.SetBool("Injured", false);
                            // Blocking is flagged on AICombat as well as in the Animator, and
                            // ResetMovement clears neither.
                            this.GetComponent<AICombat>().BlockingBool = true;
                            AI_AnimC.SetBool("BlockUp", true);
                        }
                    }
                }
                else if (Distance > 2.05f)
                {
                    if (!GetComponent<InputScript>().NoPunchesKnockedOn)
                    {
                        AI_AnimC.SetBool("StepForward", true);
                    }
                    else
                    {
                        ResetMovement();
                        int RandomInjoured = Random.Range(0, 1000);
                        if (RandomInjoured > 500 - StepCounter)
                        {
                            AI_AnimC.SetBool("Injured", true);
                        }
                        else
                        {
                            AI_AnimC.SetBool("Injured", false);
                             this.GetComponent<AICombat>().BlockingBool = true;
                            AI_AnimC.SetBool("BlockUp", true);
                        }
                    }
                }
                else
                {
                    // Integer Random.Range excludes its upper bound, so the roll is 1 to 24, each
                    // about 4 percent.
                    RandomMovementInt = Random.Range(1, 25);
                    if (!GetComponent<InputScript>().NoPunchesKnockedOn)
                    {
                        MoveRandom2();
                    }
                    else
                    {
                        ResetMovement();
                        // At close range StepCounter plays no part: Injured needs 501 to 999, 499
                        // chances in 1000.
                        int RandomInjoured = Random.Range(0, 1000);
                        if (RandomInjoured > 500)
                        {
                            AI_AnimC.SetBool("Injured", true);
                        }
                        else
                        {
                            AI_AnimC.SetBool("Injured", false);
                            this.GetComponent<AICombat>().BlockingBool = true;
                            AI_AnimC.SetBool("BlockUp", true);
                        }
                    }
                }
                // Reset only after a decision, so the half-second interval restarts from this
                // frame.
                Timer = 0;
            }
        }
    }
    /// <summary>
    /// Clears every step flag, the idle variant and Injured so the next decision starts from
    /// neutral; BlockUp stays as it was.
    /// </summary>
    public void ResetMovement()
    {
        AI_AnimC.SetBool("StepBackward", false);
        AI_AnimC.SetBool("StepRight", false);
        AI_AnimC.SetBool("StepForward", false);
        AI_AnimC.SetBool("StepLeft", false);

        AI_AnimC.SetBool("BigStepLeft", false);
        AI_AnimC.SetBool("BigStepRight", false);
        AI_AnimC.SetBool("BigStepBackward", false);
        AI_AnimC.SetBool("BigStepForward", false);

        AI_AnimC.SetInteger("IdleInt", 0);

        AI_AnimC.SetBool("Injured", false);
    }
    /// <summary>
    /// Picks a retreat or sidestep: step backward for 2, 4 or 5, step left for 1 or 3, never right.
    /// </summary>
    public void DefensiveMovement()
    {
        // Integer Random.Range gives 1000 to 5498 and integer division maps that to 1 to 5, so
        // RoundToInt changes nothing. Values 1 to 4 each cover 1000 numbers and 5 only 499, making
        // backward about 56 percent and left about 44 percent.
        int RandomInt = Mathf.RoundToInt(Random.Range(1000, 5499) / 1000);

        switch (RandomInt)
        {
            case 5:
                AI_AnimC.SetBool("StepBackward", true);
                break;
            case 4:
                AI_AnimC.SetBool("StepBackward", true);
                break;
            case 3:
                AI_AnimC.SetBool("StepLeft", true);
                break;
            case 2:
                AI_AnimC.SetBool("StepBackward", true);
                break;
            case 1:
                AI_AnimC.SetBool("StepLeft", true);
                break;
            default:
                print("Incorrect intelligence level.");
                break;
        }
    }
    /// <summary>
    /// When not knocked, takes a big step; when knocked, only raises the guard, without setting
    /// AICombat.BlockingBool as Update does.
    /// </summary>
    public void Escape()
    {
        if (!GetComponent<InputScript>().NoPunchesKnockedOn)
        {
            // 1000 to 3498 divided by 1000 gives 1 or 2 with 1000 numbers each and 3 with 499, so
            // big step backward and right are about 40 percent each and left about 20.
            int RandomInt = Mathf.RoundToInt(Random.Range(1000, 3499) / 1000);

            switch (RandomInt)
            {
                case 3:
                    AI_AnimC.SetBool("BigStepLeft", true);
                    break;
                case 2:
                    AI_AnimC.SetBool("BigStepRight", true);
                    break;
                case 1:
                    AI_AnimC.SetBool("BigStepBackward", true);
                    break;
                default:
                    print("Incorrect intelligence level.");
                    break;
            }
        }
        else
        {
            AI_AnimC.SetBool("BlockUp", true);
        }
    }
    /// <summary>
    /// Sets IdleInt 1 to 5 with the same weighting as DefensiveMovement, or raises the guard when
    /// knocked; ResetMovement puts IdleInt back to 0 at the next tick.
    /// </summary>
    public void WaitForOpponent()
    {
        int RandomInt = Mathf.RoundToInt(Random.Range(1000, 5499) / 1000);
        if (!GetComponent<InputScript>().NoPunchesKnockedOn)
        {
            switch (RandomInt)
            {
                case 5:
                    AI_AnimC.SetInteger("IdleInt", 5);
                    break;
                case 4:
                    AI_AnimC.SetInteger("IdleInt", 4);
                    break;
                case 3:
                    AI_AnimC.SetInteger("IdleInt", 3);
                    break;
                case 2:
                    AI_AnimC.SetInteger("IdleInt", 2);
                    break;
                case 1:
                    AI_AnimC.SetInteger("IdleInt", 1);
                    break;
                default:
                    print("Incorrect intelligence level.");
                    break;
            }
        }
        else
        {
            AI_AnimC.SetBool("BlockUp", true);
        }
    }
    /// <summary>
    /// Circles or backs off when already close: step right for 1 or 5 (about 33 percent), left for
    /// 3 or 4 (about 44), backward for 2 (about 22).
    /// </summary>
    public void RotationMovement()
    {
        int RandomInt = Mathf.RoundToInt(Random.Range(1000, 5499) / 1000);

        switch (RandomInt)
        {
            case 5:
                AI_AnimC.SetBool("StepRight", true);
                break;
            case 4:
                AI_AnimC.SetBool("StepLeft", true);
                break;
            case 3:
                AI_AnimC.SetBool("StepLeft", true);
                break;
            case 2:
                AI_AnimC.SetBool("StepBackward", true);
                break;
            case 1:
                AI_AnimC.SetBool("StepRight", true);
                break;
            default:
                print("Incorrect intelligence level.");
                break;
        }
    }
    /// <summary>
    /// Maps the roll onto actions. Twelve values (2, 4 to 7, 10, 15 to 19, 23) close in or circle,
    /// and six (8, 11, 13, 14, 21, 24) escape. Three (9, 12, 22) retreat defensively, 20 idles then
    /// steps back, 3 steps left and 1 steps right.
    /// </summary>
    public void MoveRandom2()
    {
        switch (RandomMovementInt)
        {
            case 25:
                // Uses LookAtScript's own Distance; above 1.05 the fighter steps in, otherwise it
                // circles through RotationMovement instead of pressing closer.
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 24:
                Escape();
                break;
            case 23:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 22:
                DefensiveMovement();
                break;
            case 21:
                Escape();
                break;
            case 20:
                WaitForOpponent();
                // Both parameters are set in the same tick, so the idle variant and StepBackward
                // stay live together until the next reset.
                AI_AnimC.SetBool("StepBackward", true);
                break;
            case 19:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 18:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 17:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 16:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 15:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 14:
                Escape();
                break;
            case 13:
                Escape();
                break;
            case 12:
                DefensiveMovement();
                break;
            case 11:
                Escape();
                break;
            case 10:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 9:
                DefensiveMovement();
                break;
            case 8:
                Escape();
                break;
            case 7:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 6:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 5:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 4:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 3:
                // Rolls 3 and 1 sidestep left or right directly, without consulting LookAtScript's
                // distance.
                AI_AnimC.SetBool("StepLeft", true);
                break;
            case 2:
                if (GetComponent<LookAtScript>().Distance > 1.05f)
                {
                    AI_AnimC.SetBool("StepForward", true);
                }
                else
                {
                    RotationMovement();
                }
                break;
            case 1:
                AI_AnimC.SetBool("StepRight", true);
                break;
            default:
                print("Incorrect intelligence level.");
                break;
        }
    }
}
