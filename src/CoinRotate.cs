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
		if(col.gameObject.tag == "Bike" && enabled)
		{
			// The counter adds CountNow in its next Update, so coins hit in the same frame all
			// count; a disabled coin is counted already.
			PlayerPrefs.SetInt("CountNow", PlayerPrefs.GetInt("CountNow") + 1);
			enabled = false;
			Destroy(gameObject);
		}
		
	}
}
