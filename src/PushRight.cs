/*
 * After the bike first touches this body, waits two seconds and then pushes it along x, rightward
 * by default or leftward with left set, until it passes limit. At that point it freezes the body
 * as kinematic and disables itself, which ends Update. With left set, slope also rises at 10 units
 * per second from first contact while its y is below 8048.
 */
using UnityEngine;

public class PushRight : MonoBehaviour {

	public float limit;
	bool timerBool;
	public float power;
	float timer;
	public bool left;
	public GameObject slope;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (timerBool == true) {
			timer += Time.deltaTime;
			if(left == true){
				if(slope.transform.position.y < 8048){
					slope.transform.Translate(Vector2.up*10*Time.deltaTime);
				}
			}
			if(timer > 2){
				if (left == false) {
					gameObject.rigidbody2D.AddForce (Vector2.right * power * Time.deltaTime);
				} else {
					gameObject.rigidbody2D.AddForce (-Vector2.right * power * Time.deltaTime);}
				if (left == false) {
										if (gameObject.transform.position.x > limit) {
												timerBool = false;
												gameObject.GetComponent<PushRight> ().enabled = false;
												gameObject.rigidbody2D.isKinematic = true;
										}
								}
								if (left == true) {
									if (gameObject.transform.position.x < limit) {
										timerBool = false;
										gameObject.GetComponent<PushRight> ().enabled = false;
										gameObject.rigidbody2D.isKinematic = true;
									}
								}
							}
					
		}
	}

	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "Bike") {
			timerBool = true;
		}
	}
}
