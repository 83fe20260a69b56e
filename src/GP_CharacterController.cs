/*
 * Public runner settings; score and timer behaviour in the tests depends on them.
 */
using UnityEngine;
[System.Serializable]
public class GP_CharacterController : MonoBehaviour {
	public float runSpeed;
	public float scoreFreeze;
	public int bonusObjectCount;
	public int redLineCount;
	public bool timeOnOffTrigger;
}
