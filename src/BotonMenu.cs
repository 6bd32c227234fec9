using UnityEngine;

public class BotonMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
			
	}

	/// <summary>
	/// Time scale persists across scene loads, so it is reset before loading Main.
	/// </summary>
	void OnMouseDown()
	{
		Time.timeScale = 1f; //Por si habia time timescale en cero venias de otra partida anterior (no digo gameover porque sino ni se pinta el gameover)
		Application.LoadLevel ("Main");
	}
}
