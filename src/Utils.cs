/*
 * Reports whether any current touch lies inside a rectangle given in GUI coordinates.
 */
using UnityEngine;

public static class Utils {
	public static bool IsTouchingRect(Rect rect) {
        foreach(Touch touch in Input.touches) {
            
            var pos = touch.position;
            // Touch y counts up from the bottom, and GUI y counts down from the top.
            pos.y = Screen.height - pos.y;

            if(rect.Contains(pos)) {
                return true;
            }

        }
        return false;
	}
}
