/*
 * Shows the player's ruby total as up to five digit sprites and animates every change to it. Start
 * draws the stored total once. RubyChange and FastRubyChange both apply a signed delta to storage,
 * update the use, buy or gain counters and, for purchases, send a log entry. RubyChange then lets
 * the CRubyChange coroutine count the display from CurrentRuby to ChangeRuby one step at a time,
 * while FastRubyChange draws the final value at once. RubyMove flies pooled ruby objects from a
 * start point to an end point and pulses RubyObject as they arrive.
 */
using UnityEngine;
using System.Collections;

public class RubyInfo : MonoSingleton<RubyInfo> {

	/// <summary>
	/// Indexed by decimal place: 0 is ones, 1 tens, up to 4 for ten-thousands. Every redraw writes
	/// indices 0 to 4, so at least five sprites must be assigned.
	/// </summary>
	public tk2dSprite[]					RubySprite;
	/// <summary>
	/// The value being shown while CRubyChange counts; ChangeRuby is the value it counts toward.
	/// </summary>
	public int							CurrentRuby = 0;
	public int							ChangeRuby = 0;
	/// <summary>
	/// Set on each RubyMove call to stagger the rubies' durations by their index.
	/// </summary>
	float 								DelayTime;

	public GameObject					pf_Ruby;
	/// <summary>
	/// Pool of five pf_Ruby instances under this transform, built in Start; RubyMove draws from it
	/// with nextFree.
	/// </summary>
	ObjectRecycler						rc_Ruby;

	public GameObject					RubyObject;

	void Awake () {
		this.GetComponent<tk2dUISoundItem>().enabled = false;
	}

	void Start () {
		rc_Ruby = new ObjectRecycler(pf_Ruby, 5, transform);

		CurrentRuby = DataSave.inst.RubyNum();

		if(CurrentRuby >= 0) {
			// Turns on one sprite per digit, so 347 enables sprites 0 to 2. Higher sprites are
			// left as they are.
			for(int i = 0; i < CurrentRuby.ToString().Length; i++) {
				RubySprite[i].gameObject.SetActive(true);
			}

			// Each digit picks the sprite named digit plus "p". For 347 the names are "7p", "4p",
			// "3p", "0p", "0p".
			RubySprite[0].spriteId = RubySprite[0].GetSpriteIdByName((CurrentRuby % 10) + "p");
			RubySprite[1].spriteId = RubySprite[1].GetSpriteIdByName((CurrentRuby / 10 % 10) + "p");
			RubySprite[2].spriteId = RubySprite[2].GetSpriteIdByName((CurrentRuby / 100  % 10) + "p");
			RubySprite[3].spriteId = RubySprite[3].GetSpriteIdByName((CurrentRuby / 1000  % 10) + "p");
			RubySprite[4].spriteId = RubySprite[4].GetSpriteIdByName((CurrentRuby / 10000  % 10) + "p");
		} else {
			// A negative total shows its magnitude with the "g" sprite names.
			int tRubyCount = Mathf.Abs(CurrentRuby);

			// ToString includes the minus sign, so Length - 1 is the digit count: -25 gives "-25"
			// and enables two sprites.
			for(int i = 0; i < CurrentRuby.ToString().Length - 1; i++) {
				RubySprite[i].gameObject.SetActive(true);
			}

			RubySprite[0].spriteId = RubySprite[0].GetSpriteIdByName((tRubyCount % 10) + "g");
			RubySprite[1].spriteId = RubySprite[1].GetSpriteIdByName((tRubyCount / 10 % 10) + "g");
			RubySprite[2].spriteId = RubySprite[2].GetSpriteIdByName((tRubyCount / 100  % 10) + "g");
			RubySprite[3].spriteId = RubySprite[3].GetSpriteIdByName((tRubyCount / 1000  % 10) + "g");
			RubySprite[4].spriteId = RubySprite[4].GetSpriteIdByName((tRubyCount / 10000  % 10) + "g");
		}

		// Sets the local Y of the ones and tens sprites to 0; CRubyChange bobs these two.
		RubySprite[0].transform.localPosition = new Vector3(RubySprite[0].transform.localPosition.x , 0, 0);
		RubySprite[1].transform.localPosition = new Vector3(RubySprite[1].transform.localPosition.x , 0, 0);
	}

