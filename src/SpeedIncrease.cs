/*
 * When the bike enters this trigger, rewrites speedLimit and bikeTorque on the referenced
 * bikePower. Each set flag applies its values in order, so increaseTorque, checked last, overrides
 * the fixed torque of another set flag with wantedTorque.
 */
using UnityEngine;

public class SpeedIncrease : MonoBehaviour {
public bikePower bikeOBJ;
	public bool speedIncrease1,speedIncrease2;
	public float wantedSpeed;
	public bool increaseTorque;
	public float wantedTorque;
	public bool wantedNewBike;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D(Collider2D Col){
		if (speedIncrease1 == true && Col.gameObject.tag == "Bike") {
						bikeOBJ.speedLimit = wantedSpeed;
			bikeOBJ.bikeTorque = 100000;
				}
		if (speedIncrease2 == true && Col.gameObject.tag == "Bike") {
			bikeOBJ.speedLimit = wantedSpeed;
			bikeOBJ.bikeTorque = 70000;
		}
		if (increaseTorque == true && Col.gameObject.tag == "Bike") {
			bikeOBJ.bikeTorque = wantedTorque;
		}
	}
}
