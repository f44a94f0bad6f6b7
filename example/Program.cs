using System;
using UnityEngine;
using UnityEngine.UI;

Application.platform = RuntimePlatform.Android;
var menu = Scenes.Menu ();
Application.RunFrame ();
foreach (var click in new Action[] { menu.Rightbutton, menu.Rightbutton, menu.Rightbutton, menu.Leftbutton }) {
	click ();
	Console.WriteLine ("shown: " + Array.Find (menu.Vehicles, v => v.gameObject.activeSelf).gameObject.name);
}
menu.SelectButton ();
Console.WriteLine ($"myCar {PlayerPrefs.GetInt ("myCar")}, loading shown {menu.Loading.activeSelf}, level {Application.loadedLevel}");

var (zone, controls) = Scenes.Parking ();
var trailer = GameObject.Find ("trailer");
Application.RunFrame ();
zone.gameObject.SendMessage ("OnTriggerEnter", trailer.GetComponent<Collider> ());
for (int i = 0; i < 50; i++) {
	Application.RunFrame ();
}
Console.WriteLine ($"gauge {zone.parkingimage.fillAmount}, trailer leaves the zone");
zone.gameObject.SendMessage ("OnTriggerExit", trailer.GetComponent<Collider> ());
Application.RunFrame ();
zone.gameObject.SendMessage ("OnTriggerEnter", trailer.GetComponent<Collider> ());
for (int frame = 1; !GameController.IsGameOver; frame++) {
	Application.RunFrame ();
	if (frame % 30 == 0) {
		Console.WriteLine ($"t {Time.time:0.0}: gauge {zone.parkingimage.fillAmount}, parked {zone.parked}, mixer {zone.mixtureUnit.transform.localEulerAngles.x}, controls {controls.activeSelf}, pour {zone.concreteFall.activeSelf}");
	}
}
var follow = GameObject.Find ("Main Camera").GetComponent<SmoothFollow> ();
Console.WriteLine ($"camera distance {follow.distance}, height {follow.height}; truck frozen {GameObject.FindWithTag ("Truck").GetComponent<Rigidbody> ().isKinematic}; trailer centre of mass {trailer.GetComponent<Rigidbody> ().centerOfMass}; game over {GameController.IsGameOver}");

Screen.width = 1280;
Screen.height = 720;
Input.keyDown = KeyCode.Escape;
Console.WriteLine ($"(400, 240) on 1280x720: ({Utils.getX (400)}, {Utils.getY (240)}); back key pressed {new Utils ().isBackKeyPressed ()}");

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

	public static (TrailerParking zone, GameObject controls) Parking ()
	{
		Application.LoadLevel (1);
		var camera = new GameObject ("Main Camera");
		camera.AddComponent<SmoothFollow> ();
		camera.AddComponent<GameController> ();
		var controls = new GameObject ("controls");
		var truck = new GameObject ("truck", "Truck");
		truck.AddComponent<Rigidbody> ();
		truck.AddComponent<EVP.VehicleStandardInput> ();
		var trailer = new GameObject ("trailer", "Trailer");
		trailer.AddComponent<Rigidbody> ();
		trailer.AddComponent<Collider> ();
		var wheels = trailer.AddComponent<TrailerScript> ();
		wheels.wheelColider = new GameObject ("wheel");
		wheels.wheelColider.transform.localRotation = new Quaternion { z = 0.6f, w = 0.8f };
		wheels.wheeldata = new TrailerScript.WheelData[2];
		for (int i = 0; i < 2; i++) {
			wheels.wheeldata[i] = new TrailerScript.WheelData { wheelCollider = new GameObject ("wheel collider").AddComponent<WheelCollider> (), Wheelmesh = new GameObject ("wheel mesh").transform };
		}
		var zone = new GameObject ("parking zone").AddComponent<TrailerParking> ();
		zone.parkingimage = new GameObject ("gauge").AddComponent<Image> ();
		zone.mixtureUnit = new GameObject ("mixer");
		zone.concreteFall = new GameObject ("concrete");
		zone.concreteFall.SetActive (false);
		return (zone, controls);
	}
}
