/*
 * A singleton created on first use that forwards each Unity OnGUI call to every OnGuiEvent
 * subscriber.
 */
using UnityEngine;
using System;

public class GuiEvent : MonoBehaviour {

	private static GuiEvent instance;
	public static GuiEvent GetInstance() {
		// Unity's null check also recreates the hub if its GameObject has been destroyed.
		if(!instance) {
			instance = new GameObject("_GuiEvent_Instance", typeof(GuiEvent)).GetComponent<GuiEvent>();
		}
		return instance;
	}
	
	public event Action OnGuiEvent;
	
	void OnGUI() {
		if(OnGuiEvent != null) {
			OnGuiEvent();
		}
	}
}
