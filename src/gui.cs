using UnityEngine;

public class gui : MonoBehaviour {
	public GameObject restart;
	public GameObject next;
	bool onetime;
	// Use this for initialization
	void Start () {
		onetime = true;
		// Cleared on load so a completion from an earlier run is not seen here.
		PlayerPrefs.SetInt ("MissionCom",0);


	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("MissionCom") == 1) {
			if (onetime) {

		}
			onetime = false;
		}

	}
}
