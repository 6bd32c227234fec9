/*
 * Keeps observer components paired with notification names. A post sends a message of that name to
 * the GameObject of each matching observer, with an empty Notification as its argument. An
 * observer added twice gets the message twice.
 */
using UnityEngine;
using System.Collections.Generic;

public class NotificationCenter : MonoBehaviour {

	static NotificationCenter defaultCenter;
	List<(Component observador, string nombre)> observadores = new List<(Component, string)> ();

	// One a scene: a scene load drops it with the scene's objects.
	public static NotificationCenter DefaultCenter ()
	{
		if (!defaultCenter) {
			defaultCenter = new GameObject ("Default Notification Center").AddComponent<NotificationCenter> ();
		}
		return defaultCenter;
	}

	public void AddObserver (Component observador, string nombre)
	{
		observadores.Add ((observador, nombre));
	}

	public void PostNotification (Component sender, string nombre)
	{
		// The copy lets an observer add observers while it is being notified.
		foreach (var o in observadores.ToArray ()) {
			if (o.nombre == nombre) {
				o.observador.gameObject.SendMessage (nombre, new Notification ());
			}
		}
	}
}

public class Notification { }