	void RubyPopUp() {
		// In the Store scene, no popup opens while StoreFastBoard is showing.
		if(Application.loadedLevelName == "Store"
		   && StoreManager.inst.StoreFastBoard.gameObject.activeSelf)
			return;

		DataSave.inst.InAppBoardOn();
	}

	
	/// <summary>
	/// GetRubyNumber is a signed delta. bBuy marks a purchase, which changes the counter that is
	/// updated and enables the network log.
	/// </summary>
	public void RubyChange(int GetRubyNumber, bool bBuy = false) {
		if( !DataSave.inst.b_SBGX ) { this.audio.Play(); }

		// Log values are read before GainRuby changes the stored total.
		int tLog_From		= DataSave.inst.RubyNum();
		int tLog_To			= tLog_From + GetRubyNumber;
		int tLog_RubyCount	= DataSave.inst.ClearLevel;
		int tLog_StarCount	= DataSave.inst.AllStarCheck();

		CurrentRuby = DataSave.inst.RubyNum();
		ChangeRuby = DataSave.inst.RubyNum() + GetRubyNumber;
		// Stopping first keeps a single counter running. A restart begins from the stored total,
		// not from a partly animated value.
		StopCoroutine("CRubyChange");
		StartCoroutine("CRubyChange");
		// Storage changes at once; only the display catches up over later frames.
		DataSave.inst.GainRuby(GetRubyNumber);

		// A negative delta adds its size to the use count. A positive delta goes to the buy count
		// if bBuy, else to the gain count. Zero adds 0 to the gain count.
		if( GetRubyNumber < 0 ) {
			DataSave.inst.iRubyUseCount_	+= -GetRubyNumber;
		}
		else if( bBuy ) {
			DataSave.inst.iRubyBuyCount_	+= GetRubyNumber;
		}
		else {
			DataSave.inst.iRubyGainCount_	+= GetRubyNumber;
		}

		// The purchase log is sent only when the device reports some network reachability;
		// otherwise nothing is sent.
		if( bBuy && Application.internetReachability != NetworkReachability.NotReachable ) {
			var tData				= new Hashtable();

			tData.Add("LogType",	"BuyRuby");
			tData.Add("UDID",		SystemInfo.deviceUniqueIdentifier);
			tData.Add("From",		tLog_From.ToString());
			tData.Add("To",			tLog_To.ToString());
			tData.Add("Amount",		GetRubyNumber.ToString());
			tData.Add("Level",		tLog_RubyCount.ToString());
			tData.Add("Star",		tLog_StarCount.ToString());

			BraroRa.Utils.SendLog(tData);
		}
	}

