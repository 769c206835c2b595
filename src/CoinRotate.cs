using UnityEngine;

public class CoinRotate : MonoBehaviour {
	public float speed;
	
	void Start ()
	{
	}
	
	void FixedUpdate ()
	{
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Bike")
		{
			// The counter reads this flag in its next Update; two coins hit in the same frame
			// count as one.
			PlayerPrefs.SetInt("CountNow", 1);
			Destroy(gameObject);
		}
		
	}
}
