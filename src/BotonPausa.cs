using UnityEngine;

public class BotonPausa : MonoBehaviour {
	
	// Use this for initialization

	public bool paused;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// The flag clears once anything restores time, such as Continuar.
		if (Time.timeScale != 0f) {
			paused = false;
		}
		
	}
	
	void OnMouseDown()
	{
		// Pausing needs an object named Zombie in the scene.
		if (paused == false &&  GameObject.Find("Zombie")) { //para no poder parar con los datos del menu usando dos clicks de ratón (no hace falta porque logicamente ya no existe el boton)
						Time.timeScale = 0f;
						paused = true;

				
				}
	}
}
