/*
 * Counts down the level time, adjusted by bonus pickups and red-line penalties read from the
 * character controller, and shows it as minutes, seconds and hundredths each frame.
 */
using UnityEngine;
[System.Serializable]
public class TimeCounter : MonoBehaviour {
	public SpriteText counterMiliSeconds;
	public SpriteText counterSeconds;
	public SpriteText counterMinutes;
	public GameObject character;
	public GameObject perLevelStateObject;
	float levelTimer;
	public float levelTimerOutValue;
	float miliSeconds;
	float seconds;
	float minutes;
	float bonusTime;
	float bonusTimePenalty;
	float timeRate;
	float timeRateMinusOne;
	float bonusTimeRate = 2F;
	float bonusTimePenaltyRate = 2F;
	bool timeOnOff = true;
	float deltaTime = 0;
	 public GP_CharacterController other;
	public virtual void Start () {
		PerLevelState plsScript = (PerLevelState)perLevelStateObject.GetComponent(typeof(PerLevelState));

		levelTimer = plsScript.levelTime;
		other = (GP_CharacterController)character.GetComponent(typeof(GP_CharacterController));
	}
	
	public virtual void Update () {
		deltaTime = Time.deltaTime;
		
		bonusTime = other.bonusObjectCount;
		bonusTimePenalty = other.redLineCount;
		timeOnOff =other.timeOnOffTrigger;
		// While the trigger is off, timeRate is held at its last running value, pausing the
		// countdown.
		if (timeOnOff){
			timeRate  += Time.deltaTime;
			timeRateMinusOne = timeRate;
		}
		else
			timeRate = timeRateMinusOne;
		// With levelTimer 60, 3 bonuses, 1 penalty and 10 s elapsed: 60 + (6 - 2) - 10 = 54.
		levelTimerOutValue = levelTimer + ((bonusTime * bonusTimeRate) - (bonusTimePenalty * bonusTimePenaltyRate) )- timeRate;
		// Values below 0.02 clamp to zero, so the display never shows a negative time.
		if(levelTimerOutValue < 0.02f)
			levelTimerOutValue = 0;
		// For 75.437: hundredths 43, seconds 15, minutes 1.
		miliSeconds = Mathf.Floor((levelTimerOutValue*100)%100);
		seconds = Mathf.Floor(levelTimerOutValue%60);
		minutes = Mathf.Floor(levelTimerOutValue / 60);
		// Single digits get a leading zero, so 5 shows as 05.
		if(miliSeconds < 10.0)
			counterMiliSeconds.Text = "0" + miliSeconds;
		else 
			counterMiliSeconds.Text = "" + miliSeconds;
		if(seconds <10.0)
			counterSeconds.Text = "0" + seconds;
		else
			counterSeconds.Text = "" + seconds;
		counterMinutes.Text = "" + minutes;
	}
}
