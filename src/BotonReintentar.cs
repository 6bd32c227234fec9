using UnityEngine;

public class BotonReintentar : MonoBehaviour {
	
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
		Time.timeScale = 1f; //Por si habia time timescale en cero venias de otra partida anterior (no digo gameover porque sino ni se pinta el gameover)
		// Language is read at Start; 0 or nothing saved replays Run, otherwise RunEnglish.
		if (idiomaui == 0) {
						Application.LoadLevel ("Run");
						} else {
			Application.LoadLevel ("RunEnglish");
		}
	}
	
}
