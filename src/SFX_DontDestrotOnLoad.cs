/*
 * Marks this object to persist when a new scene loads.
 */
using UnityEngine;
[System.Serializable]public class SFX_DontDestrotOnLoad : MonoBehaviour {

	
    public virtual void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
