/*
 * Two-step item tutorial. On enable, it shows a bobbing hand and a sliding text board with the
 * first localized hint, and brightens the current level's item slot. The SelectItem coroutine
 * swaps in the second hint and slides the board away. On level 2, it then starts the item event in
 * CurrentITEM.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutoItemmanager : MonoBehaviour
{
	public GameObject BlackBG;

	public Transform ItemSelectObject;

	public GameObject TextBoard;

	public tk2dTextMesh ItemTutoText1;

	public tk2dTextMesh ItemTutoText2;

	private tk2dFontData TextFontData;

	public GameObject Hand;

	private int LevelNum;

	private static int ItemNum = 0;

	private void OnDisable()
	{
		// The hand's ping-pong tween loops forever, so it is cancelled when the object is
		// disabled.
		LeanTween.cancel(Hand);
	}

	private void OnEnable()
	{
		Hand.SetActive(true);
		Hand.transform.localPosition = Hand.transform.localPosition.sY(1f);
		LeanTween.moveLocalY(Hand, 1.5f, 0.4f).setLoopPingPong().setEase(LeanTweenType.easeOutSine);
		MonoSingleton<GameManager1>.inst.TextAudio();
		LeanTween.moveLocalY(TextBoard, 0f, 0.5f).setEase(LeanTweenType.easeOutBounce);
		LeanTween.scaleX(ItemTutoText1.gameObject, 1f, 0.2f);
		ItemTutoText1.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		ItemTutoText2.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		TextFontData = MonoSingleton<DataSave>.inst.TextFontData;
		ItemTutoText1.font = TextFontData;
		ItemTutoText2.font = TextFontData;
		// Only cn, kor, jpn and eng set text; any other value leaves the mesh's existing text,
		// which is still committed below.
		switch (MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn":
			ItemTutoText1.SetText("因第一次光临 就教你怎样使用道具\n请点击画面下方 闪烁的盒子");
			break;
		case "kor":
			ItemTutoText1.SetText("처음 왔으니,\n아이템 사용법을 알려드릴게요.\n화면 아래 반짝이는 네모상자를\n선택하세요.");
			break;
		case "jpn":
			ItemTutoText1.SetText("初めてなので、\nアイテムの使用法に説明します。\n画面下の光っている四角いボックスを\nタップしてください。");
			break;
		case "eng":
			// English lines are drawn tighter with negative line spacing.
			ItemTutoText1.LineSpacing = -0.5f;
			ItemTutoText1.SetText("You are first time here,\nlet me know you hot to use item.\nClick the splendid square box\nbottom of the screen.");
			break;
		}
		ItemTutoText1.Commit();
		LevelNum = MonoSingleton<LevelManager>.inst.Level();
		if (LevelNum == 2)
		{
			// Only level 2 moves the selector, to x -9.45.
			ItemSelectObject.localPosition = ItemSelectObject.localPosition.sX(-9.45f);
		}
		// Select_Item is indexed by LevelNum - 1, so level 2 brightens element 1; LevelNum must be
		// at least 1.
		MonoSingleton<CurrentITEM>.inst.Select_Item[LevelNum - 1].GetComponent<tk2dSprite>().color = Color.white;
	}

	private IEnumerator SelectItem()
	{
		MonoSingleton<GameManager1>.inst.BtnClick();
		ItemTutoText1.gameObject.SetActive(false);
		LeanTween.scaleX(ItemTutoText2.gameObject, 1f, 0.2f);
		MonoSingleton<GameManager1>.inst.TextAudio();
		switch (MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn":
			ItemTutoText2.SetText("然后点击想消除的毛线团\n这次是免费使用噢");
			break;
		case "kor":
			ItemTutoText2.SetText("자, 그런 다음 원하는 위치를\n선택해서 실뭉치들을 없애보세요.~\n참고로 이번은 공짜랍니다.");
			break;
		case "jpn":
			ItemTutoText2.SetText("それでは次に、\n好きな位置をタップして\nかせ糸を消してみてください。~\n今回は無料ですよ。");
			break;
		case "eng":
			ItemTutoText2.LineSpacing = -0.5f;
			ItemTutoText2.SetText("Then, \nremove balls of string\non your favour place.\nWell ~ This time is free.");
			break;
		}
		ItemTutoText2.Commit();
		Hand.SetActive(false);
		// Allows 2.5 s to read the hint, then 0.5 s for the board to slide to y 25 before the
		// event starts.
		yield return new WaitForSeconds(2.5f);
		LeanTween.moveLocalY(TextBoard, 25f, 0.5f);
		yield return new WaitForSeconds(0.5f);
		if (LevelNum == 2)
		{
			MonoSingleton<CurrentITEM>.inst.Tuto_Item_EventOn(0);
		}
	}
}
