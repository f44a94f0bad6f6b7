// Stand-ins for outside assets: Standard Assets' SmoothFollow, the vehicle physics asset's driver input, the game's Leadbolt ad wrapper (shows no ad).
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
		public float steer, throttle, brake;

		public void Reset () => steer = throttle = brake = 0;
	}
}
