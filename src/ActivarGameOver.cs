using UnityEngine;

public class ActivarGameOver : MonoBehaviour {
	public GameObject CameraGameOver; //make a reference to our game object (in this case the camera)
	public AudioClip gameOverClip;
	// Use this for initialization
	
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver (this, "PersonajeMuere");
	}

	/// <summary>
	/// Runs when the PersonajeMuere notification is posted: music drops to 0.3 and the game-over
	/// camera appears.
	/// </summary>
	void PersonajeMuere (Notification notificacion)
	{
		audio.volume = 0.3f;
		CameraGameOver.SetActive (true); //en caso de muerte se activa la camara de game over

	}

	void Update () {

		// Holds the volume at 0.3 every frame while the game-over camera stays active.
		if (CameraGameOver.active) {
			audio.volume= 0.3f;
					} 
	}
}
