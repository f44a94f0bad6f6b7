/*
 * Runs the game's scripts as a console program, stepping frames by hand with Application.RunFrames
 * and printing state after each step. It builds the menu and picks a vehicle, then builds the
 * parking scene, sends the zone trigger messages for the trailer and runs frames until the game is
 * over. Each scene builder first loads a level, which empties the object list and pending invokes,
 * while PlayerPrefs and Time.time carry over.
 */
using System;
using UnityEngine;

Application.platform = RuntimePlatform.Android;
var menu = Scenes.Menu ();
Application.RunFrames ();
// Starting from vehicle 0, with the wrap-around both ways that the tests expect, this prints 1, 2,
// 0 and then 2; FindIndex gives -1 if no vehicle is active.
foreach (var click in new Action[] { menu.Rightbutton, menu.Rightbutton, menu.Rightbutton, menu.Leftbutton }) {
	click ();
	Console.WriteLine ("shown: vehicle " + Array.FindIndex (menu.Vehicles, v => v.gameObject.activeSelf));
}
menu.SelectButton ();
Console.WriteLine ($"myCar {PlayerPrefs.GetInt ("myCar")}, level {Application.loadedLevel}");

var (zone, trailer, controls) = Scenes.Parking ();
Application.RunFrames ();
// Each pair is a message and the frames run after it: 50 frames fill the gauge to about 0.5 at the
// tests' 0.01 per frame, one frame after leaving resets it, and a count of 0 runs no frame, so the
// last gauge is read before any filling.
foreach (var (message, frames) in new[] { ("OnTriggerEnter", 50), ("OnTriggerExit", 1), ("OnTriggerEnter", 0) }) {
	zone.gameObject.SendMessage (message, trailer.GetComponent<Collider> ());
	Application.RunFrames (frames);
	Console.WriteLine ($"{message}: gauge {zone.parkingimage.fillAmount}");
}
// Each pass adds 30 frames, half a second of Time.time; the loop ends only once
// GameController.IsGameOver is set, which the tests expect about five seconds after the pour
// starts.
while (!GameController.IsGameOver) {
	Application.RunFrames (30);
	Console.WriteLine ($"t {Time.time:0.0}: gauge {zone.parkingimage.fillAmount}, parked {zone.parked}, mixer {zone.mixtureUnit.transform.localEulerAngles.x}, controls {controls.activeSelf}, pour {zone.concreteFall.activeSelf}");
}
var follow = GameObject.Find ("Main Camera").GetComponent<SmoothFollow> ();
Console.WriteLine ($"camera {follow.distance}/{follow.height}, truck frozen {GameObject.FindWithTag ("Truck").GetComponent<Rigidbody> ().isKinematic}, centre of mass y {trailer.center.y}, game over {GameController.IsGameOver}");

Screen.width = 1280;
Screen.height = 720;
// No frame may run between this and the check below, as RunFrames clears Input.keyDown at the end
// of every frame.
Input.keyDown = KeyCode.Escape;
Console.WriteLine ($"(400, 240) on 1280x720: ({Utils.getX (400)}, {Utils.getY (240)}), back key {new Utils ().isBackKeyPressed ()}");

public static class Scenes
{
	public static VehicleSelectionOld Menu ()
	{
		Application.LoadLevel (0);
		var menu = new GameObject ("menu").AddComponent<VehicleSelectionOld> ();
		menu.gameObject.AddComponent<AudioSource> ();
		menu.click = new AudioClip { name = "click" };
		menu.Loading = new GameObject ("Loading");
		menu.Loading.SetActive (false);
		menu.Vehicles = new Transform[3];
		for (int i = 0; i < 3; i++) {
			menu.Vehicles[i] = new GameObject ("vehicle " + i).transform;
			menu.Vehicles[i].gameObject.SetActive (i == 0);
		}
		return menu;
	}

	public static (TrailerParking zone, TrailerScript trailer, GameObject controls) Parking ()
	{
		Application.LoadLevel (1);
		new GameObject ("Main Camera").AddComponent<SmoothFollow> ().gameObject.AddComponent<GameController> ();
		new GameObject ("truck", "Truck").AddComponent<Rigidbody> ().gameObject.AddComponent<EVP.VehicleStandardInput> ();
		var trailer = new GameObject ("trailer", "Trailer").AddComponent<TrailerScript> ();
		trailer.gameObject.AddComponent<Rigidbody> ().gameObject.AddComponent<Collider> ();
		trailer.wheelColider = new GameObject ("wheel");
		trailer.wheelColider.transform.localRotation = new Quaternion { z = 0.6f, w = 0.8f };
		trailer.wheeldata = new TrailerScript.WheelData[2];
		for (int i = 0; i < 2; i++) {
			trailer.wheeldata[i] = new TrailerScript.WheelData { wheelCollider = new GameObject ("wheel collider").AddComponent<WheelCollider> (), Wheelmesh = new GameObject ("wheel mesh").transform };
		}
		var zone = new GameObject ("parking zone").AddComponent<TrailerParking> ();
		zone.parkingimage = new GameObject ("gauge").AddComponent<UnityEngine.UI.Image> ();
		zone.mixtureUnit = new GameObject ("mixer");
		zone.concreteFall = new GameObject ("concrete");
		zone.concreteFall.SetActive (false);
		return (zone, trailer, new GameObject ("controls"));
	}
}
