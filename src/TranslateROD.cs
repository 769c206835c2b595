using UnityEngine;
using UnityEngine.UI;

public class TranslateROD : MonoBehaviour {

	public GameObject rod;
	bool transNow;
	public float speed;
	public float limit;
	// Use this for initialization
	void Start () {
		transNow = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(transNow == true){
			// Movement stops once x reaches limit, though one frame's step can carry the rod
			// slightly past it.
			if(rod.transform.position.x < limit){
				rod.transform.Translate(Vector2.right * Time.deltaTime * speed);
			}
		}
	}//UPDATE


/// <summary>
/// Only an object tagged "Bike" starts the slide, and nothing ever sets transNow back to false.
/// </summary>
void OnTriggerEnter2D(Collider2D col){
		
		if(col.gameObject.tag == "Bike"){
		transNow = true;
			}

		}
}//CLASS
