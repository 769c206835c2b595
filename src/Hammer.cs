/*
 * Moves this object as one of four hammers in a chain, coordinated through PlayerPrefs; each
 * instance picks its place with one Hammer flag. In the down phase (StartAgain 1), hammer 1 drops
 * until its local y falls below -142 and sets 1Down, which frees hammer 2, and so on down the
 * chain. Hammer 4's arrival clears the flags and switches to the up phase (StartAgain2 1), where
 * the same chain rises until above -97 and then turns the cycle back down.
 */
using UnityEngine;

public class Hammer : MonoBehaviour {
	public bool Hammer1;
	public bool Hammer2;
	public bool Hammer3;
	public bool Hammer4;
	public float speed;
	
	void Start ()
	{

		// Each hammer writes the same starting values, so instances agree on a down phase with all
		// arrival flags cleared.
		PlayerPrefs.SetInt ("StartAgain", 1);
		PlayerPrefs.SetInt ("StartAgain2", 0);
		PlayerPrefs.SetInt ("1Down", 0);
		PlayerPrefs.SetInt ("2Down", 0);
		PlayerPrefs.SetInt ("3Down", 0);
		PlayerPrefs.SetInt ("4Down", 0);
	}
	
	void Update ()
	{
		// Any non-zero Destroyed freezes every hammer where it is.
		if(PlayerPrefs.GetInt("Destroyed") == 0)
		{
			///DOWN
			if(PlayerPrefs.GetInt ("StartAgain") == 1)
			{
				#region 1 Down
				// Hammer 1 waits on no flag, so it leads each phase. It moves while y is at or
				// above -142, so with speed 50 at 60 fps (about 0.83 per frame) it stops up to one
				// step past the limit.
				if (Hammer1)
				{
					if (gameObject.transform.localPosition.y >= -142)
					{
						gameObject.transform.Translate(-Vector2.up * Time.deltaTime * speed);
					}
					else if (gameObject.transform.localPosition.y < -142)
					{
						PlayerPrefs.SetInt("1Down", 1);
					}
				}
				#endregion
				
				#region 2 Down
				if (Hammer2 && PlayerPrefs.GetInt ("1Down") == 1)
				{
					if (gameObject.transform.localPosition.y >= -142)
					{
						gameObject.transform.Translate(-Vector2.up * Time.deltaTime * speed);
					}
					else if (gameObject.transform.localPosition.y < -142)
					{
						PlayerPrefs.SetInt("2Down", 1);
					}
				}
				#endregion
				
				#region 3 Down
				if (Hammer3 && PlayerPrefs.GetInt ("2Down") == 1)
				{
					if (gameObject.transform.localPosition.y >= -142)
					{
						gameObject.transform.Translate(-Vector2.up * Time.deltaTime * speed);
					}
					else if (gameObject.transform.localPosition.y < -142)
					{
						PlayerPrefs.SetInt("3Down", 1);
					}
				}
				#endregion
				
				#region 4 Down
				if (Hammer4 && PlayerPrefs.GetInt ("3Down") == 1)
				{
					if (gameObject.transform.localPosition.y >= -142)
					{
						gameObject.transform.Translate(-Vector2.up * Time.deltaTime * speed);
					}
					else if (gameObject.transform.localPosition.y < -142)
					{
						// Flags are cleared and StartAgain2 is raised, so hammer 1 begins rising.
						PlayerPrefs.SetInt("4Down", 1);
						PlayerPrefs.SetInt ("StartAgain", 0);
						PlayerPrefs.SetInt ("StartAgain2", 1);
						PlayerPrefs.SetInt ("1Down", 0);
						PlayerPrefs.SetInt ("2Down", 0);
						PlayerPrefs.SetInt ("3Down", 0);
						PlayerPrefs.SetInt ("4Down", 0);
					}
				}
				#endregion
				
			}
			///UP
			if(PlayerPrefs.GetInt ("StartAgain2") == 1)
			{
				#region 1 UP
				if (Hammer1)
				{
					if (gameObject.transform.localPosition.y <= -97)
					{
						gameObject.transform.Translate(Vector2.up * Time.deltaTime * speed);
					}
					else if (gameObject.transform.localPosition.y > -97)
					{
						PlayerPrefs.SetInt("1Down", 1);
					}
				}
				#endregion
				
				#region 2 UP
				if (Hammer2 && PlayerPrefs.GetInt ("1Down") == 1)
				{
					if (gameObject.transform.localPosition.y <= -97)
					{
						gameObject.transform.Translate(Vector2.up * Time.deltaTime * speed);
					}
					else if (gameObject.transform.localPosition.y > -97)
					{
						PlayerPrefs.SetInt("2Down", 1);
					}
				}
				#endregion
				
				#region 3 UP
				if (Hammer3 && PlayerPrefs.GetInt ("2Down") == 1)
				{
					if (gameObject.transform.localPosition.y <= -97)
					{
						gameObject.transform.Translate(Vector2.up * Time.deltaTime * speed);
					}
					else if (gameObject.transform.localPosition.y > -97)
					{
						PlayerPrefs.SetInt("3Down", 1);
					}
				}
				#endregion
				
				#region 4 UP
				if (Hammer4 && PlayerPrefs.GetInt ("3Down") == 1)
				{
					if (gameObject.transform.localPosition.y <= -97)
					{
						gameObject.transform.Translate(Vector2.up * Time.deltaTime * speed);
					}
					else if (gameObject.transform.localPosition.y > -97)
					{
						// Returning to the down phase makes the hammers loop down and up for as
						// long as Destroyed stays 0.
						PlayerPrefs.SetInt("4Down", 1);
						PlayerPrefs.SetInt ("StartAgain", 1);
						PlayerPrefs.SetInt ("StartAgain2", 0);
						PlayerPrefs.SetInt ("1Down", 0);
						PlayerPrefs.SetInt ("2Down", 0);
						PlayerPrefs.SetInt ("3Down", 0);
						PlayerPrefs.SetInt ("4Down", 0);
					}
				}
				#endregion
				
			}
		}
		
	}
}
