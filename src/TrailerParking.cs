/*
 * Fills a progress image while a collider tagged Trailer stays inside this trigger, and once it is
 * full treats the trailer as parked. The mixer unit then tilts, after which the controls are
 * hidden, the concrete effect shown, the camera pulled back and the truck frozen. Five seconds
 * later the camera is sent GameOverMessage with 1. The trigger callbacks set inZone and Update
 * reads it, while the truck is looked up by tag one second after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrailerParking : MonoBehaviour
{
	public bool IsGameOver = false;
	public Image parkingimage;
	RaycastHit hit;
	bool inZone;
	public bool parked;
	public bool Gameover;
	float rotationValue;

	public GameObject mixtureUnit;
	public GameObject concreteFall;

	bool missionComplete;
	GameObject mainCam;
	GameObject vehicle;
	bool done;
	bool controlsHidden;
	GameObject controls;

	void Start ()
	{
		mainCam = GameObject.Find ("Main Camera");
		controls = GameObject.Find ("controls");
		inZone = false;
		missionComplete = false;
		done = false;
		controlsHidden = false;
		Invoke ("getVehicle",1f);
	}

	void Update ()
	{
		// rotationValue starts at 0 and drops 0.2 per frame, so the mixer tilts for about 61 frames
		// until it passes -12. After that, the else branch runs every frame.
		if (rotationValue >= -12 && parked) {
			rotationValue -= 0.2f;
			mixtureUnit.transform.localEulerAngles = new Vector3 (rotationValue, 0, 0);

		} else {
			// This branch runs every frame after the tilt, so missionCompleted is scheduled again
			// each frame. The missionComplete flag makes only the first call that passes its
			// checks send the message.
			if (parked) {

				if (!controlsHidden) {
					controls.SetActive (false);
					controlsHidden=true;
					concreteFall.SetActive (true);
				}
				mainCam.GetComponent<SmoothFollow> ().distance = 25;
				mainCam.GetComponent<SmoothFollow> ().height = 7;
				vehicle.GetComponent<EVP.VehicleStandardInput> ().Reset ();
				vehicle.GetComponent<Rigidbody>().isKinematic = true;
				Invoke ("missionCompleted", 5f);
			}

		}
		if (!GameController.IsGameOver && !GameController.IsGamePaused && !parked) {
			if (inZone) {
				
				// Adding 0.01 per frame fills the image in about 100 frames in the zone, and
				// leaving the zone resets it to zero.
				parkingimage.fillAmount = Mathf.Clamp (parkingimage.fillAmount, 0, 1);
				parkingimage.fillAmount += 0.01f;
				parkingimage.gameObject.SetActive (true);
				if (Mathf.Approximately (parkingimage.fillAmount, 1))
				{
					
					parked = true;
					parkingimage.gameObject.SetActive (false);
				}
			} else {
				parkingimage.fillAmount = 0;
			}

		}




	}





	void missionCompleted ()
	{
		
		if (!missionComplete && !GameController.IsGameOver && !GameController.IsGamePaused) {
			if (!done)
			{
				concreteFall.SetActive (false);
				done=true;
			}
			missionComplete = true;
			GameObject.Find ("Main Camera").SendMessage ("GameOverMessage", 1);
		}
	}

	void OnTriggerEnter (Collider entered)
	{
		if (entered.tag == "Trailer") {
			inZone = true;
		}
	}

	void OnTriggerExit (Collider exited)
	{
		if (exited.tag == "Trailer") {
			inZone = false;
		}
	}

	void getVehicle()
	{
		vehicle = GameObject.FindWithTag ("Truck");
	}
}
