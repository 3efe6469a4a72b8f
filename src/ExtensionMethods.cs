/*
 * Turns a Rect of screen divisors into pixel rectangles: x = 2 means Screen.width / 2, and width =
 * 5 means one fifth of the screen width. The Translate variants take (x, y) as an anchor and place
 * the rectangle so its top-right, bottom-right, center, top-left or bottom-left corner sits there.
 */
using UnityEngine;
public static class ExtensionMethods {
		
	/// <summary>
	/// Only Fit maps a zero x or y to 0 instead of dividing by it.
	/// </summary>
	public static Rect Fit(this Rect proportions) {
		return new Rect(proportions.x == 0 ? 0 : Screen.width / proportions.x, proportions.y == 0 ? 0 : Screen.height / proportions.y, Screen.width / proportions.width, Screen.height / proportions.height);
	}
	public static Rect TranslateTopRightRes(this Rect proportion) {
		return new Rect(Screen.width / proportion.x - Screen.width / proportion.width, Screen.height/proportion.y, Screen.width/proportion.width, Screen.height/proportion.height);
	}
	public static Rect TranslateBottonRightRes(this Rect proportion) {
		return new Rect(Screen.width / proportion.x - Screen.width / proportion.width, Screen.height/proportion.y - Screen.height / proportion.height, Screen.width/proportion.width, Screen.height/proportion.height);
	}
	/// <summary>
	/// On 800x600, Rect(2, 2.2, 5, 5) gives size 160x120 centered at (400, 272.7), so it returns
	/// (320, 212.7, 160, 120).
	/// </summary>
	public static Rect TranslateCenterRes(this Rect proportion) {
		return new Rect(Screen.width / proportion.x - Screen.width / proportion.width /2, Screen.height/proportion.y- Screen.height / proportion.height /2, Screen.width/proportion.width, Screen.height/proportion.height);
	}
	public static Rect TranslateTopLeftRes(this Rect proportion) {
		return new Rect(Screen.width / proportion.x, Screen.height/proportion.y, Screen.width/proportion.width, Screen.height/proportion.height);
	}
	public static Rect TranslateBottonLeftRes(this Rect proportion) {
		return new Rect(Screen.width / proportion.x, Screen.height/proportion.y- Screen.height / proportion.height, Screen.width/proportion.width, Screen.height/proportion.height);
	}
}
