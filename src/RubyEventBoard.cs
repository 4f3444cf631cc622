/*
 * Runs a ruby sale popup. Enabling it hooks the Android alert callback, fills in the message for
 * the saved language and plays a bounce scale tween. Disabling it unhooks the callback, and Exit
 * destroys the object. BuyRuby100 requests a store purchase when online, and GetRuby200 credits
 * 200 rubies with the order ID and animates them to the ruby counter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using BraroRa;

public class RubyEventBoard : MonoSingleton<RubyEventBoard>
{
    public tk2dTextMesh RubyEventText;
    public GameObject BuyBtn;
    /// <summary>
    /// Set when a purchase request is sent; while it is set, BuyRuby100 returns without requesting
    /// again.
    /// </summary>
    bool b_touch;

    public tk2dSprite Bonus;

    IEnumerator BuyRuby100()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
            yield break;
        }
        else
        {
            if (b_touch) yield break;
            b_touch = true;
            GoogleIAB.purchaseProduct("com.zenlalix.ddungruby200");
        }
    }
    /// <summary>
    /// Any alert button restores Time.timeScale to 1 and closes the in-app board or gold-pin board
    /// if one is open.
    /// </summary>
    void alertButtonClickedEvent(string text)
    {
        Time.timeScale = 1;
        if (MonoSingleton<DataSave>.inst.InAppBoard.activeSelf)
            MonoSingleton<DataSave>.inst.InAppBoardOff();
        if (MonoSingleton<DataSave>.inst.GoldPinBoard.activeSelf)
            MonoSingleton<DataSave>.inst.GoldPinPopOff();
    }

    public void GetRuby200(string sOrderID)
    {
        MonoSingleton<RubyInfo>.inst.FastRubyChange(200,true, sOrderID);
        MonoSingleton<RubyInfo>.inst.RubyMove(20, BuyBtn.transform.position.sZ(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 10), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 5));
    }
    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so re-enabling does not stack handlers and the
        // Destroy in Exit also unsubscribes.
        EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
        RubyEventText.font = MonoSingleton<DataSave>.inst.TextFontData;
        switch (MonoSingleton<DataSave>.inst.LanguageData)
        {
            case "cn":
                RubyEventText.SetText("你看 红宝石卖的这 么便宜 想要吗？\n这个程度就跟 白给一样啦…\n不知道我什么时候还\n会再来趁这次机会买下来吧~");
                break;
            case "kor":
                RubyEventText.SetText("루비를 싸게 파는데 생각있나요?\n이정도면 거져 주는건데..\n제가 언제 다시 올지 모르니까\n이번기회에 사두세요~");
                break;
            case "jpn":
                RubyEventText.SetText("ねね、ルビーを安く売ってんだけど、どう ?\nこれってタダ同然よ..\n私がまたいつ来られるかわからないから、\n今、買っておいたら得だよ～");
                break;
            case "eng":
                // English gets tighter spacing and a 0.8 scale, since its message runs to five
                // lines. Other languages keep the mesh settings, and an unlisted code leaves the
                // text unchanged.
                RubyEventText.Spacing = -0.01f;
                RubyEventText.LineSpacing = -0.7f;
                RubyEventText.scale = Vector3.one * 0.8f;
                RubyEventText.SetText("Now Big sale on Ruby.\nDo you have an interesting to buy ?\nThis price is quite a bargain.\nThis chance may not come again.\nBuy the ruby in this opportunity.");
                break;
        }
        RubyEventText.Commit();
        LeanTween.scale(this.gameObject, Vector3.one * 1.1f, 0.3f).setEase(LeanTweenType.easeOutBounce);
    }

    void OnDisable()
    {
        EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
    }
    public void Exit()
    {
        Destroy(gameObject);
    }
}
