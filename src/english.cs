using UnityEngine;

public class english : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		audio.Play ();
		PlayerPrefs.SetInt("idioma",1);
		// Delay the scene change until the click sound finishes playing.
		Invoke("Idioma",audio.clip.length);
	}

	void Idioma(){
		Application.LoadLevel(Application.loadedLevel+1);
	}
}
