using UnityEngine;

/// <summary>
/// Score of the run; Jugador.Morir sets it before the death notification.
/// </summary>
public class Puntuacion : MonoBehaviour {

	public int puntuacion; //puntuacion de la partida, que muestra el gameover
}
