using UnityEngine;
[System.Serializable]
public class AdMobBanner : MonoBehaviour {
	public string adMobPubliserId;
	bool bannerCreated;
	public virtual void Start () {
		if(!bannerCreated)
			CreateBanner();
		bannerCreated = true;
	}

	public virtual void CreateBanner()
	{

		// Init the library with the publisher code.
		AdMobAndroid.init (adMobPubliserId);
 
		float density = AdMobAndroid.getScreenDensity();
 
		// Create a banner at the top center of the screen
		AdMobAndroid.createBanner (AdMobAndroidAd.Banner11, (Screen.width /2) - (160*density), 0);

	}
}
