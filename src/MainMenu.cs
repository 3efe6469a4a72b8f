/*
 * Draws the main menu through the GuiEvent hub: Play loads scene index 1, and Credits loads the
 * scene named "Credits".
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	
	void Awake() {
		GuiEvent.GetInstance().OnGuiEvent +=MainMenu_OnGuiEvent;
	}
	
	void MainMenu_OnGuiEvent ()
	{
		if(GUI.Button(new Rect(2,2.2f,5,5).TranslateCenterRes(),"Play")) {
			Application.LoadLevel(1);
		}
		if(GUI.Button(new Rect(2,1.4f,5,5).TranslateCenterRes(),"Credits")) {
			Application.LoadLevel("Credits");
		}
	}
}
