using UnityEngine;

/// <summary>
/// Spinning cutter. Touching it marks the bike destroyed through PlayerPrefs.
/// </summary>
public class RotateCutter : MonoBehaviour {

	public GameObject cutter;
	public float rotationRate;

	// Use this for initialization
	void Start () {
		// The shared "Destroyed" flag is reset at level start, so any cutter's Start clears it.
		PlayerPrefs.SetInt("Destroyed",0);
	
	}
	
	// Update is called once per frame
	void Update () {
		cutter.transform.Rotate(-Vector3.forward*Time.deltaTime*rotationRate);
	}

	void FixedUpdate(){

	}
	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "Bike") {
			PlayerPrefs.SetInt("Destroyed",1);
		}
	}
}
