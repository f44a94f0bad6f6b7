/*
 * Cycles through a row of vehicles, keeping only the one at Counter active and playing a click on
 * each button. Select saves the chosen index under myCar and loads the next scene, and Back loads
 * the previous scene.
 */
using UnityEngine;

public class VehicleSelectionOld: MonoBehaviour
{
	public Transform[] Vehicles;
	int unlocklevel;
	public GameObject Loading;
	int Counter;


	public GameObject[] Locks;
	public AudioClip click;



	void Start ()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			AdsTest.ShowLeadboltIntertestial();
		}
	}
	void Update ()
	{


	}

	public void BackButton()
	{

		GetComponent<AudioSource>().PlayOneShot(click);

		Application.LoadLevel (Application.loadedLevel - 1);
	}

	void CheckIFLocked()
	{
		// Hides the first unlocklevel lock overlays, so unlocklevel must not exceed Locks.Length.
		for(int i=0; i<unlocklevel; i++)
		{
			Locks[i].SetActive(false);
		}
	}
	public void Leftbutton ()
	{

		GetComponent<AudioSource>().PlayOneShot (click);

		if (Counter < Vehicles.Length) {
			Vehicles [Counter].gameObject.SetActive (false);

			// Wrapping before the decrement makes Left from index 0 land on the last vehicle: with
			// 3 vehicles, Counter becomes 3 and then 2.
			if (Counter == 0) {
				Counter = Vehicles.Length;

			} 
			Counter--;

			Vehicles [Counter].gameObject.SetActive (true);

		} 

	}


	public void Rightbutton ()
	{

		GetComponent<AudioSource>().PlayOneShot (click);

		if (Counter < Vehicles.Length) {
			Vehicles [Counter].gameObject.SetActive (false);
			Counter++;
			if (Counter == Vehicles.Length) {
				Counter = 0;

			} 
			Vehicles [Counter].gameObject.SetActive (true);

		} 
	}
	public void SelectButton()
	{

		GetComponent<AudioSource>().PlayOneShot (click);


		PlayerPrefs.SetInt ("myCar", Counter);
		Vehicles[Counter].gameObject.SetActive(false);
		Loading.SetActive(true);
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
}
