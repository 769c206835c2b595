using UnityEngine;

/// <summary>
/// When the bike leaves the trigger, it pushes a barrel up, optionally explodes, and removes the
/// barrel after 4 seconds.
/// </summary>
public class ONTRIGGEREXT : MonoBehaviour {

	public GameObject barrel;
	public float power;
	private bool now;
	private float timer;
	public bool explosion;
	public ParticleEmitter bomb;
	public AudioClip blast;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (now == true) {
			timer += Time.deltaTime;
			// Impulse is applied every frame while active, without deltaTime scaling.
			barrel.rigidbody2D.AddForce(Vector2.up*power,ForceMode2D.Impulse);
			if(explosion == true){
				// The blast plays every frame until the explosion flag clears at 0.5 seconds.
				audio.PlayOneShot(blast);
				bomb.emit = true;
			}
			if(timer > 0.5f && explosion == true){
				Destroy(bomb);
				explosion = false;
			}
			if(timer > 4){
				Destroy(barrel);
				now = false;
			}
		}
	}

	
	void OnTriggerExit2D(Collider2D col){
		// Once the barrel is gone, leaving again starts nothing.
		if (col.gameObject.tag == "Bike" && barrel != null) {
			now = true;
		}
	}
}
