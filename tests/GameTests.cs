/*
 * Drives the game's scripts through Jugador's scene building, clicks and deaths, and through
 * quarter-second frames. Each test then checks scene loads, time scale, music volume, saved prefs
 * and ad calls. The constructor resets prefs, time scale and clock, which would otherwise carry
 * over between tests. CargaTras pins a load to its frame: the scene is unchanged a quarter second
 * early and changed on time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Jugador;

// Engine state is static, so the tests stay in one class.
public class GameTests {
	public GameTests ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		Time.time = 0f;
	}

	static void Frames (float segundos)
	{
		for (float t = 0; t < segundos; t += 0.25f) PlayerLoop.Frame (0.25f);
	}

	static void CargaTras (float segundos, string escena)
	{
		string antes = Application.loadedLevelName;
		// For 4.5 s, 17 frames (4.25 s) pass without a load, then the 18th must load.
		Frames (segundos - 0.25f);
		Assert.Equal (antes, Application.loadedLevelName);
		Frames (0.25f);
		Assert.Equal (escena, Application.loadedLevelName);
	}

	static void Clic (GameObject b) { b.SendMessage ("OnMouseDown"); }

	[Theory, InlineData (false, "Idioma"), InlineData (true, "Cargando")]
	public void IntroLoadsLanguageScreenOrLoadingWhenLanguageSaved (bool guardado, string escena)
	{
		if (guardado) PlayerPrefs.SetInt ("idioma", 0);
		Cargar ("Intro");
		CargaTras (4.5f, escena);
	}

	[Fact]
	public void EnglishSavesLanguageAndLoadsAfterItsSound ()
	{
		Cargar ("Idioma");
		Clic (boton);
		Assert.True (boton.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("idioma"));
		CargaTras (0.5f, "Cargando");
	}

	[Theory, InlineData (0, "Run"), InlineData (1, "RunEnglish")]
	public void StartLowersMusicAndLoadsRunByLanguage (int idioma, string escena)
	{
		PlayerPrefs.SetInt ("idioma", idioma);
		Cargar ("Main");
		// Setting the scale to 0 beforehand shows that the start click restores it to 1.
		Time.timeScale = 0f;
		Clic (boton);
		Assert.Equal (0.3f, Camera.main.audio.volume);
		Assert.Equal (1f, Time.timeScale);
		CargaTras (0.5f, escena);
	}

	[Fact]
	public void PauseNeedsZombieThenShowsPauseCamera ()
	{
		Cargar ("Run");
		// With the Zombie object inactive, a pause click leaves time running.
		puntuacion.gameObject.SetActive (false);
		Clic (botonPausa);
		Assert.Equal (1f, Time.timeScale);
		puntuacion.gameObject.SetActive (true);
		Clic (botonPausa);
		Assert.Equal (0f, Time.timeScale);
		Frames (0.25f);
		Assert.True (pausa.active);
		Assert.False (botonPausa.active);
		Assert.Equal (0.5f, Camera.main.audio.volume);
	}

	[Fact]
	public void ContinueRestoresTimeThenHidesPauseCamera ()
	{
		Cargar ("Run");
		Clic (botonPausa);
		Frames (0.25f);
		Clic (continuar);
		Assert.Equal (1f, Time.timeScale);
		// While the pause camera is still up after continue, a pause click leaves time at 1.
		Clic (botonPausa);
		Assert.Equal (1f, Time.timeScale);
		// 0.01 s does not close it; the next quarter second does and restores the pause button,
		// and only then does a pause click stop time.
		PlayerLoop.Frame (0.01f);
		Assert.True (pausa.active);
		Frames (0.25f);
		Assert.False (pausa.active);
		Assert.True (botonPausa.active);
		Assert.Equal (1f, Camera.main.audio.volume);
		Clic (botonPausa);
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void DeathShowsGameOverAndHoldsMusicLow ()
	{
		Cargar ("Run");
		Morir (10);
		Assert.True (gameOver.active);
		Assert.Equal (0.3f, Camera.main.audio.volume);
		// Raised by hand, the volume is back at 0.3 after one frame, so it is held low frame by
		// frame.
		Camera.main.audio.volume = 1f;
		Frames (0.25f);
		Assert.Equal (0.3f, Camera.main.audio.volume);
	}

	/// <summary>
	/// 120 with nothing saved makes 120 the record; 80 with 80 saved keeps 80.
	/// </summary>
	[Theory, InlineData (120, 0, 120), InlineData (80, 80, 80)]
	public void GameOverShowsScoreAndRecord (int puntos, int guardado, int maxima)
	{
		if (guardado > 0) PlayerPrefs.SetInt ("puntuacionmaxima", guardado);
		Cargar ("Run");
		Morir (puntos);
		Assert.Equal (puntos.ToString (), total.text);
		Assert.Equal (maxima.ToString (), record.text);
		Assert.Equal (maxima, PlayerPrefs.GetInt ("puntuacionmaxima"));
	}

	[Fact]
	public void AdsShowInMenuWithPauseAndAfterGameOverWithout ()
	{
		Cargar ("Main");
		Assert.True (Advertisement.isInitialized);
		Assert.Null (Advertisement.shownZone);
		Advertisement.ready = true;
		Frames (0.25f);
		Assert.Equal ("defaultVideoAndPictureZone", Advertisement.shownZone);
		Assert.True (Advertisement.shownOptions.pause);
		// Advertisement's static fields escape the constructor's reset, so they are cleared here.
		Advertisement.isInitialized = false;
		Advertisement.shownZone = null;
		Cargar ("Run");
		Morir (10);
		// Ten seconds after the death there is still no ad; the next quarter second shows it.
		Frames (10f);
		Assert.True (Advertisement.isInitialized);
		Assert.Null (Advertisement.shownZone);
		Frames (0.25f);
		Assert.Equal ("defaultVideoAndPictureZone", Advertisement.shownZone);
		Assert.False (Advertisement.shownOptions.pause);
	}

	[Theory, InlineData (1, "Run", "RunEnglish"), InlineData (0, "RunEnglish", "Run")]
	public void RetryReloadsRunByLanguageSavedAtStart (int idioma, string desde, string escena)
	{
		PlayerPrefs.SetInt ("idioma", idioma);
		Cargar (desde);
		// The pref is swapped after the load, and the loaded scene does not match the first pref,
		// so the reload follows the language read when the scene started. It does not follow the
		// scene's name or the pref at the click: idioma 1 from Run reloads RunEnglish.
		PlayerPrefs.SetInt ("idioma", 1 - idioma);
		Time.timeScale = 0f;
		Clic (reintentar);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (escena, Application.loadedLevelName);
	}

	[Fact]
	public void MenuRestoresTimeAndLoadsMain ()
	{
		Cargar ("Run");
		Time.timeScale = 0f;
		Clic (menu);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("Main", Application.loadedLevelName);
	}
}
