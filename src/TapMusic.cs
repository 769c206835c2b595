using UnityEngine;

public class TapMusic : MonoBehaviour {

	public int i;
	/// <summary>
	/// Static flag shared across scenes, so only the first instance plays and persists.
	/// </summary>
	static bool AudioBegin  = false;
	
	void Awake()
	{
		if(!AudioBegin)
		{
			audio.Play();
			DontDestroyOnLoad(gameObject);
			AudioBegin = true;
		}
	}
	void Update()
	{
		// Music stops past build index i, except in the Garage scene.
		if(Application.loadedLevel > i && Application.loadedLevelName != "Garage")
		{
			audio.Stop();
			AudioBegin = false;
			// The stopped object would otherwise stay on across every later load.
			Destroy(gameObject);
		}	
	}
}
