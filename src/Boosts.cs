/*
 * Tracks a shared boost currency and spends it on per-fighter stat boosts. The spendable count
 * lives in the Boosts pref and is shown on this object's Text. Each fighter's spent boosts are
 * saved through ES2 under the selected fighter's name with the Boosts tag. Add_Boost_Points moves
 * one boost from the pool to the fighter. CalcAndShow_Boosts then loads that fighter's prefab and
 * shows each stat raised by that many percent.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Boosts : MonoBehaviour {

	int CurrentBoost;
	public Text Power_Text;
	public Text Health_Text;
	public Text Speed_Text;
	public Text Stamina_Text;
	public Text Defence_Text;
	public Text TotalStrength_Text;
	public GameObject UI_SequenceGO;
	public GameObject Boost_Flash_Light_GO;
	public GameObject UnlockBorder_GO;
	int ExtraBoosts;
	FighterStats Script_Prefab_Player1;
	

	void Start(){
		CurrentBoost = ObscuredPrefs.GetInt("Boosts");
		GetComponent<Text>().text = CurrentBoost.ToString();
	}
	

	public void CalcBoost(int addBoost){
		// The stored total is reread before adding, so the result builds on the saved value. A
		// negative argument spends boosts.
		CurrentBoost = ObscuredPrefs.GetInt("Boosts");
		CurrentBoost = CurrentBoost +addBoost;
		GetComponent<Text>().text = CurrentBoost.ToString();
		ObscuredPrefs.SetInt("Boosts", CurrentBoost);
	}

	public void CalcAndShow_Boosts(){
		//*** ADD BOOSTS ***

		if(ES2.Exists( ObscuredPrefs.GetString("Player1")+".txt?tag=Boosts")){
			int ExtraBoosts = ES2.Load<int>(ObscuredPrefs.GetString("Player1")+".txt?tag=Boosts");
			
			
			GameObject Prefab_Player1_GO = Resources.Load("Fighters/" + ObscuredPrefs.GetString("Player1")) as GameObject;
			Script_Prefab_Player1 = Prefab_Player1_GO.GetComponent<FighterStats>();
			
			
			// Each boost adds 1% of the base stat. Example: Health 80 with 5 boosts shows 80 +
			// 400/100 = 84.
			Health_Text.text = (Script_Prefab_Player1.Health +(Script_Prefab_Player1.Health*ExtraBoosts)/100f).ToString("0");
			Stamina_Text.text = (Script_Prefab_Player1.Stamina +(Script_Prefab_Player1.Stamina*ExtraBoosts)/100f).ToString("0");
			Power_Text.text = (Script_Prefab_Player1.Power +(Script_Prefab_Player1.Power*ExtraBoosts)/100f).ToString("0");
			Defence_Text.text = (Script_Prefab_Player1.Defense +(Script_Prefab_Player1.Defense*ExtraBoosts)/100f).ToString("0");
			Speed_Text.text = (Script_Prefab_Player1.Speed +(Script_Prefab_Player1.Speed*ExtraBoosts)/100f).ToString("0");
			
			
			// The total is the five base stats plus the same percentage bonus on each.
			TotalStrength_Text.text = (Script_Prefab_Player1.Health +Script_Prefab_Player1.Stamina +Script_Prefab_Player1.Power
			                           +Script_Prefab_Player1.Defense +Script_Prefab_Player1.Speed +(Script_Prefab_Player1.Health*ExtraBoosts)/100f
			                           +(Script_Prefab_Player1.Stamina*ExtraBoosts)/100f +(Script_Prefab_Player1.Power*ExtraBoosts)/100f +(Script_Prefab_Player1.Defense*ExtraBoosts)/100f +(Script_Prefab_Player1.Speed*ExtraBoosts)/100f).ToString("0");
		} 
		
		
	}
	
	
	public void Add_Boost_Points(){
		// Spending needs a cached count above 0 and an assigned UnlockBorder_GO. If that border is
		// active, nothing is spent and a success sound plays instead.
		if(CurrentBoost > 0 && UnlockBorder_GO){	//UnlockBorder_GO MENU ONLY
			if(UnlockBorder_GO.activeSelf == false){
				Boost_Flash_Light_GO.SetActive(true);
				Boost_Flash_Light_GO.GetComponent<Animator>().Play("ColorFlash");
				
				
				
				//####################
				string SelectPlayer = ObscuredPrefs.GetString("Player1");
				// A fighter with no saved entry starts from 0, so the first spend saves 1.
				ExtraBoosts = 0;
				if(ES2.Exists(SelectPlayer+".txt?tag=Boosts")){
					ExtraBoosts = ES2.Load<int>(SelectPlayer+".txt?tag=Boosts");
				} 
				ExtraBoosts = ExtraBoosts+1;
				CalcBoost(-1);

				ES2.Save(ExtraBoosts, SelectPlayer+".txt?tag=Boosts");
				//#####################
				
				CalcAndShow_Boosts();
				
				UI_SequenceGO.GetComponent<UI_Sequence>().BlizzardFunc();

			} else {
				//already unlocked
				GetComponent<PlaySingleAudio>().SucessSound();
			}
		}	
	}
	
	
}
