/*
 * Scales positions from an 800 by 480 layout to the current screen size, so getX(400) returns half
 * of Screen.width; percX and percY give the same results as getX and getY.
 */
using UnityEngine;

public class Utils {


	public static float getX(float valX) {

		float val = valX/800*100;
		return (val / 100) * Screen.width;
	}

	public static float getY(float valY) {

		float val = valY/480*100;
		return (val / 100) * Screen.height;
	}

	public static float percX(float valX) 
	{
		float val = valX/800*100;
		return (val / 100) * Screen.width;
	}

	public static float percY(float valY) 
	{
		float val = valY/480*100;
		return (val / 100) * Screen.height;
	}
	public bool isBackKeyPressed() 
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}

}
