/*
 * Event-ended notice popup. Start registers it in DataSave as EventOFFBoard, caches the panel and
 * black backdrop, and hides them. OpenPopup shows the panel and scales it in. The EXIT and OK
 * buttons both run ClosePopup, which scales it out and then hides both objects.
 */
using UnityEngine;

public class EventOffManager : MonoBehaviour 
{
	private tk2dUIItem _EXITButton;
	
	private tk2dUIItem _OKButton;
	
	private GameObject _MainObject, _BlackBack;
	
	/// <summary>
	/// Static, and nothing here clears it, so the notice opens at most once per run across all
	/// instances.
	/// </summary>
	protected static bool _bShow = false;

	// Use this for initialization
	void Start () 
	{
		MonoSingleton<DataSave>.inst.EventOFFBoard = gameObject;
		
		_MainObject = transform.FindChild("MainObject").gameObject;
		
		_BlackBack = transform.FindChild("BlackBack").gameObject;

		_EXITButton = _MainObject.transform.FindChild("EXIT").GetComponent<tk2dUIItem>();
		_EXITButton.OnClick += ClosePopup;

		_OKButton = _MainObject.transform.FindChild("OKButton").GetComponent<tk2dUIItem>();
		_OKButton.OnClick += OkPopup;
		
		_MainObject.SetActive(false);
		_BlackBack.SetActive(false);
	}
	
	private void OkPopup() 
	{
		ClosePopup();
	}
	
	public void ClosePopup() 
	{
		LTDescr tweenDescriptor = LeanTween.scale(_MainObject, Vector3.zero, 0.3f);
		
		tweenDescriptor.setEase(LeanTweenType.easeInBack);
		tweenDescriptor.setUseEstimatedTime(true);
		tweenDescriptor.onComplete += delegate()
		{
			_BlackBack.SetActive(false);
			_MainObject.SetActive(false);
		};
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
	}
	
	public void OpenPopup() 
	{
		// Shown only when the system language is Korean.
		if (Application.systemLanguage != SystemLanguage.Korean)
			return;
				
		if (_bShow)
			return;
		
		// Starts at zero scale so the 0.3-second tween grows it from nothing.
		_MainObject.transform.localScale = Vector3.zero;
		_MainObject.SetActive(true);
		_BlackBack.SetActive(true);
		
		_bShow = true;
		
		LTDescr tweenDescriptor = LeanTween.scale(_MainObject, Vector3.one, 0.3f);
		
		tweenDescriptor.setEase(LeanTweenType.easeOutBack);
		tweenDescriptor.setUseEstimatedTime(true);
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
	}
}
