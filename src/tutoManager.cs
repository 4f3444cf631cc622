/*
 * Runs the first-play tutorial as a fixed sequence of steps. OnEnable resets the caption texts,
 * fills them for DataSave.LanguageData and shows the first map, and each call to the Next
 * coroutine advances one step. The current step is read from whichever Tutomap or TutoText object
 * is active, so the order of the else-if chain decides the flow. The chain only tests Tutomap1 to
 * Tutomap5, so once those are off the later steps are keyed on captions. Along the way it opens
 * shops, the mission board and a stage, grants rubies and gold, and destroys its own object after
 * the last step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tutoManager : MonoBehaviour 
{
	/// <summary>
	/// Starting point for the ruby and coin fly-in animations.
	/// </summary>
	public Transform Madam;
	
	/// <summary>
	/// Shared caption board; most steps place it at a start position and then bounce it to a
	/// per-step height.
	/// </summary>
	public GameObject TextBoard;
	public GameObject Tutomap1;
	public GameObject Tutomap2;
	public GameObject Tutomap3;
	public GameObject Tutomap4;
	public GameObject Tutomap5;
	public GameObject Tutomap6;
	public GameObject Tutomap7;
	public GameObject Tutomap8;
	public GameObject Tutomap9;
	public GameObject TutomapDark;
	
	public tk2dTextMesh TutoText1;
	public tk2dTextMesh TutoText2;
	public tk2dTextMesh TutoText3;
    public tk2dTextMesh TutoText4;
    public tk2dTextMesh TutoText5;
	public tk2dTextMesh TutoText6;
    public tk2dTextMesh TutoText7;
    public tk2dTextMesh TutoText8;
    public tk2dTextMesh TutoText9;
    public tk2dTextMesh TutoText10;
    public tk2dTextMesh TutoText11;
    public tk2dSprite nextSprite;

    public SysFontText Text1;
	public SysFontText Text2;
	public SysFontText Text3;
    public SysFontText Text4;
    public SysFontText Text5;
	public SysFontText Text6;
    public SysFontText Text7;
    public SysFontText Text8;
    public SysFontText Text9;
    public SysFontText Text10;
    public SysFontText Text11;


    public GameObject BtnNext;
	/// <summary>
	/// Set when Next begins a step and cleared by ClickOn when that step's caption tween ends, so
	/// taps during a transition are dropped.
	/// </summary>
	bool b_Click;

	public GameObject FixObject;
	public GameObject Dust;
	public AudioClip[] fixaudioclip;
	public GameObject Arrow;
	
	/// <summary>
	/// Plays the two fix clips 0.3 seconds apart, and skips both when DataSave.b_SBGX is set, the
	/// same flag that silences the board sounds.
	/// </summary>
	IEnumerator fixaudio()
	{
		if(MonoSingleton<DataSave>.inst.b_SBGX == true)
			yield break;
		
		audio.PlayOneShot(fixaudioclip[0]);
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(fixaudioclip[1]);
	}
	void OnEnable()
	{
		// The tk2d caption renderers are turned off here and this class never turns them back on;
		// later steps only toggle and scale their game objects.
		TutoText1.renderer.enabled = false;
		TutoText2.renderer.enabled = false;
		TutoText3.renderer.enabled = false;
        TutoText4.renderer.enabled = false;
        TutoText5.renderer.enabled = false;
		TutoText6.renderer.enabled = false;
        TutoText7.renderer.enabled = false;
        TutoText8.renderer.enabled = false;
        TutoText9.renderer.enabled = false;
        TutoText10.renderer.enabled = false;
        TutoText11.renderer.enabled = false;
        // Font size and parent position are reset on every enable, whatever an earlier run left
        // behind.
        Text1.FontSize = 60;
        Text2.FontSize = 60;
        Text3.FontSize = 60;
        Text4.FontSize = 60;
        Text5.FontSize = 60;
        Text6.FontSize = 60;
        Text7.FontSize = 60;
        Text8.FontSize = 60;
        Text9.FontSize = 60;
        Text10.FontSize = 60;
        Text11.FontSize = 60;

        Text1.transform.parent.localPosition = Vector3.zero;
        Text2.transform.parent.localPosition = Vector3.zero;
        Text3.transform.parent.localPosition = Vector3.zero;
        Text4.transform.parent.localPosition = Vector3.zero;
        Text5.transform.parent.localPosition = Vector3.zero;
        Text6.transform.parent.localPosition = Vector3.zero;
        Text7.transform.parent.localPosition = Vector3.zero;
        Text8.transform.parent.localPosition = Vector3.zero;
        Text9.transform.parent.localPosition = Vector3.zero;
        Text10.transform.parent.localPosition = Vector3.zero;
        Text11.transform.parent.localPosition = Vector3.zero;

		// Caption strings are chosen by the LanguageData codes cn, kor, jpn and eng; any other
		// value leaves the texts as they were.
		switch (MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn":
				Text1.Text = "这里是我们要制作衣服的地方.";
				Text2.Text = "这里可以边休息\n那么你就可以拿钱，\n完成比赛后红宝石.";
				Text3.Text = "这里可以玩排名赛.";
                Text4.Text = "这里是出售衣服的地方~.";
                Text5.Text = "点击指定的地方.";
				Text6.Text = "点击指定的地方.";
				Text7.Text = "下一步骤是红宝石或\n开关键要求\n第一次免费提供.";
                Text8.Text = "点击指定的地方.";
                Text9.Text = "想要制作衣服 就需要金币噢\n第一次免费提供.";
                Text10.Text = "点击指定的地方.";
                Text11.Text = "点击指定的地方.";
                break;
			case "kor":
				Text1.Text = "이곳은 우리가 앞으로 옷을\n만들어야 할 곳이랍니다.";
				Text2.Text = "이곳은 잠시 쉬면서\n머니도 얻고, 루비도 얻을 수 있어요.";
				Text3.Text = "이곳은 랭킹 게임을 하는 곳이랍니다.";
                Text4.Text = "이곳은 만든 옷을 파는 곳이랍니다.";
                Text5.Text = "손가락이 가리키는 곳을 눌러보세요.";
				Text6.Text = "손가락이 가리키는 곳을 눌러보세요.";
				Text7.Text = "스테이지를 열기 위해선 \n루비 또는 열쇠가 필요해요,\n처음이니 루비를 드릴게요.";
                Text8.Text = "손가락이 가리키는 곳을 눌러보세요.";
                Text9.Text = "옷을 만들기 위해선 골드가 필요해요,\n처음이니 골드를 드릴게요.";
                Text10.Text = "손가락이 가리키는 곳을 눌러보세요.";
                Text11.Text = "손가락이 가리키는 곳을 눌러보세요.";
                break;
			case "jpn":
				Text1.Text = "ここは、これから私たちが作ら\nないといけない衣装がある場所よ。";
				Text2.Text = "ここでは少し休みながら\n金を取るとゲームを完了した後\nにルビーができる。";
				Text3.Text = "ここはファッショショーができるの～";
                Text4.Text = "ここは作った服を売るところよ～!!!";
                Text5.Text = "指差しの位置を押してみて。";
				Text6.Text = "指差しの位置を押してみて。";
				Text7.Text = "ステージを開くためには\nルビーや鍵が必要なの。\n初めてだからルビーをあげるね。";
                Text8.Text = "指差しの位置を押してみて。";
                Text9.Text = "服を作るためにはゴールドが必要なの。\n初めてだからゴールドをあげるわ。";
                Text10.Text = "指差しの位置を押してみて。";
                Text11.Text = "指差しの位置を押してみて。";
                break;
			case "eng":
				Text1.Text = "This room is for dress storage\nwhere we will make clothes.";
				Text2.Text = "You can earn money and ruby \nafter completing game \nwhile you rest.";
				Text3.Text = "This is the place for ranking game.";
                Text4.Text = "This is the place to sell clothes.";
                Text5.Text = "Click where the finger points.";
				Text6.Text = "Click where the finger points.";
				Text7.Text = "Ruby or key is necessary to open \nthe stage.You are first here\n so I will give you\nfree ruby.";
                Text8.Text = "Click where the finger points.";
                Text9.Text = "Gold is necessary to make clothes.\nYou are first here so I will give you\nfree gold.";
                Text10.Text = "Click where the finger points.";
                Text11.Text = "Click where the finger points.";
                break;
		}

        // The next button hides its system-font label and shows a sprite named by the
        // language-specific file name for next.
        nextSprite.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        nextSprite.spriteId = nextSprite.GetSpriteIdByName(BraroRa.Lang.GetFileName("next", string.Empty));

        Tutomap1.SetActive(true);
		
		// The board drops in after 0.5 seconds, and BtnOn reveals BtnNext only when the first
		// caption's scale tween ends, about 1.2 seconds in.
		LeanTween.moveLocalY(TextBoard, -2,0.5f).setEase(LeanTweenType.easeOutBounce).setDelay(0.5f); 
		
		if(MonoSingleton<DataSave>.inst.b_SBGX == false)
			audio.PlayDelayed(0.5f);
		
		LeanTween.scaleX(TutoText1.gameObject, 1,0.2f).setDelay(1).setOnComplete(BtnOn);
	}
	void BtnOn()
	{
		BtnNext.SetActive(true);
	}
	/// <summary>
	/// Completion callback of each step's caption tween; it reopens Next for the following tap.
	/// </summary>
	void ClickOn()
	{
		b_Click = false;
	}
	void BoardSound()
	{
		if(MonoSingleton<DataSave>.inst.b_SBGX == false)
			audio.Play();
	}
	IEnumerator Next()
	{
		if(b_Click == true)
			yield break;
		b_Click = true;
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		// Step 1 to 2 swaps the first map and caption for the second and slides the board in from
		// x -35 to 0.
		if(Tutomap1.activeSelf == true)
		{

			TutoText1.gameObject.SetActive(false);
			Tutomap1.SetActive(false);
			Tutomap2.SetActive(true);
			TutoText2.gameObject.SetActive(true);
			TextBoard.transform.localPosition = new Vector3(-35, -5,-1);
			
			LeanTween.moveLocalX(TextBoard, 0,0.3f).setEase(LeanTweenType.easeOutBounce);
			
			BoardSound();
			// The caption tween also times the step, because ClickOn fires only after its 0.3
			// second delay plus 0.2 second run.
			LeanTween.scaleX(TutoText2.gameObject, 1,0.2f).setOnComplete(ClickOn).setDelay(0.3f);
		}
		else if(Tutomap2.activeSelf)
		{
			// Steps 2 to 4 set the board at y 25 and bounce it down to a height that differs per
			// step.
			TextBoard.transform.localPosition = new Vector3(0, 25,-1);
			
			LeanTween.moveLocalY(TextBoard, 4,0.3f).setEase(LeanTweenType.easeOutBounce);
			BoardSound();
			TutoText2.gameObject.SetActive(false);
			Tutomap2.SetActive(false);
			Tutomap3.SetActive(true);
			TutoText3.gameObject.SetActive(true);
			LeanTween.scaleX(TutoText3.gameObject, 1,0.2f).setOnComplete(ClickOn).setDelay(0.3f);
		}
		else if(Tutomap3.activeSelf)
		{
			TextBoard.transform.localPosition = new Vector3(0, 25,-1);
			
			LeanTween.moveLocalY(TextBoard, 6,0.3f).setEase(LeanTweenType.easeOutBounce);
			BoardSound();
			TutoText3.gameObject.SetActive(false);
			Tutomap3.SetActive(false);
			Tutomap4.SetActive(true);
			TutoText4.gameObject.SetActive(true);
			LeanTween.scaleX(TutoText4.gameObject, 1,0.2f).setOnComplete(ClickOn).setDelay(0.3f);
		}
		else if(Tutomap4.activeSelf)
		{
			// Step 4 starts the shop openings as coroutines on StoreManager, so they run on that
			// object rather than on this one. It also sets an open count of 4 for shops 2 to 5.
			BoardSound();
			TutoText4.gameObject.SetActive(false);
			Tutomap4.SetActive(false);
			
			// 상점 열어보라 하고 
			MonoSingleton<StoreManager>.inst.StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[0].TutoOpenShop());
			MonoSingleton<StoreManager>.inst.StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[1].TutoOpenShop2());
			MonoSingleton<StoreManager>.inst.StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[2].OpenShop());
			MonoSingleton<DataSave>.inst.ShopInfo[2].ShopOpenCount = 4;
			
			MonoSingleton<StoreManager>.inst.StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[3].OpenShop());
			MonoSingleton<StoreManager>.inst.StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[4].OpenShop());
			MonoSingleton<StoreManager>.inst.StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[5].OpenShop());
			MonoSingleton<DataSave>.inst.ShopInfo[3].ShopOpenCount = 4;
			MonoSingleton<DataSave>.inst.ShopInfo[4].ShopOpenCount = 4;
			MonoSingleton<DataSave>.inst.ShopInfo[5].ShopOpenCount = 4;
			
			// 잠시 대기해서
			// 빨간손가락 보여주고(위치조정)
			// 스테이지 선택하라 한다
			TextBoard.transform.localPosition = new Vector3(0, -25,-1);
			// b_Click stays set through this 8-second wait, so taps are ignored until the
			// TutoText5 tween ends and ClickOn runs.
			yield return new WaitForSeconds(8);
			LeanTween.moveLocalY(TextBoard, -12,0.3f).setEase(LeanTweenType.easeOutBounce);
			
			Tutomap5.SetActive(true);
			TutoText5.gameObject.SetActive(true);
			
			BtnNext.SetActive(false);	// 스테이지 선택이므로 버튼을 끈다.

			
			Arrow.SetActive(true);
			LeanTween.scaleX(TutoText5.gameObject, 1,0.2f).setOnComplete(ClickOn);
			// The arrow ping-pongs between its position and the target until a later step cancels
			// the loop with LeanTween.cancel.
			LeanTween.move(Arrow, new Vector3(-2, 4.5f, -11),0.5f).setLoopPingPong();
		}
		else if(Tutomap5.activeSelf)
		{
			BoardSound();
			TextBoard.transform.localPosition = new Vector3(0, -25,-1);
			LeanTween.moveLocalY(TextBoard, -4,0.3f).setEase(LeanTweenType.easeOutBounce);
			// Cancelling stops the previous ping-pong loop before the arrow is moved and given a
			// new one.
			LeanTween.cancel(Arrow);
			Tutomap5.SetActive(false);
			TutoText5.gameObject.SetActive(false);
			MonoSingleton<StoreManager>.inst.MissionBoard.SetActive(true);
			Arrow.transform.position = new Vector3(2 ,-16 ,-11);
			Arrow.SetActive(true);
			// 퀘스트보드
			Tutomap6.SetActive(true);
			TutoText6.gameObject.SetActive(true);
			LeanTween.scaleX(TutoText6.gameObject, 1,0.2f).setOnComplete(ClickOn);
			LeanTween.move(Arrow, new Vector3(3, -17, -11),0.5f).setLoopPingPong();
			TextBoard.transform.localPosition = new Vector3(0, 25,-1);
			
		}
		else if(TutoText6.gameObject.activeSelf)
		{
			BoardSound();
			Tutomap6.SetActive(false);
			TutoText6.gameObject.SetActive(false);
			// Step 6 asks MissionBoardManager for the opening popup of stage 1 and dims the screen
			// with TutomapDark while BtnNext returns.
			LeanTween.moveLocalY(TextBoard, 7.4f,0.3f).setEase(LeanTweenType.easeOutBounce);
			// 스테이지개방
			MonoSingleton<MissionBoardManager>.inst.StageOpenPopup(1);
			BtnNext.SetActive(true);	// 다음 눌러서 진행한다.
			LeanTween.cancel(Arrow);
			Arrow.SetActive(false);
			TutoText7.gameObject.SetActive(true);
			TutomapDark.SetActive(true);
			LeanTween.scaleX(TutoText7.gameObject, 1,0.2f).setOnComplete(ClickOn);
		}
		else if(TutoText7.gameObject.activeSelf)
		{
			BoardSound();
			// Step 7 swaps the dark overlay for Tutomap7, hides BtnNext, and shows the caption
			// that points at the arrow.
			TextBoard.transform.localPosition = new Vector3(0, 25f,-1);
			TutomapDark.SetActive(false);
			Tutomap7.SetActive(true);
			TutoText7.gameObject.SetActive(false);
			BtnNext.SetActive(false);
			
			MonoSingleton<DataSave>.inst.ClickaudioPlay();
			
			TutoText8.gameObject.SetActive(true);
			// Grants rubies through FastRubyChange with 11, then animates 20 rubies from Madam's
			// position to the ruby counter.
			MonoSingleton<RubyInfo>.inst.FastRubyChange(11,false,string.Empty,string.Empty);
			MonoSingleton<RubyInfo>.inst.RubyMove(20,Madam.transform.position.pZ(-10)
				,MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(Madam.position.z-10)); 		
			LeanTween.cancel(Arrow);
			Arrow.SetActive(true);
			Arrow.transform.position = new Vector3(9 ,-4 ,-11);
			LeanTween.move(Arrow, new Vector3(10.5f ,-6 ,-11),0.5f).setLoopPingPong();
			LeanTween.scaleX(TutoText8.gameObject, 1,0.2f).setOnComplete(ClickOn);
			LeanTween.moveLocalY(TextBoard, 7.4f,0.3f).setEase(LeanTweenType.easeOutBounce);
			
		}
		else if(TutoText8.gameObject.activeSelf)
		{
			BoardSound();
			Tutomap7.SetActive(false);
			LeanTween.cancel(Arrow);
			Arrow.SetActive(false);
			// Step 8 opens the stage through MissionBoardManager and waits one second before
			// showing the gold caption; b_Click stays set during the wait.
			MonoSingleton<MissionBoardManager>.inst.Tuto_StageOpen();
			BtnNext.SetActive(true);	// 다음 눌러서 진행한다.
			TextBoard.transform.localPosition = new Vector3(0, -25f,-1);
			TutoText8.gameObject.SetActive(false);
			yield return new WaitForSeconds(1);
			TutoText9.gameObject.SetActive(true);
			TutomapDark.SetActive(true);
			LeanTween.scaleX(TutoText9.gameObject, 1,0.2f).setOnComplete(ClickOn);
			LeanTween.moveLocalY(TextBoard, -5,0.3f).setEase(LeanTweenType.easeOutBounce);
		}
		else if(TutoText9.gameObject.activeSelf)
		{
			// Step 9 removes the dark overlay, shows Tutomap8, grants gold and hides BtnNext
			// again.
			BoardSound();
			Tutomap7.SetActive(false);
			TutomapDark.SetActive(false);
			Tutomap8.SetActive(true);
			
			// Adds 3000 gold and animates 30 coins from Madam to the coin counter.
			MonoSingleton<MoneyInfo>.inst.MoneyChange(3000);
			
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30,Madam.transform.position.pZ(-10)
									,MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.sZ(Madam.position.z-10))); 
			
			Arrow.SetActive(true);
			Arrow.transform.position = new Vector3(-3 ,6.9f ,-11);
			LeanTween.move(Arrow, new Vector3(-2 ,5.9f ,-11),0.5f).setLoopPingPong();
			
			TutoText9.gameObject.SetActive(false);
			TutoText10.gameObject.SetActive(true);
			LeanTween.scaleX(TutoText10.gameObject, 1,0.2f).setOnComplete(ClickOn);
			LeanTween.moveLocalY(TextBoard, -5,0.3f).setEase(LeanTweenType.easeOutBounce);
			BtnNext.SetActive(false);
		}
		else if(TutoText10.gameObject.activeSelf)
		{
			// Step 10 lifts the board to y 12, prepares the mission buy board, and moves the arrow
			// for the final caption.
			TextBoard.transform.localPosition = new Vector3(0, 25,-1);
			
			LeanTween.moveLocalY(TextBoard, 12,0.3f).setEase(LeanTweenType.easeOutBounce);
			
			Tutomap8.SetActive(false);
			BoardSound();
			BtnNext.SetActive(false);
			
			// Hides every child of the buy board's TextBoard before TutoMissionBoardOn is called.
			for(int i = 0; i < MonoSingleton<StoreManager>.inst.MissionBuyBoard.transform.Find("TextBoard").childCount; i++)
				MonoSingleton<StoreManager>.inst.MissionBuyBoard.transform.Find("TextBoard").GetChild(i).gameObject.SetActive(false);
			MonoSingleton<StoreManager>.inst.TutoMissionBoardOn();
			
			TutoText10.gameObject.SetActive(false);
			TutoText11.gameObject.SetActive(true);
			LeanTween.cancel(Arrow);
			Arrow.SetActive(true);
			Arrow.transform.position = new Vector3(2.5f, -16.5f ,-11);
			LeanTween.move(Arrow, new Vector3(4.5f, -18.5f ,-11),0.5f).setLoopPingPong();
			LeanTween.scaleX(TutoText11.gameObject, 1,0.2f).setOnComplete(ClickOn);
			
			// Parented to MissionBuyBoard rather than to this object, so the StarBoard outlives
			// the Destroy in the last step, and StoreManager keeps the reference.
			MonoSingleton<StoreManager>.inst.StarBoard = Instantiate(Resources.Load("StarBoard")) as GameObject;
			MonoSingleton<StoreManager>.inst.StarBoard.transform.parent = MonoSingleton<StoreManager>.inst.MissionBuyBoard.transform;
			MonoSingleton<StoreManager>.inst.StarBoard.transform.localScale = new Vector3(0.5f,0.5f,1);
			MonoSingleton<StoreManager>.inst.StarBoard.transform.localPosition = Vector3.zero.sYZ(-5, -2);
			Tutomap9.SetActive(true);
			collider.enabled = false;

		}
		else if(TutoText11.gameObject.activeSelf)
		{
			Tutomap9.SetActive(false);
			
			BoardSound();
			
			// The last step adds 1000 gold and runs its 10-coin animation on MoneyInfo, because
			// the Destroy that follows stops coroutines started on this component.
			MonoSingleton<MoneyInfo>.inst.MoneyChange(1000);
			
			MonoSingleton<MoneyInfo>.inst.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10,Madam.transform.position.pZ(-5)
									,MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.sZ(Madam.position.z))); 
			
			// Destroying the object ends the tutorial and also stops this Next coroutine.
			Destroy(gameObject);
		}
	}
}
