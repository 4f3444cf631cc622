/*
 * Builds the stage-selection map each time the board is enabled, then handles taps and drags on
 * it. OnEnable reads saved progress from PlayerPrefs and DataSave, reconciles LockCount and
 * RunwayStageCount with the clear level, and writes both back. It then restyles the StageAlbum
 * buttons, places the arrow and tweens the map toward the current stage. MissionAlbumClick either
 * opens the unlock popup or loads a stage prefab. The popup buttons unlock by keys or rubies, and
 * Update pans the map only while no stage, popup or tween is active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class MissionBoardManager : MonoSingleton<MissionBoardManager>
{
	public tk2dUIItem[] StageAlbum;
	public int Clear = 0;
	public int ClearFolder = 0;
	public int ClearStage = 0;
	public bool b_MissionStageOn = false;
	public GameObject StageObject;
	public Transform MAP;
	public GameObject BlackBG;
	public GameObject StageOpen;
	public int LockCount = 0;
	public tk2dSprite[] OpenRubySprite;
	public int OpenRubyCount = 0;
	public int AlbumName = 0;
	public int RunwayStageCount = 0;
	protected Camera cCamera;
	GameObject CurrentStageArrow;
	bool MapTouch = false;
	protected int MaxPositionY = -70;
	protected GameObject cFriendStageInfo_ = null;

	void Awake()
	{
		// Cached once so OnEnable can re-show the friend panel each time the board opens.
		cFriendStageInfo_ = transform.Find("MAP/BG/FriendStageInfo").gameObject;
	}
	
	void OnEnable()
	{
		transform.FindChild("MAP/BG/STAGE/Zensaro").gameObject.SetActive(false);
		cCamera = tk2dUIManager.Instance.GetUICameraForControl(gameObject);

		MonoSingleton<LevelManager>.inst.GameType="InvalidGameType";
		
		// LockCount is how many albums are unlocked: albums with index below it have their first
		// child hidden. RunwayStageCount is how many show the "m001" sprite.
		LockCount = PlayerPrefs.GetInt("LockCount",0);
		RunwayStageCount = PlayerPrefs.GetInt("RunwayStage",0);

		Clear = MonoSingleton<DataSave>.inst.ClearLevel;
		ClearStage = Clear/10;
		
		// Each flag raises LockCount to a floor of 7, 14, 21, 28 or 34 but never lowers it, so the
		// order of these checks does not matter.
		if(PlayerPrefs.GetInt("GoldPin0",0)!=0&&LockCount<7){
			LockCount = 7;
		}
		if(PlayerPrefs.GetInt("GoldPin1",0)!=0&&LockCount<14){
			LockCount = 14;
		}
		if(PlayerPrefs.GetInt("GoldPin2",0)!=0&&LockCount<21){
			LockCount = 21;
		}
		if(PlayerPrefs.GetInt("GoldPin3",0)!=0&&LockCount<28){
			LockCount = 28;
		}
		if(PlayerPrefs.GetInt("GoldPin4",0)!=0&&LockCount<34){
			LockCount = 34;
		}
		
		// Clear counts levels, ten per stage. Clear 23 gives ClearStage 2, and a partly cleared
		// stage counts, so LockCount becomes 3. Clear 30 gives 3 and LockCount 3.
		if(Clear>10 && LockCount<ClearStage){
			if(Clear%10==0){
				LockCount = ClearStage;
			}else{
				LockCount = ClearStage+1;
			}
		}
		
		// A runway one behind ClearStage is kept. It is further behind only by a larger gap, which
		// snaps it to ClearStage. Runway 4 with ClearStage 5 stays 4, while Runway 2 becomes 5.
		// Values above ClearStage are clamped down.
		if(RunwayStageCount<ClearStage){
			if(RunwayStageCount+1!=ClearStage){
				RunwayStageCount = ClearStage;
			}
		}else if(RunwayStageCount>ClearStage){
			RunwayStageCount = ClearStage;
		}
		
		PlayerPrefs.SetInt("LockCount",LockCount);
		PlayerPrefs.SetInt("RunwayStage",RunwayStageCount);
		
		MAP.transform.localPosition=Vector3.zero.sZ(-0.5f);
		
		for(int i=0;i<StageAlbum.Length;i++)
		{				
			// OnEnable subscribes on every enable, so OnDisable must unsubscribe or clicks would
			// fire once per past enable.
			StageAlbum[i].OnClickUIItem+=MissionAlbumClick;
			StageAlbum[i].transform.localScale = Vector3.one;
			
			if(RunwayStageCount>i){
				StageAlbum[i].GetComponent<tk2dSprite>().spriteId = StageAlbum[i].GetComponent<tk2dSprite>().GetSpriteIdByName("m001");
				// SpecialRunway is read at i+1, not i. The "(Clone)" name check keeps re-enables
				// from stacking a second badge.
				if(MonoSingleton<DataSave>.inst.SpecialRunway[i+1]==1 && StageAlbum[i].transform.Find("PERFECT(Clone)")==null){
					GameObject star = Instantiate(Resources.Load("PERFECT")) as GameObject;
					star.transform.parent = StageAlbum[i].transform;
					star.transform.localScale = Vector3.one;
					star.transform.localPosition = new Vector3(-0.2f,2.0f,-0.5f);
				}
			}
			// Pulses the first "m002" album that follows an "m001" one. Index 0 has no predecessor
			// and is handled after the loop.
			if(i!=0 && StageAlbum[i-1].GetComponent<tk2dSprite>().spriteId == StageAlbum[i-1].GetComponent<tk2dSprite>().GetSpriteIdByName("m001") && StageAlbum[i].GetComponent<tk2dSprite>().spriteId == StageAlbum[i].GetComponent<tk2dSprite>().GetSpriteIdByName("m002")){				
				LeanTween.scale(StageAlbum[i].gameObject,Vector3.one*1.2f,0.4f).setLoopPingPong();					
			}
			
			if(LockCount>i){
				StageAlbum[i].transform.GetChild(0).gameObject.SetActive(false);
			}
		}
		if(StageAlbum[0].GetComponent<tk2dSprite>().spriteId == StageAlbum[0].GetComponent<tk2dSprite>().GetSpriteIdByName("m002")){				
					LeanTween.scale(StageAlbum[0].gameObject,Vector3.one*1.2f,0.4f).setLoopPingPong();					
		}

		// Clamped so the index used for FirstPos below stays inside StageAlbum. LastPlayPos of -1
		// means no stored position.
		if(ClearStage>=StageAlbum.Length){
			ClearStage = StageAlbum.Length-1;
		}
		int Pos=0;
		if(MonoSingleton<DataSave>.inst.LastPlayPos==-1){
			Pos = ClearStage;
		}else{
			Pos = MonoSingleton<DataSave>.inst.LastPlayPos;
		}
		Vector3 FirstPos = StageAlbum[Pos].transform.position;
		Vector3 SecondPos;
		if(RunwayStageCount<StageAlbum.Length-1){
			SecondPos = StageAlbum[RunwayStageCount].transform.position;
		}else{
			SecondPos = StageAlbum[StageAlbum.Length-1].transform.position;
		}
		
		if(transform.FindChild("MAP/BG/CurrentStage")!=null){
			CurrentStageArrow = transform.FindChild("MAP/BG/CurrentStage").gameObject;
		}
		if(CurrentStageArrow!=null){
			LeanTween.cancel(CurrentStageArrow);
			CurrentStageArrow.transform.position = SecondPos.pYZ(2f,-1.0f);
			
			LeanTween.moveLocalY(CurrentStageArrow,SecondPos.y+3,0.5f).setLoopPingPong ().setUseEstimatedTime(true);
		}
		
		float x=0.0f;
		float y=0.0f;
		
		// The map is shifted by the negative album position and clamped to the same bounds Update
		// enforces. FirstPos (30, 50) gives x -24 and y -50. Non-positive coordinates leave the
		// axis at 0.
		if(FirstPos.x>0.0f){
			x -= FirstPos.x;
			if(x<-24f){
				x = -24f;
			}
		}
		if(FirstPos.y>0.0f){
			y -= FirstPos.y;
			if(y<MaxPositionY){
				y = MaxPositionY;
			}
		}
		
		if(MonoSingleton<DataSave>.inst.LastMap!=-1){
			if(RunwayStageCount==MonoSingleton<DataSave>.inst.LastMap){
				// Suppresses the click sound once for this automatic reopening of the last played
				// stage.
				ClickSoundCheck = true;
				MissionAlbumClick(StageAlbum[MonoSingleton<DataSave>.inst.LastMap]);
			}
		}
		
		if(b_MissionStageOn==false){
			// MapTouch blocks dragging in Update until the tween's completion callback clears it.
			MapTouch = true;
			LeanTween.move(MAP.gameObject,new Vector2(x,y),1.0f).setOnComplete(MapTouchOn);
		}else{
			MAP.position = new Vector3(x,y,MAP.position.z);
			BlackBG.SetActive(true);
		}
		cFriendStageInfo_.SetActive(true);
	}
	void MapTouchOn(){
		MapTouch = false;
	}
	
	void OnDisable()
	{	
		for(int i=0;i<StageAlbum.Length;i++)
		{
			StageAlbum[i].OnClickUIItem-=MissionAlbumClick;
		}
	}
	
	void MissionAlbumClick(tk2dUIItem Album)
	{
		// Album object names must parse as integers equal to their StageAlbum index.
		AlbumName = int.Parse(Album.name);
		// An active first child means locked. Only the album at index LockCount, and only when it
		// also equals RunwayStageCount, opens the unlock popup. Its ruby cost is (n+1)/2 with a
		// minimum of 1, so album 5 costs 3 and albums 0 and 1 cost 1.
		if(Album.transform.GetChild(0).gameObject.activeSelf==true){
			if(LockCount==int.Parse(Album.name)){
				if(RunwayStageCount==AlbumName){
					if(MonoSingleton<DataSave>.inst.b_MissionBoard==false){
						MonoSingleton<DataSave>.inst.ClickaudioPlay();
					}
					OpenRubyCount = Mathf.Max((int.Parse(Album.name)+1)/2,1);
					StageOpenPopup(OpenRubyCount);
				}else{
					MonoSingleton<DataSave>.inst.FailaudioPlay();
					return;
				}
			}else{
				MonoSingleton<DataSave>.inst.FailaudioPlay();
				return;
			}
		}else{
			if(LockCount>int.Parse(Album.name))
			{
				// Opens only when no stage is already shown. The index is stored as LastMap so
				// OnEnable can reopen it later.
				if(b_MissionStageOn==false){
					MonoSingleton<DataSave>.inst.LastMap = int.Parse(Album.name);
					if(ClickSoundCheck==false){
						MonoSingleton<DataSave>.inst.ClickaudioPlay();
					}
					ClickSoundCheck = false;			
					
					b_MissionStageOn = true;
					StageObject = Instantiate(Resources.Load("MissionStage"+AlbumName)) as GameObject;					
					StageObject.transform.parent = this.transform;
					StageObject.transform.position=StageObject.transform.position.sXYZ(0,1.5f,MAP.position.z-8f);
					LeanTween.scale(StageObject,Vector3.one,0.3f).setEase(LeanTweenType.easeOutQuart).setUseEstimatedTime(true);	
					BlackBG.SetActive (true);
				}				
			}else{
				MonoSingleton<DataSave>.inst.FailaudioPlay();
				return;
			}
		}
	}
	
	protected bool ClickSoundCheck = false;
	
	/// <summary>
	/// Shows the cost as digit sprites named digit plus "p". For 12, slot 0 shows "2p" and slot 1
	/// shows "1p". Below 10, slot 1 is hidden.
	/// </summary>
	public void StageOpenPopup(int RubyCount)
	{		
		if(RubyCount<10){
			OpenRubySprite[0].spriteId = OpenRubySprite[0].GetSpriteIdByName(RubyCount%10+"p");
			OpenRubySprite[1].gameObject.SetActive(false);
		}else{
			OpenRubySprite[0].spriteId = OpenRubySprite[0].GetSpriteIdByName(RubyCount%10+"p");
			OpenRubySprite[1].spriteId = OpenRubySprite[1].GetSpriteIdByName(RubyCount/10+"p");
			OpenRubySprite[1].gameObject.SetActive(true);
		}
		SetKeyInfo();
		StageOpen.SetActive(true);
		BlackBG.SetActive (true);
	}
	
	public GameObject[] KeyOpenIcons;
	public GameObject[] KeyCloseIcons;
	public GameObject KeyOpenButton;
	public GameObject KeyRequestButton;
	
	protected void SetKeyInfo()
	{
		// Looks up keys for stage LockCount + 1. Icon i shows as open when i+1 is at most
		// KeyCount. Three or more keys swap the request button for the open button.
		int KeyCount = MonoSingleton<DataSave>.inst.GetStageKeyCount(LockCount + 1);
		
		for(int i=0, iCount=KeyOpenIcons.Length;i<iCount;++i)
		{
			if((i+1) <= KeyCount)
			{
				KeyOpenIcons[i].SetActive(true);
				KeyCloseIcons[i].SetActive(false);
			}
			else
			{
				KeyOpenIcons[i].SetActive(false);
				KeyCloseIcons[i].SetActive(true);
			}
		}
		
		if(3 <= KeyCount)
		{
			KeyOpenButton.SetActive(true);
			KeyRequestButton.SetActive(false);
		}
		else
		{
			KeyOpenButton.SetActive(false);
			KeyRequestButton.SetActive(true);
		}
	}
	
	public void StageOpenExit()
	{
		BlackBG.SetActive (false);
		StageOpen.SetActive(false);
	}
	
	public void Tuto_StageOpen()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		OpenRubyCount = 1;
		// Started by name, so the coroutine method name must stay Btn_StageOpen. The cost is fixed
		// at 1.
		StartCoroutine("Btn_StageOpen");
	}

	void Btn_KeyOpen()
	{
		if(b_MissionStageOn)
			return;
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		int KeyCount = MonoSingleton<DataSave>.inst.GetStageKeyCount(LockCount + 1);
		if(3 <= KeyCount)
		{
			b_MissionStageOn = true;			
			LockCount ++;
			PlayerPrefs.SetInt("LockCount",LockCount);
			// AlbumName comes from the last MissionAlbumClick. The null check keeps a second stage
			// prefab from being created.
			StageAlbum[AlbumName].transform.GetChild(0).gameObject.SetActive(false);	
			StageOpen.SetActive(false);			
			if(StageObject==null){
				StageObject = Instantiate(Resources.Load("MissionStage"+AlbumName)) as GameObject;					
				StageObject.transform.parent = this.transform;
				StageObject.transform.position=StageObject.transform.position.sXYZ(0,1.5f,MAP.position.z-8f);
				LeanTween.scale(StageObject,Vector3.one,0.5f).setDelay(0.5f);	
			}
			
			BlackBG.SetActive (true);
		}
		else
		{
			GalsafenDebug.Log("Not enough stage key");	
		}
	}

	void Btn_RequestKey()
	{
		if(b_MissionStageOn)
			return;
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();

		if(null != MonoSingleton<StoreManager>.inst.FaceBookObject)
		{
			StageOpen.SetActive(false);
			BlackBG.SetActive (false);
			FacebookScript FBScript = MonoSingleton<StoreManager>.inst.FaceBookObject.transform.parent.GetComponent<FacebookScript>();
			FBScript.RequestKeyClicked();
		}
	}
	
	IEnumerator Btn_StageOpen()
	{
		if(b_MissionStageOn)
			yield break;
		// The rubies are deducted and LockCount is saved before the 0.5 s wait, so the unlock
		// holds even if the popup animation is cut short. Too few rubies open the in-app board
		// instead.
		if(MonoSingleton<DataSave>.inst.RubyNum() >= OpenRubyCount){
			b_MissionStageOn = true;			
			LockCount ++;
			PlayerPrefs.SetInt("LockCount",LockCount);
			StageAlbum[AlbumName].transform.GetChild(0).gameObject.SetActive(false);	
			MonoSingleton<RubyInfo>.inst.FastRubyChange(-OpenRubyCount);
			MonoSingleton<RubyInfo>.inst.RubyMove(OpenRubyCount,MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-3f),new Vector3(5f,-2f,38f));
			yield return new WaitForSeconds(0.5f);
			StageOpen.SetActive(false);			
			if(StageObject==null){
				StageObject = Instantiate(Resources.Load("MissionStage"+AlbumName)) as GameObject;					
				StageObject.transform.parent = this.transform;
				StageObject.transform.position=StageObject.transform.position.sXYZ(0,1.5f,MAP.position.z-8f);
				LeanTween.scale(StageObject,Vector3.one,0.5f);	
			}
			BlackBG.SetActive (true);
		}else{
			MonoSingleton<DataSave>.inst.InAppBoardOn();
		}
	}
	
	Vector3 TouchPos;
	
	void Update()
	{			
		// Dragging needs no open stage, a closed popup, a Facebook object at zero scale, no
		// tutorial clone, no running map tween and an inactive friend panel.
		if(b_MissionStageOn==false && StageOpen.activeSelf==false && MonoSingleton<StoreManager>.inst.FaceBookObject.transform.localScale == Vector3.zero)
		{				
			if(GameObject.Find("Tutorial(Clone)")!=null || MapTouch || FBFriendStageInfoScript.bActive_)
			{
				return;
			}
			if(Input.GetMouseButtonDown(0))
			{
				TouchPos = cCamera.ScreenToWorldPoint(Input.mousePosition);
			}
			else if(Input.GetMouseButton(0))
			{
				Vector3 TempPos = cCamera.ScreenToWorldPoint(Input.mousePosition);
				// The delta is measured between frames in world space through the UI camera. Each
				// axis moves only if position plus delta stays within -24..0 horizontally and
				// MaxPositionY..0 vertically.
				Vector3 PosSubt = TempPos-TouchPos;
				TouchPos = TempPos;
				if(MAP.transform.position.x+PosSubt.x<=0.0f){
					if(MAP.transform.position.x+PosSubt.x>=-24f){
						MAP.transform.position = MAP.transform.position.pX(PosSubt.x);
					}
				}
				if(MAP.transform.position.y+PosSubt.y<=0.0f){
					if(MAP.transform.position.y+PosSubt.y>=MaxPositionY){
						MAP.transform.position = MAP.transform.position.pY(PosSubt.y);
					}
				}
			}
		}
	}
}
