/*
 * Moves a lift platform after the bike first touches this collider. With push set, after two
 * seconds it pushes the lift's body upward with impulses until its local height passes limit, then
 * freezes it as kinematic. With push clear, after two seconds it hands the body back to physics
 * and turns the positioner's box into a trigger. Both modes add to the same timer.
 */
using UnityEngine;

public class Lift : MonoBehaviour {

	public GameObject lift;
	public bool push;
	private bool applyNow;
	private BoxCollider2D box;
	public GameObject positioner;
	public AudioSource liftSound;
	private float timer;
	public float limit;
	public float pushForce;
	private bool dropNow;
	// Use this for initialization
	void Start () {
		applyNow = false;
		dropNow = false;
		// positioner must carry a BoxCollider2D; both the contact branch and the drop branch write
		// isTrigger on it.
		box = positioner.GetComponent<BoxCollider2D> ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate(){
		if (applyNow) {
			timer += Time.deltaTime;
			if(timer > 2f){
				if(lift.transform.localPosition.y <= limit){
					lift.rigidbody2D.AddForce (Vector2.up * pushForce * Time.deltaTime, ForceMode2D.Impulse);
				}
			}
			if(lift.transform.localPosition.y > limit){
				lift.rigidbody2D.isKinematic = true;
			}
		}
		if (dropNow) {
			timer += Time.deltaTime;
			if(timer > 2f){
				lift.rigidbody2D.isKinematic = false;
				box.isTrigger = true;
			}
		}
	}
	
	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag == "Bike" && push == false){
			dropNow = true;
		}
		if (col.gameObject.tag == "Bike" && push == true) {
			applyNow = true;
			box.isTrigger = false;
		}
	}

}
