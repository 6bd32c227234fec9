using UnityEngine;


public class BotonIniciar : MonoBehaviour {
	
	public int idiomaui;

	// Use this for initialization
	void Start () {

		idiomaui = PlayerPrefs.GetInt ("idioma");
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown()
	{	
		Camera.main.audio.volume = 0.3f;

		audio.Play ();
		
		// The scene loads only after the click sound ends, delayed by the clip length.
		Invoke("CargarNivelJuego", audio.clip.length);

		Time.timeScale = 1f; //Por si habia time timescale en cero venias de otra partida anterior (no digo gameover porque sino ni se pinta el gameover)
	}

	void CargarNivelJuego()
		{	

		// 0, also the value when no language is saved, picks Run; anything else picks RunEnglish.
		if (idiomaui == 0) {
			
							Application.LoadLevel ("Run");
				} else {
			Application.LoadLevel ("RunEnglish");
				}
	}
}
