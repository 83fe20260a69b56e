using UnityEngine;
// The runner's state that the score and the timer read; its movement is not part of these scripts.
[System.Serializable]
public class GP_CharacterController : MonoBehaviour {
	public float runSpeed;
	public float scoreFreeze;
	public int bonusObjectCount;
	public int redLineCount;
	public bool timeOnOffTrigger;
}
