// The example: plays the scenes on the stand-ins of stubs/ as the Unity player would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The current scene's objects, set by Construir; after a scene load, those not rebuilt read false.
/// </summary>
public static class Jugador {
	public static GameObject camara, boton, pausa, gameOver, botonPausa, continuar, reintentar, menu;
	public static TextMesh total, record;
	public static Puntuacion puntuacion;
	/// <summary>
	/// The last printed snapshot, all null at first, so the first step prints every item.
	/// </summary>
	static string[] antes = new string[8];

	public static void Main (string[] args)
	{
		Pasar ("intro", 5f);
		Clic (boton, "click English");
		Pasar ("English sound", 1f);
		Cargar ("Main"); // the loading screen's own script is not among these files
		// Set before the menu frames so that the menu's ad can show during them.
		Advertisement.ready = true;
		Pasar ("menu", 0.5f);
		Clic (boton, "click start");
		Pasar ("start sound", 1f);
		Clic (botonPausa, "click pause");
		Pasar ("paused", 0.5f);
		Clic (continuar, "click continue");
		Pasar ("running", 0.5f);
		// Each argument is the score of one death, and retry is clicked before every death from
		// the second on; the 10.5 s pass the 10.25 s after a death at which the tests see the
		// game-over ad.
		for (int i = 0; i < args.Length; i++) {
			if (i > 0) Clic (reintentar, "click retry");
			Morir (int.Parse (args [i]));
			Pasar ("dies at " + args [i], 10.5f);
		}
		Clic (menu, "click menu");
	}

	public static void Cargar (string escena)
	{
		Application.LoadLevel (escena);
		Construir ();
	}

	// Builds the scene's objects, fields joined as the inspector would, and starts them.
	static void Construir ()
	{
		camara = new GameObject ("Main Camera");
		camara.AddComponent<Camera> ();
		camara.AddComponent<AudioSource> (); // the music
		// A scene without a case, such as Cargando, gets only the camera.
		switch (Application.loadedLevelName) {
		case "Intro":
			camara.AddComponent<NextSceneIdioma> ();
			break;
		case "Idioma":
			boton = Boton<english> ("English");
			break;
		case "Main":
			camara.AddComponent<AdsW8> ();
			boton = Boton<BotonIniciar> ("Iniciar");
			break;
		case "Run":
		case "RunEnglish":
			pausa = new GameObject ("Camera Pause");
			gameOver = new GameObject ("Camera Game Over");
			// Both cameras start inactive, so a later SetActive(true) sends OnEnable.
			pausa.SetActive (false);
			gameOver.SetActive (false);
			botonPausa = Boton<BotonPausa> ("Pausa");
			continuar = Boton<Continuar> ("Continuar");
			reintentar = Boton<BotonReintentar> ("Reintentar");
			menu = Boton<BotonMenu> ("Menu");
			puntuacion = new GameObject ("Zombie").AddComponent<Puntuacion> ();
			ActivarPausa activarPausa = camara.AddComponent<ActivarPausa> ();
			activarPausa.CameraPause = pausa;
			activarPausa.CameraGameover = gameOver;
			activarPausa.BotonPause = botonPausa;
			camara.AddComponent<ActivarGameOver> ().CameraGameOver = gameOver;
			ActualizarValoresGameOver valores = gameOver.AddComponent<ActualizarValoresGameOver> ();
			valores.total = total = new GameObject ("Total").AddComponent<TextMesh> ();
			valores.record = record = new GameObject ("Record").AddComponent<TextMesh> ();
			valores.puntuacion = puntuacion;
			break;
		}
		// A zero-second frame runs Start and one Update without moving the clock.
		PlayerLoop.Frame (0f);
	}

	static GameObject Boton<T> (string nombre) where T : MonoBehaviour, new ()
	{
		GameObject b = new GameObject (nombre);
		b.AddComponent<T> ();
		// The tests expect the scene change 0.5 s after a click on English or start, which is this
		// clip's length.
		b.AddComponent<AudioSource> ().clip = new AudioClip { length = 0.5f };
		return b;
	}

	public static void Morir (int puntos)
	{
		// The score is set before posting, so observers of PersonajeMuere read it.
		puntuacion.puntuacion = puntos;
		NotificationCenter.DefaultCenter ().PostNotification (puntuacion, "PersonajeMuere");
	}

	static void Clic (GameObject b, string paso)
	{
		b.SendMessage ("OnMouseDown");
		// Zero seconds runs no frame, so only the click's immediate effects are printed.
		Pasar (paso, 0f);
	}

	// Frames of a quarter second, building each scene loaded; then prints what changed.
	static void Pasar (string paso, float segundos)
	{
		// 5 s gives 20 frames. A step that loads a scene leaves camara false, so the scene is
		// built before the next frame and after the last one.
		for (float t = 0; t < segundos; t += 0.25f) {
			if (!camara) Construir ();
			PlayerLoop.Frame (0.25f);
		}
		if (!camara) Construir ();
		string[] ahora = {
			"scene " + Application.loadedLevelName,
			"time scale " + Time.timeScale,
			"volume " + Camera.main.audio.volume,
			"pause camera " + (pausa && pausa.active),
			"game over camera " + (gameOver && gameOver.active),
			"total " + (total ? total.text : ""),
			"record " + (record ? record.text : ""),
			"ad " + Advertisement.shownZone + " pause " + Advertisement.shownOptions?.pause
		};
		// Keeps the items whose text differs from the entry at the same position in antes.
		Console.WriteLine (paso + ": " + string.Join ("; ", ahora.Where ((s, i) => s != antes [i])));
		antes = ahora;
	}
}
