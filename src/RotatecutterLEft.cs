/*
 * Spins cutter counterclockwise each frame while the shared Destroyed flag is 0. Start clears the
 * flag for the run, and a bike hit sets it to 1, which stops the spin.
 */
using UnityEngine;

public class RotatecutterLEft : MonoBehaviour {

	public GameObject cutter;
	public float rotationRate;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("Destroyed",0);
		
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("Destroyed") == 0) {
			cutter.transform.Rotate (Vector3.forward * Time.deltaTime * rotationRate);
				
		}
	}
		
	void FixedUpdate(){
		
	}
	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "Bike") {
			PlayerPrefs.SetInt("Destroyed",1);
		}
	}
}
