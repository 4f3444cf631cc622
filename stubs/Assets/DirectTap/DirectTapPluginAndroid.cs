// Stand-in for the DirectTap Android ad plugin: the quit screen waits for its Exit or Cancel button (the Player's `alert`); the icon ad is logged.
using UnityEngine;

public static class DirectTapPluginAndroid {

	static readonly IconAd icon = new IconAd();

	public static IconAd Icon {
		get { return icon; }
	}

	public class FinishScreen {

		bool noWait;

		public FinishScreen SetNoWait(bool noWait) {
			this.noWait = noWait;
			return this;
		}

		// the quit screen on show; its Exit button quits the app, as the plugin does
		public static bool Showing;

		public void Show() {
			Showing = true;
			Debug.Log("[DirectTap] finish screen" + (noWait ? " (no wait)" : string.Empty) + " [Exit] [Cancel]");
		}

		public static void Answer(string button) {
			Showing = false;
			Debug.Log("[DirectTap] finish screen: " + button);
			if (button == "Exit")
				Application.Quit();
		}
	}

	public class IconAd {

		public void Dismiss() {
			Debug.Log("[DirectTap] icon dismissed");
		}
	}
}
