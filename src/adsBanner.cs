/*
 * Shows AdMob ads through the shared AndroidAdMobController singleton unless the stored
 * "removeAds" preference is 1, in which case the component removes itself in Awake. Otherwise
 * Awake creates a smart banner at the lower left, sets the interstitial unit and subscribes to the
 * loaded and opened events, which set and clear a readiness flag. The public methods pass straight
 * through to the singleton, so other scripts can reach them via this component on the main camera.
 */
using UnityEngine;

public class adsBanner : MonoBehaviour 
{
	
	
	const string MY_BANNERS_AD_ID 			= "YOUR_BANNER_AD_UNIT_ID";
	
	const string MY_INTERSTISIALS_AD_UNIT_ID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	
	
	public GoogleMobileAdBanner banner1;
	
	private bool IsInterstisialsAdReady;
	
	
	void Awake(){

		if(PlayerPrefs.GetInt("removeAds") == 1){
			// Only this script component is destroyed, not its game object; because nothing else
			// runs in this branch, banner1 stays unset.
			Destroy(gameObject.GetComponent<adsBanner>());
			}
			else{
		SA_Singleton <AndroidAdMobController>.instance.Init(MY_BANNERS_AD_ID);
		
		 banner1  =  SA_Singleton <AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerLeft, GADBannerSize.SMART_BANNER);
		          

		
		//Interstisials
		SA_Singleton <AndroidAdMobController>.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);
		SA_Singleton <AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		SA_Singleton <AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_opened", OnInterstisialsOpen);
		
			}
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void destroyBanner(){
		// Uses the id of the banner created in Awake, so it needs Awake to have taken the ads
		// branch.
		SA_Singleton <AndroidAdMobController>.instance.DestroyBanner(banner1.id);
	}
	
	public void createBanner(){
		SA_Singleton <AndroidAdMobController>.instance.Init(MY_BANNERS_AD_ID);
	}
	
	
	public void StartInterstitialAd(){
		SA_Singleton <AndroidAdMobController>.instance.StartInterstitialAd();
	}
	
	public void LoadInterstitialAd(){
		SA_Singleton <AndroidAdMobController>.instance.LoadInterstitialAd();
	}
	
	public void ShowInterstitialAd(){
		SA_Singleton <AndroidAdMobController>.instance.ShowInterstitialAd();
	}
	
	
	
	private void OnInterstisialsLoaded () {
		IsInterstisialsAdReady = true; 
	}
	
	private void OnInterstisialsOpen() {
		IsInterstisialsAdReady = false;
	}
}
