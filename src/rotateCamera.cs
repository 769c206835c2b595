using UnityEngine;

public class rotateCamera : MonoBehaviour {

	public bool yes;
	public bool no;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "Bike") {
			// Rotation flags change only before a crash. destroyBike forces camerarotate to 0 when
			// the bike is destroyed. If both yes and no are set, yes wins.
			if (PlayerPrefs.GetInt ("Destroyed") == 0) {
				if (yes) {
					PlayerPrefs.SetInt ("camerarotate", 1);
				} else if (no) {
					PlayerPrefs.SetInt ("camerarotate", 0);
				}




			}
		}

	}

}
