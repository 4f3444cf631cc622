/*
 * Drives a fill gauge whose full state arms an item selection. Each GaugeUp call adds one count up
 * to GaugeMaxCount and starts a coroutine that steps the bar toward count divided by max. When the
 * gauge is full, a star appears and the item sprite pulses. Tapping the full gauge toggles a
 * selected state that opens the item help through CurrentITEM, and deselecting or cancelling
 * closes it again. GaugeZero empties both the count and the bar.
 */
using UnityEngine;
using System.Collections;

public class GaugeManager : MonoBehaviour {

    /// <summary>
    /// Number of GaugeUp calls needed to fill the bar; the bar's target value is GaugeCount divided
    /// by this.
    /// </summary>
    float GaugeMaxCount= 80f;

    tk2dUIProgressBar Gauge;

	public float GaugeCount;
	public bool GaugeItemSelect;

	/// <summary>
	/// While true, GaugeUp adds nothing more.
	/// </summary>
	public bool b_GaugeFull;

	public tk2dSprite SelectItem;
	public tk2dClippedSprite SelectClipItem;

	public GameObject TouchStar;

	void OnEnable()
	{
        Gauge = gameObject.GetComponent< tk2dUIProgressBar >();
		Gauge.Pos = false;
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            GaugeMaxCount = 80;
        }
    }
	public void Change()
	{
	}

	public void GaugeUp()
	{
        if (GaugeCount < GaugeMaxCount && !b_GaugeFull)
		{
			GaugeCount++;
			StartCoroutine("GaugeUpEvent");
		}
	}
	IEnumerator GaugeUpEvent()
	{
		// Steps by 0.001 per wait, and each wait lasts at least a frame, so going from 0 to 40 of
		// 80 (target 0.5) takes about 500 steps. Each GaugeUp starts another copy of this loop,
		// and all copies climb toward the same target.
		while( Gauge.Value <GaugeCount/ GaugeMaxCount ) 
		{
			Gauge.Value+=0.001f;

			yield return new WaitForSeconds(0.001f);
		}
        // The count test still reports full when the stepped bar ends slightly off 1.
        if (Gauge.Value == 1 || GaugeCount >= GaugeMaxCount)
		{
			TouchStar.SetActive(true);
			LeanTween.scale( SelectClipItem.gameObject, Vector3.one*1.2f , 0.2f ).setLoopPingPong().setEase( LeanTweenType.easeSpring );
		}
	}
	/// <summary>
	/// Drops the selected state and, if the gauge is still full, returns the item to its smaller
	/// 1.1 idle pulse.
	/// </summary>
	public void ItemTouch()
	{
		LeanTween.cancel(SelectClipItem.gameObject);
		SelectClipItem.transform.localScale = Vector3.one;
        if (Gauge.Value == 1 || GaugeCount >= GaugeMaxCount)
		{
			LeanTween.scale( SelectClipItem.gameObject, Vector3.one*1.1f , 0.2f ).setLoopPingPong().setEase( LeanTweenType.easeSpring );
		}
		GaugeItemSelect = false;
		transform.localScale = Vector3.one;
	}
	void CheeseHELP()
	{
		MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(true);
		MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.gameObject.SetActive(true);
		MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.transform.position = MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.transform.position.sZ(-10);
		MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.SetText(BraroRa.Lang.Get("ITEMINFO_1"));
		MonoSingleton<CurrentITEM>.inst.Help_ITEM[1].SetActive(true);
	}
	void GaugeFull()
	{
        // In the game scenes, taps are ignored once GameManager1 reports isEnd.
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            if (MonoSingleton<GameManager1>.inst.isEnd)
            {
                return;
            }
        }
		if (!GaugeItemSelect)
		{
			// Selecting works only on a full gauge; tapping a partly filled gauge does nothing.
			if (Gauge.Value == 1 || GaugeCount >= GaugeMaxCount)
			{
				GaugeItemSelect = true;
                transform.localScale = Vector3.one;
				LeanTween.cancel(SelectClipItem.gameObject);
				SelectClipItem.transform.localScale = Vector3.one;
				LeanTween.scale( SelectClipItem.gameObject, Vector3.one*1.3f , 0.2f ).setLoopPingPong().setEase( LeanTweenType.easeSpring );
                MonoSingleton<CurrentITEM>.inst.EventOff(true);
                CheeseHELP();
            }
			else
			{
				return;
			}
		}
		else
		{
            // A second tap on a selected gauge deselects it: it closes the item background,
            // resumes the 1.1 pulse and passes the info text position through sZ with 30, where
            // CheeseHELP used -10.
            MonoSingleton<CurrentITEM>.inst.EventOff(true);
            MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
            LeanTween.cancel(SelectClipItem.gameObject);
			SelectClipItem.transform.localScale = Vector3.one;
			LeanTween.scale( SelectClipItem.gameObject, Vector3.one*1.1f , 0.2f ).setLoopPingPong().setEase( LeanTweenType.easeSpring );
			GaugeItemSelect = false;
			transform.localScale = Vector3.one;
            MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.transform.position = MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.transform.position.sZ(30);
		}
	}
	/// <summary>
	/// Resets the count and the bar together, hides the star and stops the pulse, so the next
	/// GaugeUp starts from empty.
	/// </summary>
	public void GaugeZero()
	{
		GaugeCount = 0;
		Gauge.Value = 0;
		transform.localScale = Vector3.one;
		TouchStar.SetActive(false);
		LeanTween.cancel(SelectClipItem.gameObject);
		SelectClipItem.transform.localScale = Vector3.one;
        GaugeItemSelect = false;
    }
    void GaugeItemCancle()
    {
        // Does nothing unless the gauge item is selected; otherwise it undoes GaugeFull's
        // selection and also hides the help item and its info text.
        if (!GaugeItemSelect)
        {
            return;
        }
        MonoSingleton<CurrentITEM>.inst.EventOff(true);
        MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
        LeanTween.cancel(SelectClipItem.gameObject);
        SelectClipItem.transform.localScale = Vector3.one;
        if (Gauge.Value == 1 || GaugeCount >= GaugeMaxCount)
        {
            LeanTween.scale(SelectClipItem.gameObject, Vector3.one * 1.1f, 0.2f).setLoopPingPong().setEase(LeanTweenType.easeSpring);
        }
        GaugeItemSelect = false;
        transform.localScale = Vector3.one;
        MonoSingleton<CurrentITEM>.inst.Help_ITEM[1].SetActive(false);
        MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.transform.position = MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.transform.position.sZ(30);
        MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.gameObject.SetActive(false);
    }
}
