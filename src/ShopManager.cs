/*
 * Drives one shop building on the map, whose GameObject name is parsed as an integer and used as
 * its index into the persisted DataSave.ShopInfo table. OnEnable rebuilds the visuals from that
 * saved entry: the construction sprite and open button for counts 0 to 3, or the finished sprite
 * for 4 to 7, and it resumes a pending sale or an uncollected coin. Coroutines play the building
 * and upgrade animations and then hand off to ShopInit, which shows the final sprite and saves.
 * BtnSell shows customers, light and timer during a sale; ClothSold switches to a pulsing coin;
 * BtnGetCoin pays out, resets the entry and saves.
 */
using UnityEngine;
using System.Collections;

public class ShopManager : MonoBehaviour
{
	/// <summary>
	/// Building sprite, switched by name among construction stages b001 to b004, the opened shop
	/// b005, and upgraded looks sh0001 to sh0003.
	/// </summary>
	public tk2dSprite MainShop;
    /// <summary>
    /// Cloth sprite shown on the counter during a sale, only when ShopOpenCount is 4; BtnGetCoin
    /// hides it again.
    /// </summary>
    public tk2dSprite SellCloth;
    /// <summary>
    /// Shown by BtnSell while a sale runs and hidden by ClothSold when it ends.
    /// </summary>
    public GameObject Timer;
	
	/// <summary>
	/// Button that opens the buy-shop flow; visible only while the shop is still at construction
	/// counts 0 to 3.
	/// </summary>
	public tk2dUIItem StoreOpen;
	/// <summary>
	/// Collect button; it appears with a pulsing scale tween once a sale has money waiting, and is
	/// hidden again after payout.
	/// </summary>
	public tk2dUIItem Coin;
    public StoreTime StoreSellTime;
    /// <summary>
    /// Scene reference used both as the target for the flying coins and to credit money; the coin
    /// animation itself runs on the MoneyInfo singleton.
    /// </summary>
    public MoneyInfo mMoneyInfo;
    /// <summary>
    /// Customer slots filled from index 0 upward by BtnSell; every slot needs a tk2dSprite
    /// component.
    /// </summary>
    public GameObject[] Customer;
    public GameObject OpenLight;
    public GameObject buoy;

    /// <summary>
    /// fixaudio plays index 0 and then index 1, so this array needs at least two clips.
    /// </summary>
    public AudioClip[] fixaudioclip;
    /// <summary>
    /// Hammer or fixer object that the build coroutines jump among three local positions, with a
    /// dust puff at each hit.
    /// </summary>
    public GameObject FixObject;
    public GameObject Dust;

