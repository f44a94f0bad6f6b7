// Stand-ins for outside code: Unity's UI Image, Standard Assets' SmoothFollow, the vehicle physics asset's input, the game's ad wrapper.
using System;
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public float distance, height;
}

public class AdsTest
{
	public static void ShowLeadboltIntertestial () => Console.WriteLine ("interstitial ad asked for");
}

namespace EVP
{
	public class VehicleStandardInput : MonoBehaviour
	{
		public float steer, throttle;

		public void Reset () => steer = throttle = 0;
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public float fillAmount;
	}
}
