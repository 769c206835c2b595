/*
 * Moves this object between downLimit and upLimit in world y at speed per second. Up or down picks
 * the first direction, down wins if both are set, and with neither set it never moves.
 */
using UnityEngine;

public class LevelHammer : MonoBehaviour {
	public bool up, down;
	bool goUp, goDown;
	public float upLimit, downLimit, speed; 
	
	void Start () {
		if (up)
		{
			goUp = true;
			goDown = false;
		}
		if (down)
		{
			goDown = true;
			goUp = false;
		}
	}
	
	void Update () {
		// istediğimiz bir sınıra kadar bu objenin y si bu sınır ile kıyaslanır sonra hareket edilir
		if (goUp)
		{
			if (gameObject.transform.position.y < upLimit)
			{
				gameObject.transform.Translate(Vector2.up * Time.deltaTime * speed);
			}
			else if (gameObject.transform.position.y >= upLimit)
			{
				// The down block below runs in this same Update, so the turn happens without a
				// skipped frame.
				goDown = true;
				goUp = false;
			}
		}
		
		if (goDown)
		{
			if (gameObject.transform.position.y > downLimit)
			{
				gameObject.transform.Translate(-Vector2.up * Time.deltaTime * speed);
			}
			else if (gameObject.transform.position.y <= downLimit)
			{
				goDown = false;
				goUp = true;
			}
		}
	}
}
