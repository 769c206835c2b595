using UnityEngine;

/// <summary>
/// Full-screen loading overlay, enabled by other scripts just before a scene load.
/// </summary>
public class LoadingScreen : MonoBehaviour {
	public GUISkin skin;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){
		// Style indexes 36 and 37 must exist in the assigned skin or this throws every GUI pass.
		GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,skin.customStyles[36]);
		GUI.Button(new Rect(Screen.width*0.34f,Screen.height*0.4f,Screen.width*0.35f,Screen.height*0.5f),string.Empty,skin.customStyles[37]);

	}
}
