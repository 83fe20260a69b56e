// Stand-in for the EZ GUI controls: each keeps what it is told and draws nothing.
using UnityEngine;

public class SpriteText : MonoBehaviour {
	public string Text;
	public Color color;
	public void SetColor (Color color) { this.color = color; }
}

public class UIPanel : MonoBehaviour {
	public string transition;
	public void StartTransition (string name) { transition = name; }
}
