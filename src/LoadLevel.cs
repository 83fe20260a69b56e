/*
 * Reads the saved level number and loads the scene named Level_ plus that number.
 */
using UnityEngine;
[System.Serializable]
public class LoadLevel : MonoBehaviour {

	int currentLevelToLoad;
	 public virtual void Start () {
		currentLevelToLoad = PlayerPrefs.GetInt("CurrentLevelToLoad");
		Application.LoadLevel("Level_" + currentLevelToLoad);
	}
}
