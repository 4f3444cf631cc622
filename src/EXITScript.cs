/*
 * Exit-confirmation popup that survives scene loads. Start caches MainObject, its OK and cancel
 * buttons and the BACK overlay, then hides them. EXITBOARDON shows them with the localized QUIT
 * text, and EXITBOARDOFF or the cancel button hides them again. OK disposes the analytics tracker
 * before quitting.
 */
using UnityEngine;

public class EXITScript : MonoBehaviour 
{
	public GameObject _MainObject;
	
	private GameObject _Back;
	
	SysFontText EXITMENT;

	private tk2dUIItem OK ;
	
	private tk2dUIItem CANCEL ;


	void Start () 
	{
		DontDestroyOnLoad(gameObject);

		if(transform.Find("MainObject") != null)
		{
			_MainObject = transform.FindChild("MainObject").gameObject;			
			
			if(_MainObject.transform.FindChild("OKButton") != null)
			{
				OK = _MainObject.transform.FindChild("OKButton").GetComponent<tk2dUIItem>();
				OK.OnClick += OKButton;
			}
			
			if(_MainObject.transform.FindChild("CANCLEButton") != null)
			{
				CANCEL = _MainObject.transform.FindChild("CANCLEButton").GetComponent<tk2dUIItem>();
				CANCEL.OnClick += CANCELButton;
			}
			_MainObject.SetActive(false);
		}

		if(transform.FindChild("BACK") != null)
		{
			_Back = transform.FindChild("BACK").gameObject;	
			_Back.SetActive(false);
		}
		
		if(_MainObject.transform.FindChild("SYSFONT/TEXT") != null)
		{
			EXITMENT = _MainObject.transform.FindChild("SYSFONT/TEXT").GetComponent<SysFontText>();
		}

	}

	/// <summary>
	/// Removes the handlers Start added; null checks cover buttons that were not found.
	/// </summary>
	void OnDisable ()
	{
		if(OK != null)
		{
			OK.OnClick -= OKButton;
		}
		
		if(CANCEL != null)
		{
			CANCEL.OnClick -= CANCELButton;
		}
	}



	public void EXITBOARDON()
	{
		if(_MainObject != null)
		{
			_MainObject.SetActive(true);
		}

		if(_Back != null)
		{
			_Back.SetActive(true);
		}

		if(EXITMENT != null)
			EXITMENT.Text = StringBag.GetString("QUIT");
	}
	
	public void EXITBOARDOFF()
	{
		if(_MainObject != null)
		{
			_MainObject.SetActive(false);
		}
		
		if(_Back != null)
		{
			_Back.SetActive(false);
		}
	}

	private void OKButton()
	{
		// Disposes the analytics tracker before quitting; Application.Quit has no effect in the
		// editor.
		MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.Dispose();
		Application.Quit();
	}
	
	private void CANCELButton()
	{
		// Plays the click sound and hides both objects, like EXITBOARDOFF.
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		if(_MainObject != null)
		{
			_MainObject.SetActive(false);
		}
		
		if(_Back != null)
		{
			_Back.SetActive(false);
		}
	}

}
