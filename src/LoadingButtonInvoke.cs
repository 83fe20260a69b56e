/*
 * Waits one second after start, then loads the MainMenu scene.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]public class LoadingButtonInvoke : MonoBehaviour {

	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds(1);
		Application.LoadLevel("MainMenu");
	}
}
