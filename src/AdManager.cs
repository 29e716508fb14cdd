/*
 * Shows Unity Ads rewarded videos and grants boosts for them. Each entry point initializes the ads
 * SDK, and a coroutine checks every frame until an ad is ready before showing the
 * rewardedVideoZone placement. Only the in-game path gives a reward: a finished video opens the
 * boost panel, plays its sequence and adds 5 boosts. The end-of-round path shows the ad with no
 * reward.
 */
using System.Collections;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class AdManager : MonoBehaviour {
	
	public GameObject Boosts;
	public GameObject Boost_Sequence;
	public GameObject Boost_Sequence_Panel;
	public GameObject ASK_Boost_Border_GO;
	
	private void Awake () {
		if (Advertisement.isSupported) {
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		} else {
			Debug.Log("Platform not supported");
		}
	}
	 
	public void ShowUnityVideo(bool Not_Instant_Boost_Bool) {
		
		// With false, a rewarded video is requested. With true, no ad plays, and the ask-for-boost
		// border opens only when the stored boost count is 0.
		if(Not_Instant_Boost_Bool==false){
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
			StartCoroutine(ShowRewardVideoADSWhenRdy ()); 
		} else { 
			int Boosts = ObscuredPrefs.GetInt("Boosts");
			
			if(Boosts==0){
				ASK_Boost_Border_GO.SetActive(true);
			}
		}
	}
	
	private IEnumerator ShowRewardVideoADSWhenRdy () {
		while (!Advertisement.isReady()) {
			yield return null;
		} 
		InGameVideoAds();
	}
	
		
	public void ShowVideoOnTheEnd() {
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		StartCoroutine(ShowVideoOnTheEnd_whenRdy ());

	}
	
	private IEnumerator ShowVideoOnTheEnd_whenRdy () {
		while (!Advertisement.isReady()) {
			yield return null;
		}  
		End_Video();
	}

	
	
	private bool End_Video() {
		
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		if(Advertisement.isReady("rewardedVideoZone")) {
			bool resultBool = true;
			Advertisement.Show("rewardedVideoZone", new ShowOptions {
				pause = true,
				resultCallback = result => {
					switch (result)
					{
					case ShowResult.Finished : resultBool = true; break;
					case ShowResult.Skipped  : resultBool = false; break;
					case ShowResult.Failed   : resultBool = false; break;
					} 
					return;
				}
			});
			
			
			
			
			return resultBool;
			
		} else {
			return false;
		}
		
	}




	private bool InGameVideoAds() {
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		
		if(Advertisement.isReady("rewardedVideoZone")) {
			bool resultBool = true;
			Advertisement.Show("rewardedVideoZone", new ShowOptions {
				pause = true,
				resultCallback = result => {
					switch (result)
					{
					// Only a finished view grants the reward through GetRewardDelay; skipped or
					// failed views only log.
					case ShowResult.Finished : resultBool = true; Debug.Log("GET REWARD!"); StartCoroutine(GetRewardDelay()); break;
					case ShowResult.Failed   : resultBool = false;  Debug.Log("FAILED"); break;
					case ShowResult.Skipped  : resultBool = false;  Debug.Log("SKIPPED"); break; 
					} 
					return; 
				}
			});





			
			
			
			return resultBool;
			
		} else {
			return false;
		}
		
	}
	
	
	IEnumerator GetRewardDelay(){
		yield return new WaitForSeconds(.15f);
		
		Boost_Sequence_Panel.SetActive(true);
		Boost_Sequence.GetComponent<UI_Sequence>().BlizzardFunc();
		// Adds 5 to the stored boost total and refreshes the Boosts label.
		Boosts.GetComponent<Boosts>().CalcBoost(5);

		
	}
}
