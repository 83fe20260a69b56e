/*
 * Times how long a death animation plays and, once it passes one second, starts the bring-in
 * transition on three panels a single time.
 */
using UnityEngine;
[System.Serializable]public class TapRestartButton : MonoBehaviour {
	public GameObject character;
	public UIPanel tapRestartPanel;
	public UIPanel panelKarartma;
	public UIPanel mainMenuButtonPanel;
	float floatRate;
	float t ;
	bool hasMoved;
	public virtual void Start () {
		hasMoved = false;
		t = 0;
	}
	
	public virtual void Update () {
		if (character.animation.IsPlaying("timedeath") || (character.animation.IsPlaying("death")))
			t += Time.deltaTime;
		else 
			floatRate =0;
		if (t > 1.0 && !hasMoved) {
			// hasMoved stops the transitions from restarting on later frames.
			hasMoved = true;
			tapRestartPanel.StartTransition("Bring In Forward");
			panelKarartma.StartTransition("Bring In Forward");
			mainMenuButtonPanel.StartTransition("Bring In Forward");
		}
	}
}
