/*
 * Sets the linked bikePower's gravityScaler to wantedGravity when a "Bike"-tagged collider enters.
 */
using UnityEngine;

public class ChangeGravityScaler : MonoBehaviour {
	public bikePower bikeOBJ;
	public float wantedGravity;
	void Start () {
	
	}
	
	
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Bike")
		{
			bikeOBJ.gravityScaler = wantedGravity;
		}
	}
}
