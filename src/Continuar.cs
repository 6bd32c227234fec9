using UnityEngine;

public class Continuar : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		// Only time is restored; ActivarPausa then hides the pause camera.
		Time.timeScale = 1f;
	}

}
