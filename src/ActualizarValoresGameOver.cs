using UnityEngine;

using UnityEngine.Advertisements;

public class ActualizarValoresGameOver : MonoBehaviour {
	
	public TextMesh total; //Total
	public TextMesh record; //Record
	public Puntuacion puntuacion;

	public int puntuacionmaxima;
	public int puntuacionmaximanew;

	private string gameId = "YOUR_UNITY_ADS_GAME_ID"; //productId

	// Use this for initialization

	void Awake()
	{

	}
	void Start () {

		Advertisement.Initialize(gameId, false);
		//asi se inicia y la publicidad que queremos que salga DEBE DE DECIR EL SHOW OPTIONS
		

		Invoke ("Advertising", 10f);

	}

	void Advertising()
	{
		// pause = false lets the game keep running under the ad, unlike AdsW8.
		Advertisement.Show("defaultVideoAndPictureZone",new ShowOptions {
			pause = false});
	}

	void Update () {
	
	}


		
	/// <summary>
	/// Runs each time this screen is enabled, so every game over refreshes score and record.
	/// </summary>
	void OnEnable()
	{
		total.text = puntuacion.puntuacion.ToString (); //mostrar la puntuacion
		

		// GetInt returns 0 when nothing is saved, so any positive first score becomes the record.
		puntuacionmaxima = PlayerPrefs.GetInt ("puntuacionmaxima");
		
		
		
		// A tie keeps and shows the stored record.
		if (puntuacion.puntuacion > puntuacionmaxima) //si al morir tu puntuacion es mayor que la puntuacion maxima//la puntuacion que esta guardada
		{
			record.text = puntuacion.puntuacion.ToString (); //te sale tu puntuacion
			
			
			
			PlayerPrefs.SetInt("puntuacionmaxima", puntuacion.puntuacion); //en la llave de puntuacion guarda esa puntuacion como la puntuacion maxima para futuros Gameovers.
			
			// Writes to disk now instead of on a clean quit.
			PlayerPrefs.Save(); //Guarda los ajustes//guarda la variable
			
		}
		
		
		
		else
		{
			record.text = puntuacionmaxima.ToString ();
					
		}

		puntuacionmaximanew = PlayerPrefs.GetInt ("puntuacionmaxima");
	}
}
