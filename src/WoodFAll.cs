/*
 * Drops a wooden piece after the bike touches it, passing the signal through nine global
 * PlayerPrefs flags, one per pack. Start clears the flags, the collision callbacks set to 1 the
 * flag of each pack this piece is marked with, and Update polls them, advancing a shared timer and
 * turning off kinematic mode so physics pulls the piece down. Packs 1 to 3 then fade and are
 * destroyed. Since the flags are global, all pieces marked with one pack fall together.
 */
using UnityEngine;

public class WoodFAll : MonoBehaviour {

	/// <summary>
	/// Cleared once a piece is released or destroyed, which stops all further Update work.
	/// </summary>
	bool oneTime;
	public bool woodPack1;
	public bool woodPack2;
	public bool woodPack3;
	public bool woodPack4;
	public bool woodPack5;
	public bool woodPack6;
	public bool woodPack7;
	public bool woodPack8;
	public bool woodPack9;
	/// <summary>
	/// Shared by every enabled pack, so a piece marked with two active packs advances it twice per
	/// frame.
	/// </summary>
	float timer;

	public float timeLimit;

	// Use this for initialization
	void Start () {
		timer = 0; 
		oneTime = true;
		// PlayerPrefs values persist between sessions, so without this reset a flag left at 1
		// would drop pieces at once; any instance's Start clears all nine.
		PlayerPrefs.SetInt("FallNow", 0);
		PlayerPrefs.SetInt("FallNow2", 0);
		PlayerPrefs.SetInt("FallNow3", 0);
		PlayerPrefs.SetInt("FallNow4", 0);
		PlayerPrefs.SetInt("FallNow5", 0);
		PlayerPrefs.SetInt("FallNow6", 0);
		PlayerPrefs.SetInt("FallNow7", 0);
		PlayerPrefs.SetInt("FallNow8", 0);
		PlayerPrefs.SetInt("FallNow9", 0);

	}//START
	
