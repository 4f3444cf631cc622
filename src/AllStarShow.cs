/*
 * Shows stars collected out of the total possible, which is 30 per StageAlbum entry; for example,
 * 4 entries display as "n/120".
 */
using System;
using UnityEngine;

public class AllStarShow : MonoBehaviour
{
	private void OnEnable()
	{
		SysFontText sysFontText = base.transform.FindChild("StarCount/TEXT").GetComponent<SysFontText>();
		sysFontText.Text = Convert.ToString(MonoSingleton<DataSave>.inst.AllStarCheck()) + "/" + Convert.ToString(MonoSingleton<MissionBoardManager>.inst.StageAlbum.Length * 30);
	}
}
