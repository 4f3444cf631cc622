/*
 * Runs the runway stage map. OnEnable sets the localized message, shows the banner and starts
 * Setting, which reads the cleared stage from PlayerPrefs "RunwayStage", locks cleared stage
 * buttons and points the arrow at the next stage. Clicking that next stage flies AirPlane to it,
 * and RunwayBoardOn then picks one of three outcomes: the tutorial path when ClearStage is 0,
 * leaving when StoreManager's RunWayBtn.Value is 1, or the GoFail animation otherwise. b_airmove
 * stops further clicks once a flight has begun.
 */
using UnityEngine;
using System.Collections;

public class RunwayMapManager : MonoSingleton<RunwayMapManager> {

	public GameObject						AirPlane;
	public tk2dUIItem[]						MapBtn;
	tk2dSprite[]							MapImage;
	public int								ClearStage;

	public GameObject						Arrow;
	public GameObject						DontGo;
	public GameObject						DDung;
	public GameObject						Text;

	public tk2dSprite						CurrentNum;

	bool									b_airmove;
	public tk2dTextMesh						ddungtext;
	public GameObject						xbtn;

	public AudioClip						dontgoclip;

	
	
	void Start () {
	}

	/// <summary>
	/// Shows the RunWayCount digit, slides DontGo in, then scales DDung in at 0.2s and Text at
	/// 0.4s. Their sounds are delayed to match, unless b_SBGX is set.
	/// </summary>
	void GoFail() {
		CurrentNum.spriteId = CurrentNum.GetSpriteIdByName(DataSave.inst.RunWayCount + "p");

		LeanTween.moveY(DontGo, -3f, 0.2f);

		if( !DataSave.inst.b_SBGX ) {
			this.audio.PlayOneShot(dontgoclip);
			DDung.audio.PlayDelayed(0.3f);
		}

		LeanTween.scale(DDung, Vector3.one, 0.2f).setDelay(0.2f);

		if( !DataSave.inst.b_SBGX ) {
			Text.audio.PlayDelayed(0.5f);
		}
		
		LeanTween.scale(Text, Vector3.one, 0.2f).setDelay(0.4f);
	}

	IEnumerator Setting() {
		ClearStage = PlayerPrefs.GetInt("RunwayStage", 0);

		// The close button is hidden until at least one stage is cleared.
		if(ClearStage == 0) {
			xbtn.SetActive(false);
		}
		yield return new WaitForSeconds(0.5f);

		AirPlane.transform.position = MapBtn[0].transform.position + Vector3.back;

		MapImage = new tk2dSprite[MapBtn.Length];

		for(int i = 0; i < MapBtn.Length; i++) {
			MapImage[i] = MapBtn[i].GetComponent<tk2dSprite>();

			// Every stage up to and including ClearStage loses its collider and turns white, so
			// only later stages can be clicked.
			if(i <= ClearStage) {
				MapBtn[i].collider.enabled = false;
				MapImage[i].color = Color.white;
			}

			MapBtn[i].OnClickUIItem += GoRunway;
		}

		// The arrow appears only if a next stage exists: with 5 buttons and ClearStage 4 it is
		// hidden.
		if(ClearStage + 1 < MapBtn.Length) {
			Arrow.transform.localPosition = MapBtn[ClearStage + 1].transform.localPosition + new Vector3(0, 0.5f, -0.5f);

			LeanTween.moveY(Arrow, Arrow.transform.position.y + 0.5f, 0.5f).setLoopPingPong();
			LeanTween.scale(Arrow, Vector3.one * 1.2f, 0.5f).setLoopPingPong();
			Arrow.SetActive(true);
		}
		else {
			Arrow.SetActive(false);
		}
	}

	void OnEnable() {
		if( !DataSave.inst.b_SBGX ) { this.audio.PlayOneShot(dontgoclip); }

		ddungtext.font = DataSave.inst.TextFontData;

		switch(DataSave.inst.LanguageData) {
		case "cn":
			ddungtext.SetText("衣服不够，现在不能去");
			break;
		case "kor":
			ddungtext.SetText("옷이 부족해요~~");
			break;
		case "jpn":
			ddungtext.scale = Vector3.one;
			ddungtext.SetText("あら、衣装が足りないわ。\nもっと作ってきてね～！");
			break;
		case "eng":
			ddungtext.scale = Vector3.one;
			ddungtext.LineSpacing = -0.5f;
			ddungtext.SetText("Clothes is not enough.\nI can’t go now.");
			break;
		}

		AdmobManager.inst.BannerOn();

		b_airmove = false;

		StartCoroutine("Setting");
	}

	void GoRunway(tk2dUIItem btn) {
		// Buttons are matched by name. Only index ClearStage + 1 starts a flight; any other match
		// returns without setting b_airmove.
		if(LeanTween.isTweening(AirPlane) || b_airmove) {
			return;
		}
		for(int i = 0; i < MapBtn.Length; i++) {
			if(btn.name == MapBtn[i].name) {
				if(ClearStage + 1 != i) {
					return;
				}

				if( !DataSave.inst.b_SBGX ) { this.audio.Play(); }

				LeanTween.scale(btn.gameObject, Vector3.one * 0.8f, 0.2f).setRepeat(2).setLoopPingPong();
				
				LeanTween.move(AirPlane, MapBtn[i].transform.position + new Vector3(0, 2, -1), 1).setOnComplete(RunwayBoardOn);
			}
		}

		// Reached after a flight has started, or when the clicked item matched no button.
		b_airmove = true;
	}

	void RunwayBoardOn() {
		// With ClearStage 0, any open tutorial is told the plane arrived and the map destroys
		// itself, leaving BackBoard shown.
		if(ClearStage == 0) {
			StoreManager.inst.BackBoard.SetActive(true);
			if(GameObject.Find("RunwayTuto(Clone)") != null) {
				GameObject.Find("RunwayTuto(Clone)").GetComponent<RunwayTuto>().MapTouch();
			}
			Resources.UnloadUnusedAssets();
			Destroy(this.gameObject);
		}
		else if(StoreManager.inst.RunWayBtn.Value == 1.0f) {
			Btn_Exit();
			StoreManager.inst.BackBoard.SetActive(true);
		}
		else {
			GoFail();
		}
	}

	/// <summary>
	/// Does nothing while a RunwayTuto clone exists, so the tutorial cannot be skipped this way.
	/// </summary>
	public void Btn_Exit() {
		if(GameObject.Find("RunwayTuto(Clone)") != null) {
			return;
		}
		Resources.UnloadUnusedAssets();
		StoreManager.inst.BackBoard.SetActive(false);
		
		Destroy(this.gameObject);
	}

	void OnDisable() {
		// Pairs with BannerOn in OnEnable.
		AdmobManager.inst.BannerClose();
	}
}
