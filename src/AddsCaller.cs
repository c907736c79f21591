/*
 * Shows one interstitial ad per request. Start sets up AppLovin (in the first scene only) and
 * RevMob, then raises the "heyzapads2" PlayerPrefs flag. Update, on seeing the flag at 1, shows
 * ads from the network picked by number and then lowers the flag.
 */
using UnityEngine;
using System.Collections.Generic;
using ChartboostSDK;

public class AddsCaller : MonoBehaviour {
	
	public string vungleIOs;
	public string ApplovinKey;
	public string UnityKey;
	
	int number;
	RevMob revmob;
	
	private static RevMobFullscreen fullscreen;

	
	static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>{
        {"Android", "YOUR_REVMOB_APP_ID"},
        {"IOS", "YOUR_REVMOB_APP_ID"},
    };
	
	private bool isadds;
	
    void Start () {
		
		if(Application.loadedLevel == 0){
			AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
			AppLovin.InitializeSdk();
			AppLovin.PreloadInterstitial();
		}
		
		revmob = RevMob.Start(REVMOB_APP_IDS, gameObject.name);
		isadds = false ;

		if (revmob != null) {
			fullscreen = revmob.CreateFullscreen();
			// isadds stays false when RevMob.Start returns null, so Update skips fullscreen.Show
			// in cases 3 and 4.
			isadds = true;

		}
		

		
		PlayerPrefs.SetInt("heyzapads2",1);
	}
	
	void Update(){
		if(PlayerPrefs.GetInt("heyzapads2")== 1){
			
			if(number == 0)
				Chartboost.showInterstitial(CBLocation.Default);
			if(number == 1)
				Chartboost.showInterstitial(CBLocation.Default);
			if(number == 2)
				AppLovin.ShowInterstitial();
			if(number == 3 && isadds == true)
				fullscreen.Show();
			if(number == 4){
				AppLovin.ShowInterstitial();
				if(isadds == true)
					fullscreen.Show();
			}
			
			print(number);
			Debug.Log("Ads" + number);
		
			// Resetting the flag makes each raise show ads once instead of every frame.
			PlayerPrefs.SetInt("heyzapads2",0);
		}
	}
}
