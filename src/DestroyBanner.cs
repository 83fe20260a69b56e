using UnityEngine;
/// <summary>
/// script to destroy banner
/// </summary>
[System.Serializable]
public class DestroyBanner : MonoBehaviour {

	/// <summary>
	/// Runs once when the component starts, before its first frame.
	/// </summary>
	public virtual void Start () {
		// Removes the banner AdMobAndroid is showing.
		AdMobAndroid.destroyBanner();
	}
}
