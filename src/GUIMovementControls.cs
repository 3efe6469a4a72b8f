/*
 * Draws four touch buttons for right, left, jump and brake, and exposes which of them are held.
 * The constructor loads a GUISkin resource and registers each drawer on the GuiEvent hub, so the
 * flags refresh on every OnGUI pass. Each drawer sizes its button with TranslateCenterRes and
 * draws it with a skin style. It then sets its flag from Utils.IsTouchingRect over a hit area
 * stretched downward, so only live touches count, not mouse clicks.
 */
using UnityEngine;

public class GUIMovementControls {
	
	private bool isPressingLeft;
	private bool isPressingRight;
	private bool isPressingUp;
	private bool isPressingDown;
	
	private GUISkin myskin;
	
	
	public GUIMovementControls() {
		myskin = Resources.Load("movment", typeof(GUISkin)) as GUISkin;
		GuiEvent.GetInstance().OnGuiEvent += GUI_RightArrow;
		GuiEvent.GetInstance().OnGuiEvent += GUI_LeftArrow;
		GuiEvent.GetInstance().OnGuiEvent += GUI_UpArrow;
		GuiEvent.GetInstance().OnGuiEvent += GUI_DownArrow;
	}
	
	public bool IsPressingLeft {
		get {
			return isPressingLeft;
		}
	}
	
	public bool IsPressingRight {
		get {
			return isPressingRight;
		}	
	}
	
	public bool IsPressingUp {
		get {
			return isPressingUp;
		}
	}
	public bool IsPressingDown {
		get {
			return isPressingDown;
		}
	}
	
	/// <summary>
	/// Right wins when both sides are held; the result is always 1, -1 or 0.
	/// </summary>
	public float Horizontal {
		get { 
			if(isPressingRight) {
				return 1;
			}else if(isPressingLeft) {
				return -1;
			}
			return 0;
		}
	}
	
	private void GUI_RightArrow() {
		GUI.skin = myskin;
		// On 800x600 this gives roughly a 97.6x96.2 button centered at (740.7, 545.5), near the
		// bottom-right corner.
		Rect rectReal = new Rect(1.08f,1.1f,8.2f,6.24f).TranslateCenterRes();
		
		Rect rect = rectReal;
		// The height becomes Screen.height, so the hit area runs from the button's top edge down
		// past the bottom of the screen.
		rect.height = Screen.height;
		
		// The return value is ignored: the button is only drawn, and the flag comes from the touch
		// test.
		GUI.RepeatButton(rectReal,string.Empty,"right");
		
		if(Utils.IsTouchingRect(rect)) {
			isPressingRight = true;	
		}else {
			isPressingRight = false;
		}
	}
	private void GUI_LeftArrow() {
		GUI.skin = myskin;
		Rect rectReal = new Rect(1.3f,1.1f,8.2f,6.24f).TranslateCenterRes();

		Rect rect = rectReal;
		rect.height = Screen.height;

		GUI.RepeatButton(rectReal,string.Empty,"left");
		
		
		if(Utils.IsTouchingRect(rect)) {
			isPressingLeft = true;	
		}else {
			isPressingLeft = false;
		}
	}
	
	private void GUI_DownArrow() {
		GUI.skin = myskin;
		// Like the up button, this one sits near the left of the screen.
		Rect rectReal = new Rect(13.7f,1.1f,8.2f,6.24f).TranslateCenterRes();
		Rect rect = rectReal;
		rect.height = Screen.height;
		
		GUI.RepeatButton(rectReal,string.Empty,"Brake");
		
		if(Utils.IsTouchingRect(rect)) {
			isPressingDown = true;	
		}else {
			isPressingDown = false;
		}
	}
	private void GUI_UpArrow() {
		GUI.skin = myskin;
		Rect rectReal = new Rect(4.5f,1.1f,8.2f,6.24f).TranslateCenterRes();

		Rect rect = rectReal;
		rect.height = Screen.height;

		GUI.RepeatButton(rectReal,string.Empty,"Up");
		
		if(Utils.IsTouchingRect(rect)) {
			isPressingUp = true;	
		}else {
			isPressingUp = false;
		}
	}
}
