using UnityEngine;

public class ActivarPausa : MonoBehaviour {
	
	public GameObject CameraPause; //make a reference to our game object (in this case the camera)
	public GameObject CameraGameover;
	public GameObject BotonPause; //boton de pausa en la partida
	// Use this for initialization
	void Start () {
	
	}

	void Update () {

		// Time scale 0 means paused: the pause camera shows, the button hides and volume halves.
		if (Time.timeScale == 0) {
						CameraPause.SetActive (true);
						BotonPause.SetActive (false);
						audio.volume = 0.5f;
						
				}

		if (Time.timeScale == 1f) {

						// Invoke counts scaled time; at normal speed this is scheduled again every
						// frame.
						Invoke ("PauseOut", 0.02f);

				}
				
		// Full volume only while neither the pause nor the game-over camera is showing.
		if (!CameraPause.active && !CameraGameover.active) {
						
						audio.volume = 1f;		
						
				}
	}
	
	void PauseOut()
	{
		CameraPause.SetActive (false);
		BotonPause.SetActive (true);
	}
}
