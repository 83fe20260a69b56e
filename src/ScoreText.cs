/*
 * Adds to a time-based score each frame from the character controller's state, shows it rounded,
 * and saves it when the character enters this trigger.
 */
using UnityEngine;
[System.Serializable]
public class ScoreText : MonoBehaviour {

	public SpriteText scoreText;
	public GameObject character;
	public float score;
	Vector3 oldPos;
	float timeSpeedMult = 5;
	int timeTrigger;
	public GameObject triggerFinish;
	GP_CharacterController other;
	public virtual void Start () {
		other = (GP_CharacterController)character.GetComponent(typeof(GP_CharacterController));
	}
	
	public virtual void Update () {
		var scoreFreeze = other.scoreFreeze;
		var rateNow = other.runSpeed / other.runSpeed * scoreFreeze;
		var time = Time.deltaTime / timeSpeedMult;
		// Example: at 60 fps, deltaTime of about 0.0167 gives about 3.3 points per frame.
		var scoreTime = time * 1000;
		// Before two seconds have passed, timeTrigger stays 0, so no points are added.
		if(Time.timeSinceLevelLoad > 2)
			timeTrigger = 1;
		// A stopped character earns nothing this frame.
		if(other.runSpeed == 0)
			rateNow = 0;
		score += scoreTime * rateNow* timeTrigger;
		scoreText.Text = "" + Mathf.Round(score);
		
		// A scoreFreeze of 0 also zeroes rateNow, so red shows the score is not growing.
		if(scoreFreeze == 0)
			scoreText.SetColor(Color.red);
		else
			scoreText.SetColor(Color.cyan);
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		if (other.tag == "Character")
		{
			PlayerPrefs.SetInt("Level1_restTimeScore", (int)Mathf.Round(score));
		}
	}
}