	// Update is called once per frame
	void Update () {
		if(oneTime == true){
			if(woodPack1 == true){
				if(PlayerPrefs.GetInt("FallNow") == 1){
					gameObject.rigidbody2D.isKinematic = false;

					timer += Time.deltaTime;

					if(timer > 2f){
						// Moves alpha Time.deltaTime * 10 of the way to zero each frame; at 60 fps
						// about a sixth, so 1 becomes 0.83, then 0.69, nearly zero by the 3-second
						// destruction.
						float colorFade = Mathf.Lerp(gameObject.GetComponent<SpriteRenderer>().color.a, 0f, Time.deltaTime * 10);
						Color colorNeed = gameObject.GetComponent<SpriteRenderer>().color;
						colorNeed.a = colorFade;
						gameObject.GetComponent<SpriteRenderer>().color = colorNeed;
					}

					if(timer > 3f){
						oneTime = false;
						Destroy(gameObject);
					}
				}
			}
			if(woodPack2 == true){
				if(PlayerPrefs.GetInt("FallNow2") == 1){
					gameObject.rigidbody2D.isKinematic = false;
					timer += Time.deltaTime;
					

					if(timer > 1.5f){
						float colorFade = Mathf.Lerp(gameObject.GetComponent<SpriteRenderer>().color.a, 0f, Time.deltaTime * 10);
						Color colorNeed = gameObject.GetComponent<SpriteRenderer>().color;
						colorNeed.a = colorFade;
						gameObject.GetComponent<SpriteRenderer>().color = colorNeed;
					}
					
					if(timer > 2.5f){
						oneTime = false;
						Destroy(gameObject);
					}
				}
			}
			if(woodPack3 == true){
				if(PlayerPrefs.GetInt("FallNow3") == 1){
					timer += Time.deltaTime;

					// With timeLimit of 4 or more the piece is destroyed below before it is ever
					// released.
					if(timer > timeLimit){
						gameObject.rigidbody2D.isKinematic = false;
					}

					if(timer > 3f){
					float colorFade = Mathf.Lerp(gameObject.GetComponent<SpriteRenderer>().color.a, 0f, Time.deltaTime * 10);
					Color colorNeed = gameObject.GetComponent<SpriteRenderer>().color;
					colorNeed.a = colorFade;
					gameObject.GetComponent<SpriteRenderer>().color = colorNeed;
					}

					if(timer > 4f){
						oneTime = false;
						Destroy(gameObject);
					}
				}
			}
			if(woodPack4 == true){
				if(PlayerPrefs.GetInt("FallNow4") == 1){
					// Packs 4 to 9 only release after timeLimit and keep the piece in the scene.
					timer += Time.deltaTime;
					if(timer > timeLimit){
						gameObject.rigidbody2D.isKinematic = false;
						oneTime = false;
					}
				}
			}
			if(woodPack5 == true){
				if(PlayerPrefs.GetInt("FallNow5") == 1){
					timer += Time.deltaTime;
					if(timer > timeLimit){
						gameObject.rigidbody2D.isKinematic = false;
						oneTime = false;
					}
				}
			}
			if(woodPack6 == true){
				if(PlayerPrefs.GetInt("FallNow6") == 1){
					timer += Time.deltaTime;
					if(timer > timeLimit){
						gameObject.rigidbody2D.isKinematic = false;
						oneTime = false;
					}
				}
			}
			if(woodPack7 == true){
				if(PlayerPrefs.GetInt("FallNow7") == 1){
					timer += Time.deltaTime;
					if(timer > timeLimit){
						gameObject.rigidbody2D.isKinematic = false;
						oneTime = false;
					}
				}
			}
			if(woodPack8 == true){
				if(PlayerPrefs.GetInt("FallNow8") == 1){
					timer += Time.deltaTime;
					if(timer > timeLimit){
						gameObject.rigidbody2D.isKinematic = false;
						oneTime = false;
					}
				}
			}
			if(woodPack9 == true){
				if(PlayerPrefs.GetInt("FallNow9") == 1){
					timer += Time.deltaTime;
					if(timer > timeLimit){
						gameObject.rigidbody2D.isKinematic = false;
						oneTime = false;
					}
				}
			}
		}//ONETIME
	}//UPDATE


/// <summary>
/// Packs 1 and 2 react when contact with the bike begins; the rest wait until it ends.
/// </summary>
void OnCollisionEnter2D(Collision2D col){
	if(woodPack1 == true){
		if(col.gameObject.tag == "Bike"){
			PlayerPrefs.SetInt("FallNow", 1);
		}
	}

	if(woodPack2 == true){
			if(col.gameObject.tag == "Bike"){
				PlayerPrefs.SetInt("FallNow2", 1);
			}
	}

}

	/// <summary>
	/// Any "Bike" collider leaving contact arms the flags of packs 3 to 9 marked on this piece.
	/// </summary>
	void OnCollisionExit2D(Collision2D col){
		if(woodPack3 == true){
			if(col.gameObject.tag == "Bike"){
			PlayerPrefs.SetInt("FallNow3", 1);
			}
		}
		if(woodPack4 == true){
			if(col.gameObject.tag == "Bike"){
				PlayerPrefs.SetInt("FallNow4", 1);
			}
		}
		if(woodPack5 == true){
			if(col.gameObject.tag == "Bike"){
				PlayerPrefs.SetInt("FallNow5", 1);
			}
		}
		if(woodPack6 == true){
			if(col.gameObject.tag == "Bike"){
				PlayerPrefs.SetInt("FallNow6", 1);
			}
		}
		if(woodPack7 == true){
			if(col.gameObject.tag == "Bike"){
				PlayerPrefs.SetInt("FallNow7", 1);
			}
		}
		if(woodPack8 == true){
			if(col.gameObject.tag == "Bike"){
				PlayerPrefs.SetInt("FallNow8", 1);
			}
		}
		if(woodPack9 == true){
			if(col.gameObject.tag == "Bike"){
				PlayerPrefs.SetInt("FallNow9", 1);
			}
		}


	}




}//CLASS
