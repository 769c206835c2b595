/*
 * Sets Destroyed to 1 when this object collides with a "Ground"-tagged object.
 */
using UnityEngine;

public class ISRotated : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}


	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag == "Ground")
		{
			PlayerPrefs.SetInt("Destroyed", 1);
		}
	}

}
