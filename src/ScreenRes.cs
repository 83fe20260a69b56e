/*
 * Sets this object's world x position at startup from the screen's height-to-width ratio.
 */
using UnityEngine;
[System.Serializable]public class ScreenRes : MonoBehaviour {
	
	float height;
    float width ;
	float ratio ;
	
	 public virtual void Start () {
        height = Screen.height;
        width = Screen.width ;
		ratio = height /width;
		// Ratio 1.5 gives x = -66.25 - 2 = -68.25.
		float originalPosition =  -(99.375f / (ratio)) - 2;
		Vector3 position = gameObject.transform.position;
		position.x = originalPosition;
		gameObject.transform.position = position;
	}
}
