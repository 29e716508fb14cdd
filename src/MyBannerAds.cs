/*
 * Stand-in for the project's banner-ad wrapper: the banner-ad service is not rebuilt here, so
 * showing the banner only shows its placeholder object.
 */
using UnityEngine;

public class MyBannerAds : MonoBehaviour {

	public GameObject BannerGO;

	public void ShowBanner () {
		BannerGO.SetActive (true);
	}

	public void HideBanner () {
		BannerGO.SetActive (false);
	}
}
