using UnityEngine;

public class LevelHammer : MonoBehaviour {
	public bool up, down;
	bool goup, gowdown;
	public float upLimit, downLimit, speed; 
	
	/// <summary>
	/// If both up and down are set, down wins because it is assigned last. If neither is set, the
	/// object never moves.
	/// </summary>
	void Start () {
		if (up)
		{
			goup = true;
			gowdown = false;
		}
		if (down)
		{
			gowdown = true;
			goup = false;
		}
	}
	
	void Update () {
		// istediğimiz bir sınıra kadar bu objenin y si bu sınır ile kıyaslanır sonra hareket edilir
		if (goup)
		{
			// The object moves back and forth between downLimit and upLimit in world y. It can
			// overshoot a limit by one frame's step before it turns around.
			if (gameObject.transform.position.y < upLimit)
			{
				gameObject.transform.Translate(Vector2.up * Time.deltaTime * speed);
			}
			else if (gameObject.transform.position.y >= upLimit)
			{
				gowdown = true;
				goup = false;
			}
		}
		
		if (gowdown)
		{
			if (gameObject.transform.position.y > downLimit)
			{
				gameObject.transform.Translate(-Vector2.up * Time.deltaTime * speed);
			}
			else if (gameObject.transform.position.y <= downLimit)
			{
				gowdown = false;
				goup = true;
			}
		}
	}
}
