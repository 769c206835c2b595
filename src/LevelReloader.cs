/*
 * Reloads the current level when a "Bike"-tagged collider enters this trigger.
 */
using UnityEngine;

public class LevelReloader : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Bike")
		{
			Application.LoadLevel (Application.loadedLevel);
		}
	}
}