	/// <summary>
	/// Same storage and counter work as RubyChange, but the final value is drawn immediately, with
	/// no count-up. The log also carries the order and product ids.
	/// </summary>
	public void FastRubyChange(int GetRubyNumber, bool bBuy = false,
	                           string sOrderID = "", string sProductID = "") {
		if( !DataSave.inst.b_SBGX ) { this.audio.Play(); }

		int tLog_From		= DataSave.inst.RubyNum();
		int tLog_To			= tLog_From + GetRubyNumber;
		int tLog_RubyCount	= DataSave.inst.ClearLevel;
		int tLog_StarCount	= DataSave.inst.AllStarCheck();

		ChangeRuby = DataSave.inst.RubyNum() + GetRubyNumber;

		for(int i = 0; i < RubySprite.Length; i++) {
			RubySprite[i].gameObject.SetActive(false);
		}
		// Hides all digits, then shows as many as ChangeRuby has.
		for(int i = 0; i < ChangeRuby.ToString().Length; i++) {
			// The child named "GameObject" is scaled by digit count: 4 digits give 0.8, 5 or more
			// give 0.65, fewer give 1. The result depends only on the length, not on i.
			if(ChangeRuby.ToString().Length == 4) {
				this.transform.FindChild("GameObject").localScale = Vector3.one * 0.8f;
			}
			else if(ChangeRuby.ToString().Length >= 5) {
				this.transform.FindChild("GameObject").localScale = Vector3.one * 0.65f;
			}
			else {
				this.transform.FindChild("GameObject").localScale = Vector3.one;
			}
			RubySprite[i].gameObject.SetActive(true);
		}
		DataSave.inst.GainRuby(GetRubyNumber);

		if( GetRubyNumber < 0 ) {
			DataSave.inst.iRubyUseCount_	+= -GetRubyNumber;
		}
		else if( bBuy ) {
			DataSave.inst.iRubyBuyCount_	+= GetRubyNumber;
		}
		else {
			DataSave.inst.iRubyGainCount_	+= GetRubyNumber;
		}

		RubySprite[0].spriteId = RubySprite[0].GetSpriteIdByName((ChangeRuby % 10) + "p");
		RubySprite[1].spriteId = RubySprite[1].GetSpriteIdByName((ChangeRuby / 10 % 10) + "p");
		RubySprite[2].spriteId = RubySprite[2].GetSpriteIdByName((ChangeRuby / 100  % 10) + "p");
		RubySprite[3].spriteId = RubySprite[3].GetSpriteIdByName((ChangeRuby / 1000  % 10) + "p");
		RubySprite[4].spriteId = RubySprite[4].GetSpriteIdByName((ChangeRuby / 10000  % 10) + "p");

		for(int i = 0; i < RubySprite.Length; i++) {
			// Each sprite pulses to 1.4 and back twice. Every completion calls OriScale, which
			// resets all sprites to scale 1.
			LeanTween.scale(RubySprite[i].gameObject, Vector3.one * 1.4f, 0.1f).setLoopPingPong().setRepeat(2).setOnComplete(OriScale).setUseEstimatedTime(true);
		}

		if( bBuy && Application.internetReachability != NetworkReachability.NotReachable ) {
			var tData				= new Hashtable();

			tData.Add("LogType",	"BuyRuby");
			tData.Add("UDID",		SystemInfo.deviceUniqueIdentifier);
			tData.Add("OrderID",	sOrderID);
			tData.Add("ProductID",	sProductID);
			tData.Add("From",		tLog_From.ToString());
			tData.Add("To",			tLog_To.ToString());
			tData.Add("Amount",		GetRubyNumber.ToString());
			tData.Add("Level",		tLog_RubyCount.ToString());
			tData.Add("Star",		tLog_StarCount.ToString());

			BraroRa.Utils.SendLog(tData);
		}
	}

	void OriScale() {
		for(int i = 0; i < RubySprite.Length; i++) {
			RubySprite[i].transform.localScale = Vector3.one;
		}
	}

