/*
 * Wraps Unity Ads: one method sets up the SDK, and two others show a rewarded or plain video if
 * one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MyUnityAds : MonoBehaviour {

	public void initAds(){
		// On a supported platform other than Android or iPhone, nothing is set up and nothing is
		// logged.
		if (Advertisement.isSupported){
			Advertisement.allowPrecache = true;
			if (Application.platform == RuntimePlatform.Android) {
				// The false argument turns off test mode.
				Advertisement.Initialize ("YOUR_ANDROID_GAME_ID",false);
			}
			if (Application.platform == RuntimePlatform.IPhonePlayer) {
				Advertisement.Initialize ("YOUR_IOS_GAME_ID",false);
			}
			
		}else{
			Debug.Log("Platform not supported");
		}
	}
	public void activateUnityAds(){
		// If the placement is not ready, the method returns without showing anything or giving any
		// sign.
		if (Advertisement.IsReady("rewardedVideo")){
			var options = new ShowOptions {
				pause = true,
				resultCallback = result => {
					Debug.Log(result.ToString());
				}
			};
			Advertisement.Show ("rewardedVideo", options);
		}
	}
	public void activateUnityAdsNoRw(){
		if (Advertisement.IsReady("video")){
			var options = new ShowOptions {
				pause = true,
				resultCallback = result => {
					Debug.Log(result.ToString());
				}
			};
			Advertisement.Show ("video", options);
		}
	}
}
