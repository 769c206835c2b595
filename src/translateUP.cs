/*
 * Moves its object upward after a Bike-tagged collider hits it, stopping once localPosition.y
 * reaches limit. With choice set, it waits 3 seconds and then rises at power units per second.
 * Otherwise it rises at 10 immediately.
 */
using UnityEngine;

public class translateUP : MonoBehaviour {


	public float limit;
	bool applyNow;
	public bool choice;
	public float power;
	float timer;

	// Use this for initialization
	void Start () {
		applyNow = false;
		timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (applyNow) {
			if (choice) {
				timer += Time.deltaTime;
				if (timer > 3f) {
					if (gameObject.transform.localPosition.y < limit) {
						gameObject.transform.Translate (Vector3.up * Time.deltaTime * power);
					}
				}
			} else {
				if (gameObject.transform.localPosition.y < limit) {
					gameObject.transform.Translate (Vector3.up * Time.deltaTime * 10f);
				}
			}
		}
	}

	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "Bike") {
			applyNow = true;
		}
	}
}
