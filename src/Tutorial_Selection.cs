/*
 * Stores the chosen tutorial number in ObscuredPrefs under TutorialChoosen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class Tutorial_Selection : MonoBehaviour {

    public void TutorialSelection(int TutorialInt)
    {


       ObscuredPrefs.SetInt("TutorialChoosen", TutorialInt);

    }
}