    public AudioClip upgradeAudio;
    public AudioClip rankAudio;
	/// <summary>
	/// Handlers are added here and removed in OnDisable so that re-enabling the object never
	/// attaches a second copy. Every later lookup parses name again, so a name that is not an
	/// integer throws a FormatException here.
	/// </summary>
	void OnEnable()
	{
		StoreOpen.OnClickUIItem += BtnShopOpen;
		Coin.OnClickUIItem += BtnGetCoin;
		// Counts below 4 are construction stages; a negative count enters this branch but matches
		// no case, so nothing changes.
		if(MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopOpenCount < 4)
		{
			switch(MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopOpenCount)
			{
				case 0:
                    // The buoy marker is only turned on for a shop that was never started; the
                    // build coroutines hide it after the first stage.
                    buoy.SetActive(true);
					MainShop.spriteId = MainShop.GetSpriteIdByName("b001");
					StoreOpen.gameObject.SetActive(true);
				break;
				
				case 1:
					MainShop.spriteId = MainShop.GetSpriteIdByName("b002");
					StoreOpen.gameObject.SetActive(true);
				break;
				
				case 2:
					MainShop.spriteId = MainShop.GetSpriteIdByName("b003");
					StoreOpen.gameObject.SetActive(true);
				break;
				
				case 3:
					MainShop.spriteId = MainShop.GetSpriteIdByName("b004");
					StoreOpen.gameObject.SetActive(true);
				break;
			}
		}else if(MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopOpenCount == 4){
			MainShop.spriteId = MainShop.GetSpriteIdByName("b005");
            StoreOpen.gameObject.SetActive(false);
            if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopTime != 0)
            {
                BtnSell();
            }
            else if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopMoney != 0)// 돈 판매
            {
                Coin.gameObject.SetActive(true);
                SellEvent();
            }
		}else if(MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopOpenCount == 5){
			MainShop.spriteId = MainShop.GetSpriteIdByName("sh0001");
            StoreOpen.gameObject.SetActive(false);
            if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopTime != 0)
            {
                BtnSell();
            }
            else if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopMoney != 0)// 돈 판매
            {
                Coin.gameObject.SetActive(true);
                SellEvent();
            }
		}else if(MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopOpenCount == 6){
			MainShop.spriteId = MainShop.GetSpriteIdByName("sh0002");
            StoreOpen.gameObject.SetActive(false);
            if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopTime != 0)
            {
                BtnSell();
            }
            else if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopMoney != 0)// 돈 판매
            {
                Coin.gameObject.SetActive(true);
                SellEvent();
            }
		}else if(MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopOpenCount == 7){
			MainShop.spriteId = MainShop.GetSpriteIdByName("sh0003");
            StoreOpen.gameObject.SetActive(false);
            if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopTime != 0)
            {
                BtnSell();
            }
            else if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopMoney != 0)// 돈 판매
            {
                Coin.gameObject.SetActive(true);
                SellEvent();
            }
		}
	}
    /// <summary>
    /// Pulses the coin between its scale and 1.6 on each axis over 0.3 s. X starts 0.3 s after Y,
    /// so the axes swing out of phase and the coin wobbles rather than growing evenly. BtnGetCoin
    /// cancels these tweens and restores the scale.
    /// </summary>
    void SellEvent()
    {
        LeanTween.scaleX(Coin.gameObject, 1.6f, 0.3f).setLoopPingPong().setDelay(0.3f);
        LeanTween.scaleY(Coin.gameObject, 1.6f, 0.3f).setLoopPingPong();
    }
	void OnDisable()
	{
		StoreOpen.OnClickUIItem -= BtnShopOpen;
		Coin.OnClickUIItem -= BtnGetCoin;
	}
	
	/// <summary>
	/// Pays out the shop's saved earnings and returns the entry to an idle state ready for a new
	/// sale.
	/// </summary>
	void BtnGetCoin(tk2dUIItem btn)
	{
        Vector3 CoinPos = Coin.transform.position;
        // This value only decides how many coin sprites fly. The full ShopMoney is credited below,
        // so a shop holding 2500 sends 20 coins but still adds 2500.
        int SendToCoin = MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopMoney;
        if (SendToCoin == 0)
        {
            // Reports an analytics purchase event when a collect happens with no money stored;
            // payout still continues with 10 coins.
            IgaworksUnityPluginAOS.Adbrix.buy("CoinCount_Zero_Bug");
        }
        // Bucketing: 0 to 1000 gives 10 coins, 1001 to 10000 gives 20, and anything larger gives
        // 30. Zero and negative amounts also land in the first bucket.
        if (SendToCoin <= 1000)
        {
            SendToCoin = 10;
        }
        else if (SendToCoin <= 10000)
        {
            SendToCoin = 20;
        }
        else
        {
            SendToCoin = 30;
        }
        // Coins start at the button's x and y but at 5 units in front of the money display in z.
        // They end 5 units in front of its coin icon, so they draw above the scene along the whole
        // path.
        StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(SendToCoin, new Vector3(CoinPos.x, CoinPos.y, mMoneyInfo.transform.position.z - 5f), mMoneyInfo.CoinObject.transform.position + Vector3.back * 5f));
        // Must run before the fields below are zeroed, since it reads ShopMoney from the saved
        // entry.
        mMoneyInfo.MoneyChange(MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopMoney);
        MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopTime = 0;
        MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopMoney = 0;
        MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ClothData = 0;
        MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ClothNumber = 0;
        // Dealings set to 3 is the state in which BtnSell spawns customers; any other value makes
        // BtnSell hide them all.
        MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].Dealings = 3;
        SellCloth.gameObject.SetActive(false);
        LeanTween.cancel(Coin.gameObject);
        Coin.transform.localScale = Vector3.one;
        Coin.gameObject.SetActive(false);
        // Persists the reset right away, so a restart cannot credit the same money again.
        MonoSingleton<DataSave>.inst.GameSave();
	}
	
	/// <summary>
	/// Records which shop was tapped before opening the purchase UI. ShopInit and UpGradeShop later
	/// read SelectShop rather than this object's name.
	/// </summary>
	void BtnShopOpen(tk2dUIItem btn)
	{
		MonoSingleton<DataSave>.inst.SelectShop = int.Parse(name);
		MonoSingleton<DataSave>.inst.OpenBuyShop();
	}

	/// <summary>
	/// Two-hit sound, 0.3 s apart. Each hit is checked separately against b_SBGX, so a change in
	/// that flag during the gap applies to the second hit.
	/// </summary>
	IEnumerator fixaudio()
	{
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
			audio.PlayOneShot(fixaudioclip[0]);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
			audio.PlayOneShot(fixaudioclip[1]);
	}

	/// <summary>
	/// Full construction animation, from b001 through b004, then the open bounce. ShopBox stays
	/// active for the whole sequence and is turned off at the end. This method writes no save data
	/// itself; ShopInit picks the final sprite from the selected shop's saved count.
	/// </summary>
	public IEnumerator OpenShop()
	{
        // ShopBox is shown at the start and hidden as the last step, so it stays up for all of the
        // animation.
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(true);
		StoreOpen.gameObject.SetActive(false);
		MainShop.spriteId = MainShop.GetSpriteIdByName("b001");
		yield return new WaitForSeconds(0.1f);
		StartCoroutine("fixaudio");
		// Each stage has three hits: dust and fixaudio at the current spot, a 0.3 s pause, then a
		// 0.15 s move to the next of three local positions, so one hit takes 0.45 s.
		FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
		FixObject.SetActive(true);
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 2.5f, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.PlayOneShot(upgradeAudio);
        // End of the first stage: the buoy is hidden for good, two particle bursts spawn at
        // offsets from the shop, and the sprite steps to b002.
        buoy.SetActive(false);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
		MainShop.spriteId = MainShop.GetSpriteIdByName("b002");
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
		StartCoroutine("fixaudio");
		// Snaps to the exact end point of the previous tween before spawning dust there.
		FixObject.transform.localPosition = new Vector3(1.2f, 3, -5);
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 3, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
		MainShop.spriteId = MainShop.GetSpriteIdByName("b003");
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(-1.4f, 2.6f, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
		MainShop.spriteId = MainShop.GetSpriteIdByName("b004");
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
		yield return new WaitForSeconds(0.15f);
		StartCoroutine("fixaudio");
		Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		// The fixer is hidden 0.1 s before the bounce starts.
		FixObject.SetActive(false);
		yield return new WaitForSeconds(0.1f);
        // Squash bounce to 0.7 on x and y, repeated by ping-pong; ShopInit runs when the tween
        // completes.
        LeanTween.scale(gameObject, Vector3.one.sXY(0.7f, 0.7f), 0.2f).setLoopPingPong().setRepeat(4).setOnComplete(ShopInit);
		MainShop.scale = Vector3.one;
		yield return new WaitForSeconds(0.3f);
		// ShopBox is hidden 0.3 s after the bounce starts, so it may be gone before ShopInit runs.
		MonoSingleton<StoreManager>.inst.ShopBox.SetActive(false);
	}

    /// <summary>
    /// Tutorial copy of OpenShop. It marks entry 0 as open directly, whatever this object's name,
    /// and finishes through tutoShopOpen so the fanfare still plays. It waits 1.5 s instead of 0.3
    /// s before hiding ShopBox.
    /// </summary>
    public IEnumerator TutoOpenShop()
    {
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(true);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b001");
        StoreOpen.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("fixaudio");
        FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
        FixObject.SetActive(true);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 2.5f, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.PlayOneShot(upgradeAudio);
        buoy.SetActive(false);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b002");
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        FixObject.transform.localPosition = new Vector3(1.2f, 3, -5);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b003");
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.4f, 2.6f, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b004");
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        FixObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        // Written before the bounce so that ShopInit, and anything reading the save, already sees
        // the shop as open at count 4.
        MonoSingleton<DataSave>.inst.ShopInfo[0].ShopOpenCount = 4;
        LeanTween.scale(gameObject, Vector3.one.sXY(0.7f, 0.7f), 0.2f).setLoopPingPong().setRepeat(4).setOnComplete(tutoShopOpen);
        MainShop.scale = Vector3.one;
        yield return new WaitForSeconds(1.5f);
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(false);
    }
    /// <summary>
    /// Second tutorial build. It makes no fixaudio calls and plays the upgrade sound only before
    /// the last stage, then marks entry 1 as open at count 4. It ends in ShopInit directly, which
    /// skips the fanfare when this object's own entry is 4.
    /// </summary>
    public IEnumerator TutoOpenShop2()
    {
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(true);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b001");
        StoreOpen.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
        FixObject.SetActive(true);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 2.5f, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        buoy.SetActive(false);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b002");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        FixObject.transform.localPosition = new Vector3(1.2f, 3, -5);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b003");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.4f, 2.6f, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b004");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        FixObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        MonoSingleton<DataSave>.inst.ShopInfo[1].ShopOpenCount = 4;
        LeanTween.scale(gameObject, Vector3.one.sXY(0.7f, 0.7f), 0.2f).setLoopPingPong().setRepeat(4).setOnComplete(ShopInit);
        MainShop.scale = Vector3.one;
        yield return new WaitForSeconds(1.5f);
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(false);
    }

    /// <summary>
    /// Plays the fanfare unconditionally, apart from the b_SBGX check. ShopInit skips its own
    /// fanfare when this object's entry is already at count 4, which is the state TutoOpenShop
    /// sets.
    /// </summary>
    void tutoShopOpen()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(upgradeAudio);
            audio.PlayOneShot(rankAudio);
            MonoSingleton<StoreManager>.inst.audio.PlayOneShot(MonoSingleton<StoreManager>.inst.ShopOpen);
        }
        ShopInit();
    }

    /// <summary>
    /// Shared finish for the build and upgrade animations. It plays the fanfare, pops the building
    /// in, sets the sprite, spawns particles and saves.
    /// </summary>
    void ShopInit()
    {
        // No fanfare for count 4 on this object's own entry; the tutorial path plays it in
        // tutoShopOpen instead.
        if (!MonoSingleton<DataSave>.inst.b_SBGX && MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopOpenCount != 4)
        {
            audio.PlayOneShot(upgradeAudio);
            audio.PlayOneShot(rankAudio);
            MonoSingleton<StoreManager>.inst.audio.PlayOneShot(MonoSingleton<StoreManager>.inst.ShopOpen);
        }
        // Collapses to zero on x and y (keeping z at 1), then grows to 0.8 over 0.2 s, which gives
        // a pop-in after the bounce.
        transform.localScale = Vector3.zero.sZ(1f);
        LeanTween.scale(gameObject, Vector3.one* 0.8f,0.2f);
        // The sprite follows the selected shop's count, not this object's entry: 5, 6 and 7 map to
        // sh0001 to sh0003, and any other count shows b005.
        int ShopCount = MonoSingleton<DataSave>.inst.ShopInfo[MonoSingleton<DataSave>.inst.SelectShop].ShopOpenCount;
        if (ShopCount == 5)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0001");
        }
        else if (ShopCount == 6)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0002");
        }
        else if (ShopCount == 7)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0003");
        }else
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("b005");
        }
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
        // Saves through SaveData here, while BtnGetCoin uses GameSave.
        MonoSingleton<DataSave>.inst.SaveData();
    }

    /// <summary>
    /// Upgrade animation for an already open shop. It first shows the previous look for the
    /// selected shop's count: 5 shows b005, 6 shows sh0001 and 7 shows sh0002. Other counts keep
    /// the current sprite. This relies on the count already being raised before the call. After one
    /// round of three hits, ShopInit swaps in the sprite for the new count.
    /// </summary>
    public IEnumerator UpGradeShop()
    {
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(true);
        StoreOpen.gameObject.SetActive(false);
        int ShopCount = MonoSingleton<DataSave>.inst.ShopInfo[MonoSingleton<DataSave>.inst.SelectShop].ShopOpenCount;
        if (ShopCount == 5)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("b005");
        }
        else if (ShopCount == 6)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0001");
        }
        else if (ShopCount == 7)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0002");
        }
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("fixaudio");
        FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
        FixObject.SetActive(true);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0, 1, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 2.5f, -5), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), transform.position.pYZ(1f, -10f), Quaternion.identity);
        StartCoroutine("fixaudio");
        // Dust is spawned at the fixer's spot and the fixer is hidden in the same frame.
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        FixObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        LeanTween.scale(gameObject, Vector3.one.sXY(0.7f, 0.7f), 0.2f).setLoopPingPong().setRepeat(4).setOnComplete(ShopInit);
        MainShop.scale = Vector3.one;
        // Waits 0.8 s after the bounce starts before hiding ShopBox.
        yield return new WaitForSeconds(0.8f);
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(false);
    }

    /// <summary>
    /// Public entry point for the end of a sale. It hides the timer, every customer slot and the
    /// light, then shows the pulsing coin so BtnGetCoin can collect.
    /// </summary>
    public void ClothSold()
    {
        Timer.SetActive(false);
        for (int i = 0; i < Customer.Length; i++)
        {
            Customer[i].SetActive(false);
        }
        Coin.gameObject.SetActive(true);
        OpenLight.SetActive(false);
        SellEvent();
    }

    /// <summary>
    /// Puts the shop into the selling state: cloth on the counter, customers, light and timer.
    /// OnEnable also calls it to restore a sale that was still running.
    /// </summary>
    public void BtnSell()
    {
        if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].ShopOpenCount == 4)
        {
            SellCloth.gameObject.SetActive(true);
            // Random.Range with integers excludes the upper bound, so the suffix runs 1 to 5.
            // Shops at counts 5 to 7 never show the counter cloth.
            SellCloth.spriteId = SellCloth.GetSpriteIdByName("003sean-shop-001-cloth0" + Random.Range(1, 6));
        }
        // Customers appear only when Dealings is 3, the value BtnGetCoin writes; any other value
        // hides every slot.
        if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(name)].Dealings != 3)
        {
            for (int i = 0; i < Customer.Length; i++)
            {
                Customer[i].SetActive(false);
            }
        }
        else
        {
            // Upper bound is exclusive, so with four slots n is 1 to 3 and the last slot is never
            // filled here. Slots beyond n keep whatever active state they had.
            int n = Random.Range(1, Customer.Length);
            for (int i = 0; i < n; i++)
            {
                Customer[i].SetActive(true);
                // Each shown customer gets a random guest sprite, suffix 1 to 6.
                Customer[i].GetComponent<tk2dSprite>().spriteId = Customer[i].GetComponent<tk2dSprite>().GetSpriteIdByName("003sean-guest0" + Random.Range(1, 7));
            }
        }
        OpenLight.SetActive(true);
        Timer.SetActive(true);
    }
}
