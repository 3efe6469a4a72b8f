/*
 * Draws an in-level menu through the GuiEvent hub. It offers restart of the current scene, a
 * toggle that shows one button per level, a return to scene 0, and a label with the current scene
 * index.
 */
using UnityEngine;

public class OnGuiLevels : MonoBehaviour {
	
	private const int FIRST_LEVEL = 1;
	
	private bool showLevels;
	
	void Awake() {
		GuiEvent.GetInstance().OnGuiEvent += OnGuiLevels_OnGuiEvent;
	}

	void OnGuiLevels_OnGuiEvent ()
	{
		if(GUILayout.Button("Restart Level", GUILayout.Height(Screen.height/7), GUILayout.Width(Screen.width / 4))) {
			Application.LoadLevel(Application.loadedLevel);
		}
		if(GUILayout.Button("Select Level", GUILayout.Width(Screen.width / 4), GUILayout.Height(Screen.height/8))) {
			showLevels = !showLevels;
		}
		if(showLevels) {
			// Lists scene indices 1 through levelCount - 3; with 8 scenes in the build it shows
			// Level 1 to Level 5.
			for(var i = FIRST_LEVEL;i < Application.levelCount-2;i++) {
				if(GUILayout.Button("Level " + i, GUILayout.Height( Screen.height/12))) {
					Application.LoadLevel(i);
				}
			}
		}
		
		if(GUILayout.Button("Back to Main")){
			Application.LoadLevel(0);
		}
		GUI.Label(new Rect(0,Screen.height-20,100,20), "Level: " + Application.loadedLevel);
	}
	
	
}
