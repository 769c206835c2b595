/*
 * Slides cutter1 back and forth at speed units per second, reversing direction once its world x
 * reaches rightLimit or leftLimit.
 */
using UnityEngine;


public class cutterLEftRight : MonoBehaviour {

	public GameObject cutter1;
	public float speed;
	private float sign;
	public float rightLimit;
	public float leftLimit;
	public float firstSign;


	// Use this for initialization
	void Start () {
		// firstSign sets the starting direction and also scales speed until the first reversal;
		// after that sign is exactly 1 or -1.
		sign = firstSign;
	}
	// Update is called once per frame
	void Update () 
	{

		cutter1.transform.Translate (sign * Vector2.right * Time.deltaTime * speed);
			
		if(cutter1.transform.position.x >= rightLimit)
		{
				sign = -1;
		}
		
		else if(cutter1.transform.position.x <= leftLimit)
		{
				sign = 1;
		}
	}

}
