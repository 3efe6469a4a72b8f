/*
 * Draws a "Main" button on every GUI pass through the shared GuiEvent hub, and pressing it loads
 * scene index 0.
 */
using UnityEngine;

public class BackToMain : MonoBehaviour {
	
	void Awake() {
		GuiEvent.GetInstance().OnGuiEvent += BackToMain_OnGuiEvent;
	}

	void BackToMain_OnGuiEvent ()
	{
		if(GUILayout.Button("Main", GUILayout.Width(Screen.width / 9), GUILayout.Height(Screen.height / 9))){
			Application.LoadLevel(0);
		}
	}
}