	public void RubyMove(int Count, Vector3 StartPos, Vector3 EndPos) {
		// Count pooled rubies each follow a four-point path from StartPos to EndPos, with their z
		// set to EndPos.z.
		GameObject[] Ruby = new GameObject[Count];

		// Later rubies take longer. For Count 20, DelayTime is 0.01, so ruby 19 takes 0.2 + 0.19 =
		// 0.39s.
		if(Count <= 10) {
			DelayTime = 0.05f;
		}
		else if(Count <= 50) {
			DelayTime = 0.01f;
		}
		else if(Count <= 100) {
			DelayTime = 0.005f;
		}
		else {
			DelayTime = 0.0001f;
		}

		for(int i = 0; i < Count; i++) {
			Ruby[i] = rc_Ruby.nextFree.gameObject;
			Ruby[i].transform.position = StartPos;
			Ruby[i].transform.localScale = Vector3.one;

			{
				LeanTween.scale(Ruby[i], Vector3.one * 1.5f, 0.2f + (DelayTime * i)).setLoopPingPong().setRepeat(2).setUseEstimatedTime(true);
			}


			// The midpoint x values use this offset directly rather than adding it to StartPos.x:
			// the first midpoint gets half of it, the second all of it.
			float tRubyRandomX = Random.Range(-10.0f, 10.0f);

			// In BoxGameScene every ruby uses a fixed 0.5s flight with no stagger.
			if(Application.loadedLevelName == "BoxGameScene") {
				Vector3[] rpath = new Vector3[]{new Vector3(StartPos.x, StartPos.y, EndPos.z),
					new Vector3(tRubyRandomX / 2, ((StartPos.y - EndPos.y) / 3), EndPos.z),
					new Vector3(tRubyRandomX, ((StartPos.y - EndPos.y) / 2), EndPos.z), EndPos};
				LeanTween.move(Ruby[i], rpath, 0.5f).setOrientToPath(false).setEase(LeanTweenType.easeInSine).setUseEstimatedTime(true);
				// RubyMoving waits as long as the flight takes and then returns the object to the
				// pool by deactivating it.
				StartCoroutine(RubyMoving(Ruby[i], 0.5f));
			}
			else {
				Vector3[] rpath = new Vector3[]{new Vector3(StartPos.x, StartPos.y, EndPos.z),
					new Vector3(tRubyRandomX / 2, ((StartPos.y - EndPos.y) / 3), EndPos.z),
					new Vector3(tRubyRandomX, ((StartPos.y - EndPos.y) / 2), EndPos.z), EndPos};
				LeanTween.move(Ruby[i], rpath, 0.2f + (DelayTime * i)).setOrientToPath(false).setEase(LeanTweenType.easeInSine).setUseEstimatedTime(true);
				StartCoroutine(RubyMoving(Ruby[i], 0.2f + (DelayTime * i)));
			}
		}
	}

	IEnumerator RubyMoving(GameObject obj, float Delaytime) {
		// With timeScale 0 the object is hidden at once. WaitForSeconds counts scaled time, so the
		// rest of the coroutine then waits until time runs again.
		if(Time.timeScale == 0) {
			obj.SetActive(false);
			obj.transform.localScale = Vector3.one;
		}

		yield return new WaitForSeconds(Delaytime + 0.005f);

		// The tweening check keeps many arrivals from stacking pulses on RubyObject; one pulse
		// runs at a time.
		if( !LeanTween.isTweening(RubyObject) ) {
			LeanTween.scale(RubyObject, Vector3.one * 1.4f, 0.1f).setRepeat(2).setLoopPingPong().setOnComplete(RubyObjectOriScale).setUseEstimatedTime(true);
		}

		obj.SetActive(false);
		obj.transform.localScale = Vector3.one;
	}

