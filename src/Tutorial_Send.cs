/*
 * Forwards movement and punch names to the TutorialScript on TutorialGO, each name to one handler.
 * Nothing is sent unless TutorialBool is true.
 */
using UnityEngine;

public class Tutorial_Send : MonoBehaviour {

    /// <summary>
    /// Gates both methods; while it is false, TutorialGO is never accessed.
    /// </summary>
    public bool TutorialBool;
    public GameObject TutorialGO;

    #region Movement

    /// <summary>
    /// Matching is exact and case-sensitive. Eight names are recognised, four directions and their
    /// Big variants, and any other string does nothing. The checks are separate ifs, but because
    /// the names differ, at most one handler runs per call.
    /// </summary>
    public void Tutorial_Send_MoveString(string MoveString)
    {
        if (TutorialBool)
        {
            if (MoveString == "Forward")
            {
                TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Forward_1();
            }

            if (MoveString == "Backward")
            {
                TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Backward_1();
            }

            if (MoveString == "Right")
            {
                TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Right_1();
            }

            if (MoveString == "Left")
            {
                TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Left_1();
            }
            
            if (MoveString == "ForwardBig")
            {
                TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Forward_1_BIG();
            }

            if (MoveString == "BackwardBig")
            {
                TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Backward_1_BIG();
            }

            if (MoveString == "RightBig")
            {
                TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Right_1_BIG();
            }

            if (MoveString == "LeftBig")
            {
                TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Left_1_BIG();
            }
        }

    }
    
    #endregion

    #region Punching
    /// <summary>
    /// Recognises Jab, Hook, Uppercut and BodyPunch; any other string is ignored.
    /// </summary>
    public void Tutorial_Send_PunchString(string PunchString)
    {

        if (TutorialBool)
        {
            if (PunchString == "Jab")
            {
                TutorialGO.GetComponent<TutorialScript>().Tutorial_Jab();
            }

            if (PunchString == "Hook")
            {
                TutorialGO.GetComponent<TutorialScript>().TutorialHooks();
            }

            if (PunchString == "Uppercut")
            {
                TutorialGO.GetComponent<TutorialScript>().Tutorial_UpperCut();
            }

            if (PunchString == "BodyPunch")
            {
                TutorialGO.GetComponent<TutorialScript>().TutorialBodyPunches();
            }
        }
    }

    #endregion

}
