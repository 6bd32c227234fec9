/*
 * Waits 4.5 seconds, then loads the Cargando scene if a language has been saved, otherwise the
 * next scene in build order.
 */
using UnityEngine;

public class NextSceneIdioma : MonoBehaviour {

	public int idiomaui;

	void Start ()
	{	
		idiomaui = PlayerPrefs.GetInt ("idioma");

		Invoke ("CargarNivelJuego", 4.5f); //4.5 segundos, con el idioma guardado
	}
	

	void Update ()
	{


	}

	void CargarNivelJuego()
	{
		if (PlayerPrefs.HasKey ("idioma")) {
				           	
						Application.LoadLevel ("Cargando");
				

		} else {
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}
}
