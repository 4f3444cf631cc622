/*
 * Tutorial overlay for the runway. On enable it sets the localized text, drops the board in and
 * sets StoreManager's RunWayBtn.Value to 1, which RunwayMapManager.RunwayBoardOn reads. MapTouch
 * is called by the map when the plane arrives with no stage cleared.
 */
using UnityEngine;

public class RunwayTuto : MonoBehaviour {

	public GameObject		Board;
	public tk2dTextMesh		madamText;

	public GameObject		TutoObject;
	public GameObject		RunwayBtn;
	public GameObject		Hand;

	void OnEnable() {
		madamText.font = DataSave.inst.TextFontData;

		switch(DataSave.inst.LanguageData) {
		case "cn":
			madamText.Spacing = 0;
			madamText.SetText("来来~ 冬己要去时装展,\n先去时装展 帮一下冬己.");
			break;
		case "kor":
			madamText.SetText("뚱이가 패션쇼에 가려고 하네요,\n패션쇼에 따라가서 뚱이좀 도와주세요~!!");
			break;
		case "jpn":
			madamText.Spacing = 0;
			madamText.SetText("じゃ、ドゥンがファッションショに行くから、\n先にファッションショーに行って、\nドゥンのサポートをお願いね～!!");
			break;
		case "eng":
			madamText.Spacing = 0;
			madamText.LineSpacing = -0.4f;
			madamText.SetText("Ddung is going to participate in\nthe fashion show, so go with Ddung\nfirst and help in the fashion show!! ");
			break;
		}

		// Commit applies the font, spacing and text set above.
		madamText.Commit();

		LeanTween.moveLocalY(Board, 6.0f, 0.5f).setEase(LeanTweenType.easeOutBounce);

		if( !DataSave.inst.b_SBGX ) { this.audio.Play(); }

		// The text widens to full x scale after the board has dropped in.
		LeanTween.scaleX(madamText.gameObject, 1f, 0.2f).setDelay(0.6f);

		StoreManager.inst.RunWayBtn.Value = 1.0f;
	}

	public void MapTouch() {
		TutoObject.transform.localScale = Vector3.one * 0.9f;
		TutoObject.transform.localPosition = new Vector3(-3.4f, -26, -10);
	}
}