	public void RubyObjectOriScale() {
		RubyObject.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Counts up at 0.01s per step and down at 0.05s per step, so gaining 100 takes about 1s and
	/// losing 100 about 5s.
	/// </summary>
	public IEnumerator CRubyChange() {
		if(CurrentRuby < ChangeRuby) {
			// The ones sprite bobs for the whole count. The tens sprite gets one bob each time the
			// value reaches a multiple of 10, and its Y is reset on every other step.
			LeanTween.moveLocalY(RubySprite[0].gameObject, 0.1f, 0.05f).setLoopPingPong().setUseEstimatedTime(true);
			while(CurrentRuby < ChangeRuby) {
				yield return new WaitForSeconds(0.01f);

				CurrentRuby += 1;

				if(CurrentRuby % 10 == 0) {
					LeanTween.moveLocalY(RubySprite[1].gameObject, 0.1f, 0.05f).setUseEstimatedTime(true);
					// Reaching a new ten re-enables sprites up to ChangeRuby's digit count, so
					// going from 99 to 100 shows the hundreds sprite.
					for(int i = 0; i < ChangeRuby.ToString().Length; i++) {
						if(!RubySprite[i].gameObject.activeSelf) {
							RubySprite[i].gameObject.SetActive(true);
						}
					}
				}
				else {
					RubySprite[1].transform.localPosition = new Vector3(RubySprite[1].transform.localPosition.x , 0, 0);
				}

				RubySprite[0].spriteId = RubySprite[0].GetSpriteIdByName((CurrentRuby % 10) + "p");
				RubySprite[1].spriteId = RubySprite[1].GetSpriteIdByName((CurrentRuby / 10 % 10) + "p");
				RubySprite[2].spriteId = RubySprite[2].GetSpriteIdByName((CurrentRuby / 100  % 10) + "p");
				RubySprite[3].spriteId = RubySprite[3].GetSpriteIdByName((CurrentRuby / 1000  % 10) + "p");
				RubySprite[4].spriteId = RubySprite[4].GetSpriteIdByName((CurrentRuby / 10000  % 10) + "p");
			}

			// Stops the bobbing and returns both sprites to Y 0.
			LeanTween.cancel(RubySprite[0].gameObject);
			LeanTween.cancel(RubySprite[1].gameObject);
			
			RubySprite[0].transform.localPosition = new Vector3(RubySprite[0].transform.localPosition.x , 0, 0);
			RubySprite[1].transform.localPosition = new Vector3(RubySprite[1].transform.localPosition.x , 0, 0);
		}
		else if(CurrentRuby > ChangeRuby) {
			LeanTween.moveLocalY(RubySprite[0].gameObject, -0.1f, 0.05f).setLoopPingPong().setUseEstimatedTime(true);
			while(CurrentRuby > ChangeRuby) {
				yield return new WaitForSeconds(0.05f);

				CurrentRuby -= 1;

				if(CurrentRuby % 10 == 0) {
					LeanTween.moveLocalY(RubySprite[1].gameObject, -0.1f, 0.05f).setUseEstimatedTime(true);
				}
				else {
					RubySprite[1].transform.localPosition = new Vector3(RubySprite[1].transform.localPosition.x , 0, 0);
				}

				// Hides sprites above the current digit count, so going from 100 to 99 hides
				// sprite 2.
				for(int i = CurrentRuby.ToString().Length; i < RubySprite.Length; i++) {
					RubySprite[i].gameObject.SetActive(false);
				}

				RubySprite[0].spriteId = RubySprite[0].GetSpriteIdByName((CurrentRuby % 10) + "p");
				RubySprite[1].spriteId = RubySprite[1].GetSpriteIdByName((CurrentRuby / 10 % 10) + "p");
				RubySprite[2].spriteId = RubySprite[2].GetSpriteIdByName((CurrentRuby / 100  % 10) + "p");
				RubySprite[3].spriteId = RubySprite[3].GetSpriteIdByName((CurrentRuby / 1000  % 10) + "p");
				RubySprite[4].spriteId = RubySprite[4].GetSpriteIdByName((CurrentRuby / 10000  % 10) + "p");
			}

			LeanTween.cancel(RubySprite[0].gameObject);
			LeanTween.cancel(RubySprite[1].gameObject);
			
			RubySprite[0].transform.localPosition = new Vector3(RubySprite[0].transform.localPosition.x , 0, 0);
			RubySprite[1].transform.localPosition = new Vector3(RubySprite[1].transform.localPosition.x , 0, 0);
		}

		// Final layout is redone whichever way the count went, including when the two values were
		// already equal.
		for(int i = 0; i < RubySprite.Length; i++) {
			RubySprite[i].gameObject.SetActive(false);
		}

		for(int i = 0; i < ChangeRuby.ToString().Length; i++) {
			if(ChangeRuby.ToString().Length == 4) {
				this.transform.FindChild("GameObject").localScale = Vector3.one * 0.8f;
			}
			else if(ChangeRuby.ToString().Length >= 5) {
				this.transform.FindChild("GameObject").localScale = Vector3.one * 0.65f;
			}
			else {
				this.transform.FindChild("GameObject").localScale = Vector3.one;
			}

			RubySprite[i].gameObject.SetActive(true);
		}

		for(int i = 0; i < RubySprite.Length; i++) {
			// This pulse has no OriScale callback, unlike the one in FastRubyChange.
			LeanTween.scale(RubySprite[i].gameObject, Vector3.one * 1.4f, 0.1f).setLoopPingPong().setRepeat(2).setUseEstimatedTime(true);
		}
	}

	void OnDisable() {
		// Disabling stops the count where it is. The stored total was already changed by GainRuby.
		StopCoroutine("CRubyChange");
	}
}
