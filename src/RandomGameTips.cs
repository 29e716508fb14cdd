/*
 * Shows one gameplay tip in this object's Text each time it wakes. Tips cycle in order, not at
 * random: the last shown index is kept in ObscuredPrefs under Tips and advanced by one on each
 * visit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class RandomGameTips : MonoBehaviour
{
    public List<string> TipList = new List<string>();

    private void Awake()
    {
        // Clearing first replaces anything assigned in the Inspector, so the list is always these
        // five tips.
        TipList.Clear();

        TipList.Add("Don't Forget to Block!");
        TipList.Add("If the fight is too hard remmember to use boost before entering the ring.");
        TipList.Add("Keep an eye on your stamina, don't get too tired or you will not be able to Punch.");
        TipList.Add("Mix the punches for better efficiency, don't be too predictable.");
        TipList.Add("Stack your super moves, use them all to cause critical hit on your opponents.");
        Random_Tips();
    }
    private void Random_Tips()
    {
        int RandomTipChoice = ObscuredPrefs.GetInt("Tips");
        RandomTipChoice++;
        // With five tips, a stored 4 advances to 5, which wraps to 0, so tips repeat in order
        // across visits.
        if (RandomTipChoice > TipList.Count - 1) RandomTipChoice = 0;
        this.GetComponent<Text>().text = TipList[RandomTipChoice];
        ObscuredPrefs.SetInt("Tips", RandomTipChoice);


    }
}
