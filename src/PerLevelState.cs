/*
 * Holds the level's starting time, from which the timer counts down.
 */
using UnityEngine;
[System.Serializable]
public class PerLevelState : MonoBehaviour {
	public float levelTime;
}
