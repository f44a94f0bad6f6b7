/*
 * Each frame gives every listed wheel collider a motor torque of 1, copies one shared object's
 * local rotation onto every wheel mesh, and sets the trailer body's centre of mass one unit down
 * its local y axis, copying it into center.
 */
using UnityEngine;
using System;

public class TrailerScript : MonoBehaviour
{
	[Serializable]
	public class WheelData
	{
		public WheelCollider wheelCollider;
		public Transform Wheelmesh;
	}

	public WheelData[] wheeldata;
	public GameObject wheelColider;
	WheelCollider wheel;
	GameObject trailer;
	public Vector3 center;
	// Use this for initialization
	void Start ()
	{
		trailer = GameObject.Find ("trailer");
		                
	}
	// Update is called once per frame
	void Update ()
	{
		Disable_brakes ();
		trailer.GetComponent<Rigidbody>().centerOfMass=new Vector3(0,-1,0);
		center = trailer.GetComponent<Rigidbody>().centerOfMass;
	}

	public void Disable_brakes()
	{
		foreach (WheelData rotationData in wheeldata) {

			rotationData.wheelCollider.motorTorque = 1f;
			rotationData.Wheelmesh.localRotation = wheelColider.transform.localRotation;
		}

	}
}
