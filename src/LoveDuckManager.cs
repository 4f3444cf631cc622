/*
 * Popup that swaps its text sprite by language and, whenever the app resumes, checks whether
 * another app is installed. If it is, the popup grants 5 rubies and closes; if not, it shows a
 * not-installed alert.
 */
using UnityEngine;

public class LoveDuckManager : MonoSingleton<LoveDuckManager> {
	public tk2dSprite LoveDuckText;
	public Transform TapBtn;

	void OnEnable(){
		// Language codes other than the four listed leave the text sprite unchanged; "kor" also
		// adjusts placement and scale.
		switch(MonoSingleton<DataSave>.inst.LanguageData)
		{
			case "cn":
				LoveDuckText.spriteId = LoveDuckText.GetSpriteIdByName("tex-cn");
				break;
			case "kor":
				LoveDuckText.transform.localPosition = LoveDuckText.transform.localPosition.sX(-0.5f);
				LoveDuckText.scale = LoveDuckText.scale.sXY(1.3f, 1.3f);
				LoveDuckText.spriteId = LoveDuckText.GetSpriteIdByName("tex-kr");
				break;
			case "jpn":
				LoveDuckText.spriteId = LoveDuckText.GetSpriteIdByName("tex-jp");
				break;
			case "eng":
				LoveDuckText.spriteId = LoveDuckText.GetSpriteIdByName("tex-en");
				break;
		}
		LeanTween.scale (gameObject, Vector3.one * 1.1f, 0.3f).setEase (LeanTweenType.easeOutBack);
	}

	public void Exit(){
		Destroy (gameObject);
	}

	void AppJump(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zenlalix.flyingduck");
	}
	
	void LoveDuckInstall(){
		if (AppJumpManager.isInstalledApplication ("com.zenlalix.flyingduck")) {
			// The PlayerPrefs flag records the reward, and Exit destroys the popup, so this
			// instance grants it only once.
			PlayerPrefs.SetInt ("LoveDuck", 1);
			MonoSingleton<RubyInfo>.inst.FastRubyChange(5, false, string.Empty, string.Empty);
			MonoSingleton<RubyInfo>.inst.RubyMove(5, TapBtn.position.sZ(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 10), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 5));
			Exit();
		} else {
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NOT_INSTALL"), StringBag.GetString("CONFIRM"));
		}
	}
	/// <summary>
	/// A pause value of false means the app regained focus, e.g. after the store page opened by
	/// AppJump; the check repeats on every resume until it passes.
	/// </summary>
	void OnApplicationPause(bool pause){
		if (!pause) {
			LoveDuckInstall();
		}
	}
}
