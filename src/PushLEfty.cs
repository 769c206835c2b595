/*
 * Once the bike enters this trigger, waits 0.15 seconds and then makes the pusher dynamic and both
 * positioner boxes solid. While the pusher's local height is above limit, it pushes it left with
 * impulses each frame. At or below limit, it sets the pusher kinematic.
 */
using UnityEngine;

public class PushLEfty : MonoBehaviour {

	public float limit;
	private bool applyNow;
	public float power;
	public GameObject pusher;
	public BoxCollider2D positioner,posi2;
	private float timer;

	// Use this for initialization
	void Start () {
		applyNow = false;
		timer = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (applyNow == true) {
			timer += Time.deltaTime;
			if(timer > 0.15f){

				pusher.rigidbody2D.isKinematic = false;
				positioner.isTrigger = false;
				posi2.isTrigger = false;
				if(pusher.transform.localPosition.y > limit){
					pusher.rigidbody2D.AddForce(-Vector3.right*Time.deltaTime*power,ForceMode2D.Impulse);
				}
				else{
					pusher.rigidbody2D.isKinematic = true;
				}
			}
	
		}
	
	}

		void OnTriggerEnter2D(Collider2D col){
				if (col.gameObject.tag == "Bike") {
						applyNow = true;
				}
		}
}
