// Stand-in for the DirectTap Android ad plugin: the quit screen and the icon ad are logged, nothing is shown.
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

		public void Show() {
			Debug.Log("[DirectTap] finish screen" + (noWait ? " (no wait)" : string.Empty));
		}
	}

	public class IconAd {

		public void Dismiss() {
			Debug.Log("[DirectTap] icon dismissed");
		}
	}
}
