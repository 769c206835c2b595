using UnityEngine;
using UnityEngine.UI;

public class CameraShift : MonoBehaviour
{

	public bool IN;
	public bool OUT;

	// Use this for initialization
	void Start ()
	{
		// Each zone's Start resets the shared key, so every level begins with the normal view.
		PlayerPrefs.SetInt ("CameraShift", 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Only objects tagged "Bike" switch the view; IN wins when both flags are set, and neither
	/// does nothing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Bike") {
			if (IN) {
				PlayerPrefs.SetInt ("CameraShift", 1);
			}else if(OUT)
			{
				PlayerPrefs.SetInt ("CameraShift", 0);
			}
		}

	}


}
