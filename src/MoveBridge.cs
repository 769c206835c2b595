using UnityEngine;

/// <summary>
/// Oscillating bridge. Direction flips at fixed world x bounds, 100 to 124, or 50 to 65 for the
/// second bridge.
/// </summary>
public class MoveBridge : MonoBehaviour {

	public float power;
	private float sign;
	public bool bridge2;

	// Use this for initialization
	void Start () {
		sign = -1;
	}
	
	// Update is called once per frame
	void Update () {
		// The 100-124 bounds are the first bridge's only; bridge2 keeps to its own below.
		if (bridge2 == false) {
			if(gameObject.transform.position.x > 124){
				sign = -1;
			}
			else if(gameObject.transform.position.x < 100){
				sign = 1;
			}
			gameObject.rigidbody2D.AddForce(Vector2.right*Time.deltaTime*power*sign,ForceMode2D.Force);
		}
		if (bridge2 == true) {
			if(gameObject.transform.position.x > 65){
				sign = -1;
			}
			else if(gameObject.transform.position.x < 50){
				sign = 1;
			}
			gameObject.rigidbody2D.AddForce(Vector2.right*Time.deltaTime*power*sign,ForceMode2D.Force);
			
		}
	}
}
