/*
 * Once the bike enters this trigger, rotates movingOBJ about z at rotationRate degrees per second
 * each frame. It stops when the z component of its rotation quaternion exceeds limit. With ifme
 * set, entering the trigger first moves movingOBJ to a fixed world position.
 */
using UnityEngine;

public class MoveUP : MonoBehaviour {

	public GameObject movingOBJ;
	public float limit;
	public float rotationRate;
	private bool now;
	public bool ifme;
	// Use this for initialization
	void Start () {
		now = false;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (movingOBJ.transform.rotation.z);
		Debug.Log (movingOBJ.transform.position);
		if (now == true) {
			if(movingOBJ.transform.rotation.z < limit){
				movingOBJ.transform.Rotate(Vector3.forward*Time.deltaTime*rotationRate);
			}
			if(movingOBJ.transform.rotation.z > limit){

				now = false;
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "Bike") {
			now = true;
			if(ifme == true){
				Vector2 pos = movingOBJ.transform.position;
				pos.x = 950.6f;
				pos.y =  1137.4f;
				movingOBJ.transform.position = pos;
			}
		}
	}
}
