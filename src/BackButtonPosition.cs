/*
 * Scales the local position once at startup by screen aspect ratio.
 */
using UnityEngine;
[System.Serializable]
public class BackButtonPosition : MonoBehaviour {
	float height;
	float width ;
	float ratio ;
	float scaleRate;

	public virtual void Start () {

		height = Screen.height;
        width = Screen.width ;
		ratio = height /width;
		
		// Ratio 1.5 gives factor 1; ratio 1.7778 gives about 1.093.
		scaleRate = ((ratio /1.5f * 100) + 100)/ 200;
		
		gameObject.transform.localPosition = gameObject.transform.localPosition * scaleRate;

	}
}
