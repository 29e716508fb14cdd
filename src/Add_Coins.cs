/*
 * Adds 100000 to the saved coin total every time this object starts, so the total grows on each
 * load.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Add_Coins : MonoBehaviour {

	private int CurrentCoins;
	
	void Start () {
		CurrentCoins = ObscuredPrefs.GetInt("Coins");
		CurrentCoins = CurrentCoins +100000;
		ObscuredPrefs.SetInt("Coins", CurrentCoins);
	} 
}
