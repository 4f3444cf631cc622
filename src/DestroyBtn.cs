/*
 * Calls Option's Btn_Option when an "Option" object exists, then destroys the parent.
 */
using UnityEngine;

public class DestroyBtn : MonoBehaviour 
{
	private void DestoryBtn()
	{
		if(GameObject.Find("Option") != null)
			MonoSingleton<Option>.inst.Btn_Option();
		
		Destroy(transform.parent.gameObject);
	}
}
