/*
 * Shows a one-time-per-day ruby bonus popup. Awake collapses it, wires OK and displays the bonus
 * amount. Start checks the current UTC against DataSave's start, expire and last-update times;
 * when these allow it, Start stamps the update time and scales the popup in after half a second.
 * OK saves, credits the rubies, plays a ruby-move effect and scales the popup out.
 */
using System.Collections;
using UnityEngine;

public class DailyRubyScript : MonoBehaviour
{
    #region :: Variables ::

    /// <summary>
    /// The bonus credited on OK, which also sets the effect count: 75 / 10 = 7 pieces.
    /// </summary>
    protected int iDailyRuby_ = 75;

    #endregion
    #region :: Functions ::

    void Awake()
    {
        gameObject.transform.localScale = Vector3.zero;
 
        transform.Find("OkButton").GetComponent<tk2dUIItem>().OnClick += OnOkButtonClicked;
        transform.Find("Bonus/Count").GetComponent<tk2dTextMesh>().text = iDailyRuby_.ToString();
    }

    // Use this for initialization
    void Start()
    {
        System.DateTime currTime = BraroRa.Time.GetCurrentUTC();
        
        // Shows the bonus only when all four checks pass. The day of year must differ from the
        // last update, the time must lie strictly between start and expiry, and it must be later
        // than the last update. Only DayOfYear is compared, so dates in different years with the
        // same day number count as the same day.
        if (currTime.DayOfYear != DataSave.inst.tDailyRubyUpdate_.DayOfYear &&
            currTime.CompareTo(DataSave.inst.tDailyRubyStart_) > 0 &&
            currTime.CompareTo(DataSave.inst.tDailyRubyExpire_) < 0 &&
            currTime.CompareTo(DataSave.inst.tDailyRubyUpdate_) > 0)
        {
            // The stamp is set when the popup shows, not when OK is pressed. A later Start on the
            // same day therefore sees a matching day and skips the popup.
            DataSave.inst.tDailyRubyUpdate_ = currTime;

            StoreManager.inst.BackBoard.SetActive(true);

            LTDescr desc = LeanTween.scale(gameObject, Vector3.one, 0.3f);
            desc.setDelay(0.5f);
            desc.setEase(LeanTweenType.easeOutBack);
            desc.setUseEstimatedTime(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Asks the time service for "UTC" and "DayCode". It returns true only when that UTC is before
    /// expiry and falls on a different day of year from the last update. A decode failure writes
    /// the raw response into rErrMsg and returns false; a request failure returns false with
    /// ReadWebString's message.
    /// </summary>
    bool CheckTime(ref string rErrMsg)
    {
        // time request
        string resonseText = string.Empty;
        bool res = BraroRa.Utils.ReadWebString("time.galsafen",
                                                string.Empty,
                                                ref resonseText,
                                                ref rErrMsg,
                                                /* bSecureMode = */true,
                                                2,
                                                /* timeout = */5000);

        if (res == true)
        {
            try
            {
                Hashtable rJson = (Hashtable)BraroRa.JSON.JsonDecode(resonseText);
                System.DateTime utc = System.DateTime.Parse(rJson["UTC"].ToString());
                int dayCode = System.Convert.ToInt32(rJson["DayCode"].ToString());

                if (utc.CompareTo(DataSave.inst.tDailyRubyExpire_) < 0 &&
                    utc.DayOfYear != DataSave.inst.tDailyRubyUpdate_.DayOfYear)
                {
                    return true;
                }

                res = false;
            }
            catch (System.Exception)
            {
                rErrMsg = string.Format("Json decode failed : {0}", resonseText);

                res = false;
            }
        }

        return res;
    }

    void OnOkButtonClicked()
    {
        // Unsubscribing first means taps during the close animation cannot credit the bonus twice.
        transform.Find("OkButton").GetComponent<tk2dUIItem>().OnClick -= OnOkButtonClicked;

        DataSave.inst.ClickaudioPlay();

        StoreManager.inst.BackBoard.SetActive(false);

        DataSave.inst.SaveDailyRubyInfo();
        RubyInfo.inst.RubyChange(iDailyRuby_);

        RubyInfo.inst.RubyMove(iDailyRuby_ / 10, gameObject.transform.position, RubyInfo.inst.RubyObject.transform.position.sZ(gameObject.transform.position.z - 5f));

        // Close Anim
        LTDescr desc = LeanTween.scale(gameObject, Vector2.zero, 0.3f);
        desc.setDelay(0.5f);
        desc.setEase(LeanTweenType.easeInBack);
        desc.setUseEstimatedTime(true);
    }

    #endregion
}
