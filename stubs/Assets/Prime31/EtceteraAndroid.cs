// Stand-in for the Android device-dialog plugin (EtceteraAndroid): an alert waits for the host to press one of its buttons.
using System;
using UnityEngine;

public static class EtceteraAndroid {

	static string[] pendingButtons;   // buttons of the alert on screen, null when none

	public static void showAlert(string title, string message, string positiveButton) {
		show(title, message, new string[] { positiveButton });
	}

	public static void showAlert(string title, string message, string positiveButton, string negativeButton) {
		show(title, message, new string[] { positiveButton, negativeButton });
	}

	static void show(string title, string message, string[] buttons) {
		pendingButtons = buttons;
		Debug.Log("[Etcetera] alert \"" + title + "\" \"" + message + "\" [" + string.Join("] [", buttons) + "]");
	}

	// host: the user presses the button with this text on the alert on screen
	public static void AnswerAlert(string buttonText) {
		if (pendingButtons == null || Array.IndexOf(pendingButtons, buttonText) < 0) {
			Debug.Log("[Etcetera] no alert with a button \"" + buttonText + "\"");
			return;
		}
		pendingButtons = null;
		EtceteraAndroidManager.ButtonClicked(buttonText);
	}
}

public class EtceteraAndroidManager : MonoBehaviour {

	public static event Action<string> alertButtonClickedEvent;

	internal static void ButtonClicked(string buttonText) {
		Debug.Log("[Etcetera] alert button \"" + buttonText + "\"");
		if (alertButtonClickedEvent != null) alertButtonClickedEvent(buttonText);
	}
}
