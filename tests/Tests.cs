/*
 * Checks the parking, trailer, utility and menu scripts by stepping frames and asserting state,
 * where 60 frames make one second of Time.time. The constructor builds a fresh parking scene for
 * each test and runs one frame, so every Start has run before a test begins.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	TrailerParking zone;
	TrailerScript trailer;
	GameObject controls;

	public Tests ()
	{
		// Statics outlast a test, so a game over left by one test would otherwise stop the gauge
		// in the next.
		GameController.IsGameOver = GameController.IsGamePaused = false;
		(zone, trailer, controls) = Scenes.Parking ();
		Application.RunFrames ();
	}

	void Send (string message, Component other) => zone.gameObject.SendMessage (message, other.GetComponent<Collider> ());

	[Fact]
	public void UtilsMapsLayoutToScreenAndReadsBackKey ()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		Assert.Equal ((960f, 540f, 960f, 540f), (Utils.getX (400), Utils.getY (240), Utils.percX (400), Utils.percY (240)));
		Input.keyDown = KeyCode.Escape;
		Assert.True (new Utils ().isBackKeyPressed ());
		Application.RunFrames ();
		Assert.False (new Utils ().isBackKeyPressed ());
	}

	[Fact]
	public void ParksAndCompletesTheMission ()
	{
		Send ("OnTriggerEnter", trailer);
		// 99 frames give 0.99, so the gauge gains 0.01 a frame and the 100th frame completes
		// parking.
		Application.RunFrames (99);
		Assert.False (zone.parked);
		Assert.Equal (0.99, zone.parkingimage.fillAmount, 0.001);
		Application.RunFrames ();
		Assert.True (zone.parked);
		Assert.False (zone.parkingimage.gameObject.activeSelf);
		// 61 frames tilt the mixer to -12.2, 0.2 a frame; the next frame swaps the controls for
		// the pour.
		Application.RunFrames (61);
		Assert.Equal (-12.2, zone.mixtureUnit.transform.localEulerAngles.x, 0.001);
		Assert.True (controls.activeSelf);
		Application.RunFrames ();
		Assert.False (controls.activeSelf);
		Assert.True (zone.concreteFall.activeSelf);
		var follow = GameObject.Find ("Main Camera").GetComponent<SmoothFollow> ();
		Assert.Equal ((25f, 7f), (follow.distance, follow.height));
		Assert.True (GameObject.FindWithTag ("Truck").GetComponent<Rigidbody> ().isKinematic);
		// Game over must fall between 290 and 310 frames into the pour and stop it.
		Application.RunFrames (290);
		Assert.False (GameController.IsGameOver);
		Application.RunFrames (20);
		Assert.False (zone.concreteFall.activeSelf);
		Assert.True (GameController.IsGameOver);
	}

	[Fact]
	public void GaugeResetsOnLeavingAndFillsOnlyForTheTrailerWhileInPlay ()
	{
		Send ("OnTriggerEnter", trailer);
		Application.RunFrames (50);
		Send ("OnTriggerExit", trailer);
		Application.RunFrames ();
		Assert.Equal (0, zone.parkingimage.fillAmount);
		// Entry by an untagged car, while paused, or after game over must all leave the gauge at
		// 0.
		Send ("OnTriggerEnter", new GameObject ("car").AddComponent<Collider> ());
		Application.RunFrames ();
		Send ("OnTriggerEnter", trailer);
		GameController.IsGamePaused = true;
		Application.RunFrames ();
		GameController.IsGamePaused = false;
		GameController.IsGameOver = true;
		Application.RunFrames ();
		Assert.Equal (0, zone.parkingimage.fillAmount);
	}

	[Fact]
	public void TrailerTurnsItsWheelsAndLowersItsBalance ()
	{
		foreach (var wheel in trailer.wheeldata) {
			Assert.Equal (1, wheel.wheelCollider.motorTorque);
			Assert.Equal (trailer.wheelColider.transform.localRotation, wheel.Wheelmesh.localRotation);
		}
		Assert.Equal (new Vector3 (0, -1, 0), trailer.center);
	}

	[Fact]
	public void MenuBrowsesWithWrapSelectsAndGoesBack ()
	{
		// Loading level 0 drops the parking scene; Leftbutton from 0 wraps to 2, and two
		// Rightbuttons go through 0 to 1.
		var menu = Scenes.Menu ();
		menu.Leftbutton ();
		Assert.True (menu.Vehicles[2].gameObject.activeSelf);
		menu.Rightbutton ();
		menu.Rightbutton ();
		Assert.Equal (new[] { false, true, false }, System.Array.ConvertAll (menu.Vehicles, v => v.gameObject.activeSelf));
		menu.SelectButton ();
		Assert.Equal (1, PlayerPrefs.GetInt ("myCar"));
		Assert.True (menu.Loading.activeSelf);
		Assert.Equal (1, Application.loadedLevel);
		menu.BackButton ();
		Assert.Equal (0, Application.loadedLevel);
	}
}
