/*
 * When the bike hits this body, it either marks a crash by setting Destroyed to 1 or, with isK
 * set, waits until timer passes two seconds. The timer starts from its inspector value. The wait
 * ends by releasing the body to physics.
 */
using UnityEngine;

public class ONCOLLEnter : MonoBehaviour {

	public bool isK;
	public float timer;
	bool timerBool;
	
	// Use this for initialization
	void Start () {
		timerBool = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (timerBool == true) {
						timer += Time.deltaTime;
						if (timer > 2) {
								gameObject.rigidbody2D.isKinematic = false;
								timerBool = false;
						}
				}
	}

	void OnCollisionEnter2D(Collision2D col){
				if (col.gameObject.tag == "Bike") {
			if(isK == false){
				PlayerPrefs.SetInt("Destroyed",1);
			}
			else{
				timerBool = true;
			}
				}
			}
}
