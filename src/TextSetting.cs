/*
 * On each enable, sets the sibling SysFontText to the localized string for LangTitle; language
 * code 6 gets the cached original size minus 10, so re-enabling does not compound the reduction.
 */
using UnityEngine;

public class TextSetting : MonoBehaviour 
{
	public string LangTitle;
	SysFontText Text;
	int iOriginalFontSize_;
	
	void Awake()
	{
		if(GetComponent<SysFontText>() != null)
		{		
			Text = GetComponent<SysFontText>();
			iOriginalFontSize_ = Text.FontSize;
		}
	}
	
	void OnEnable()
	{
		if(Text != null && LangTitle != string.Empty )
		{		
			// 문자셋팅
			if(LangTitle == "CS_TITLE")
				LangTitle = "COUPON";
			
			Text.Text = BraroRa.Lang.Get(LangTitle);
			if(MonoSingleton<DataSave>.inst.iLangCode == 6)
			{
				Text.FontSize = iOriginalFontSize_- 10;
			}
			
		}
	}
}
