/*
 * Builds a scrolling list of promoted apps, each board showing a title, a description, an icon, a
 * banner and a ruby reward for installing it. Awake fixes the catalogue and finds the template and
 * container. OnEnable rebuilds every board from that catalogue, placing unrewarded apps first and
 * rewarded ones last. A tap either launches the installed app or opens its store link and marks
 * the entry as touched. On resume, OnApplicationPause pays the reward once for each touched entry
 * that is now installed, and records it in PlayerPrefs under the entry code.
 */
using System.Collections.Generic;
using UnityEngine;

public class MoreApps : MonoBehaviour
{
    public tk2dSpriteCollectionData ImageCollectionData;

    /// <summary>
    /// Holds one catalogue entry. sCode_ is both the board's GameObject name, which lets clicks and
    /// rewards find the entry, and the PlayerPrefs key whose value 1 marks the reward as paid.
    /// bTouched_ lives only in memory.
    /// </summary>
    protected class MoreGameInfo
    {
        public string sCode_ = string.Empty;
        public string sGameTitleKr_ = string.Empty;
        public string sGameTitleEn_ = string.Empty;
        public string sDescKr_ = string.Empty;
        public string sDescEn_ = string.Empty;
        public int iRewardRuby_ = 0;

        public string sIconName_ = string.Empty;
        public string sImageName_ = string.Empty;

        public string sPackageID_ = string.Empty;
        public string sURL_ = string.Empty;

        public bool bTouched_ = false;

        public string sIgaWorksInstallCode_ = string.Empty;
        public string sIgaWorksPlayCode_ = string.Empty;

        /// <summary>
        /// The reward amount is the second argument, ahead of the titles, even though its field is
        /// declared after the descriptions.
        /// </summary>
        public MoreGameInfo(string sCode, int iRewardRuby, string sGameTitlekr, string sGameTitleEn, string sDescKr, string sDescEn, string sIcon, string sImage, string sPackageID, string sURL, string sIgaWorksInstallCode, string sIgaWorksPlayCode)
        {
            this.sCode_ = sCode;
            this.sGameTitleKr_ = sGameTitlekr;
            this.sGameTitleEn_ = sGameTitleEn;
            this.sDescKr_ = sDescKr;
            this.sDescEn_ = sDescEn;
            this.iRewardRuby_ = iRewardRuby;

            this.sIconName_ = sIcon;
            this.sImageName_ = sImage;

            this.sPackageID_ = sPackageID;
            this.sURL_ = sURL;
            
            this.sIgaWorksInstallCode_ = sIgaWorksInstallCode;
            this.sIgaWorksPlayCode_ = sIgaWorksPlayCode;
        }
    }

    

    protected List<MoreGameInfo> cMoreGameInfoList_ = new List<MoreGameInfo>();

    /// <summary>
    /// Awake overwrites both fields with child lookups, so any value assigned in the Inspector is
    /// replaced.
    /// </summary>
    [SerializeField] protected GameObject cTemplate_;
    [SerializeField] protected GameObject cContainer_;

    public SysFontText FaceBookText;

    public UnityEngine.Transform Contents;

    public GameObject Project1_RUBY;
    public GameObject Project2_RUBY;
    public GameObject Project3_RUBY;
    public GameObject Project4_RUBY;
    public GameObject Project5_RUBY;
    public GameObject Project6_RUBY;
    public GameObject Project7_RUBY;

    public tk2dTextMesh[] Project1Title;
    public tk2dTextMesh[] Project2Title;
    public tk2dTextMesh[] Project3Title;
    public tk2dTextMesh[] Project4Title;
    public tk2dTextMesh[] Project5Title;
    public tk2dTextMesh[] Project6Title;
    public tk2dTextMesh[] Project7Title;

    public UnityEngine.Transform Project1;
    public UnityEngine.Transform Project2;
    public UnityEngine.Transform Project3;
    public UnityEngine.Transform Project4;
    public UnityEngine.Transform Project5;
    public UnityEngine.Transform Project6;
    public UnityEngine.Transform Project7;

    public SysFontText Project1Text;
    public SysFontText Project2Text;
    public SysFontText Project3Text;
    public SysFontText Project4Text;
    public SysFontText Project5Text;
    public SysFontText Project6Text;
    public SysFontText Project7Text;

    /// <summary>
    /// Each default equals 6.3 - 15.1 × n for n from 0 to 6, the same top offset and row spacing
    /// OnEnable uses; n = 3 gives 6.3 - 45.3 = -39.
    /// </summary>
    public Vector3 Project1Pos = new Vector3(0, 6.3f, -1);
    public Vector3 Project2Pos = new Vector3(0, -8.8f, -1);
    public Vector3 Project3Pos = new Vector3(0, -23.9f, -1);
    public Vector3 Project4Pos = new Vector3(0, -39f, -1);
    public Vector3 Project5Pos = new Vector3(0, -54.1f, -1);
    public Vector3 Project6Pos = new Vector3(0, -69.2f, -1);
    public Vector3 Project7Pos = new Vector3(0, -84.3f, -1);

    private bool b_Project1 = false;
    private bool b_Project2 = false;
    private bool b_Project3 = false;
    private bool b_Project4 = false;
    private bool b_Project5 = false;
    private bool b_Project6 = false;
    private bool b_Project7 = false;

    /// <summary>
    /// Counters for GetProjectPos: iTotalActive is where inactive rows begin, and the two cursors
    /// advance with each row placed.
    /// </summary>
    private int iTotalActive = 0;
    private int iCurActive = 0;
    private int iCurInactive = 0;

    public GameObject Back;

    void Awake()
    {
        // The template is a child of this object, not of the container, so the clean-up loop in
        // OnEnable leaves it alone.
        cTemplate_ = transform.Find("BoardTemplate").gameObject;
        cContainer_ = transform.Find("ScrollArea/Contents").gameObject;

        // Twelve entries follow. An empty English title hides an entry for every language other
        // than "kor". The last two codes are what Adbrix.buy receives after an install and on each
        // play launch.
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_Dungeon999", 10,"던전999F", "Dungeon999F!", "999층의 던전을 향한 잭과 로즈의 모험!\n슬라임들을 물리치고 999층에 도달하라!", "Explore the dungeon999F\nwith Jack and Rose!", "dungeon999F_icon", "dungeon999F_banner", "com.moontm.Dungeon999Ffree", "https://play.google.com/store/apps/details?id=com.moontm.Dungeon999Ffree", "FREE_Dungeon999_Install", "FREE_Dungeon999_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_Koreachartcity", 10,"아파트실거래가", string.Empty, "아파트실거래가 이제 간편히 검색하세요!", string.Empty, "koreachartcity_icon", "koreachartcity_banner", "kr.co.koreachart.city", "market://details?id=kr.co.koreachart.city", "FREE_koreachartcity_Install", "FREE_koreachartcity_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_Demong", 10, "데몽 헌터!", "Demong Hunter!", "때리고 쏘고 피하는 컨트롤의\r\n재미에 집중한 판타지 액션", "Action fantasy. Focused on the Hitting,\r\nshooting, and controlling.", "DemongIcon", "DemongBanner", "com.linktown.demonghunter", "https://play.google.com/store/apps/details?id=com.linktown.demonghunter", "FREE_Demong_Install", "FREE_Demong_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_Fist", 5,"영웅의 주먹", "Fist of Heroes", "최고의영웅들과무시무시한좀비들이\r\n펼치는호쾌한액션게임.", "The best heroes and terrifying zombie\r\naction game unfolds exciting.", "FIST_Icon", "FIST_Banner", "com.towardmobile.fistofhero", "https://play.google.com/store/apps/details?id=com.towardmobile.fistofhero", "FREE_Fist_Install", "FREE_Fist_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_catofduty", 5,"우리가 지킬 고양", "Cat Of Duty", "집사를 구출하는 고양이들 이야기!", "Cats, save us from aliens!", "Cat_Icon", "Cat_Banner", "com.ceo.madcat.catsaveus", "http://goo.gl/YFPZwg", "FREE_Cat_Install", "FREE_Cat_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_nyangyi", 5,"살려줘 냥이!", string.Empty, "개발자가 약빨고 만든 그 게임!!", string.Empty, "Nyangyi_Icon", "Nyangyi_Banner", "net.nimblegames.nyangyi", "https://play.google.com/store/apps/details?id=net.nimblegames.nyangyi", "FREE_Nyangyi_Install", "FREE_Nyangyi_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("ones", 3,"원스! (Ones!)", "Ones! (Ad Version)", "테트리스와 Threes!가 만나다. 원스!", @"Ones! is Like Threes! Meets Tetris", "ones_8080icon", "ones_400130banner", "com.magiccubegames.onesad", "https://play.google.com/store/apps/details?id=com.magiccubegames.onesad", "FREE_Ones_Install", "FREE_Ones_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_blacksmith", 3,"대장장이는 클리커다", "Blacksmith Clicker", "손가락 터치의 노가다와 최고의 중독성 보장!", @"Best Addictive! Clicker Game!", "Blacksmith_Icon", "Blacksmith_Banner", "com.moventer.ReinforceMasterTC_free", "https://play.google.com/store/apps/details?id=com.moventer.ReinforceMasterTC_free", "FREE_Blacksmith_Install", "FREE_Blacksmith_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_cubes", 3,"더 큐브", "The Cubes", "미지의 큐브월드에서 탈출해보세요", "Escape from the mysterious cube world", "CUBE_Icon", "CUBE_Banner", "com.youcanstar.thecubes", "https://play.google.com/store/apps/details?id=com.youcanstar.thecubes", "FREE_Cube_Install", "FREE_Cube_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_mine", 3,"마인클릭프트", string.Empty, "본격 잉여 광캐기 게임 마인클릭프트!!", string.Empty, "Mine_Icon", "Mine_Banner", "com.emonggames.mineclickftReal", "https://play.google.com/store/apps/details?id=com.emonggames.mineclickftReal", "FREE_Mine_Install", "FREE_Mine_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("Free_bbulle", 3, "뿔레별 구하기 대소동", "Save the Bbulle Planet", "뿔레별을 여행하며 즐기는 색다른 퍼즐게임~!", "It's time for save the Bbulle Planet", "Bbul_Icon", "Bbul_Banner", "com.Socialinus.EscapeIsland", "https://play.google.com/store/apps/details?id=com.Socialinus.EscapeIsland", "FREE_Bbulle_Install", "FREE_Bbulle_Play"));
        cMoreGameInfoList_.Add(new MoreGameInfo("CuteSleep", 3, "귀여운 자장자장", "CUTE SLEEP", "여러분의 깊은 수면을 책임져드립니다.", "Selected featured music will give you \n" + "comfort and deep sleep.", "80 1", "sleepddung_banner", "com.zenlalix.ddungsleepfree", "https://play.google.com/store/apps/details?id=com.zenlalix.ddungsleepfree", "CuteSleep_Install", "CuteSleep_Play"));

    }

    /// <summary>
    /// Returns the y of the next row: active rows fill from the top, and inactive rows start after
    /// iTotalActive active ones. With iTotalActive = 3, the second active call gives 6.3 - 15.1 =
    /// -8.8, and the first inactive call gives 6.3 - 15.1 × 3 = -39.
    /// </summary>
    private float GetProjectPos(bool isActive)
    {
        float offset;
        if (isActive)
        {
            offset = 6.3f - 15.1f * iCurActive++;
        }
        else
        {
            offset = 6.3f - 15.1f * (iTotalActive + iCurInactive++);
        }

        return offset;
    }

    /// <summary>
    /// Each board's TapToPlay item subscribes this handler, so the clicked item's parent is the
    /// board, and the board's name is the entry code used for the lookup.
    /// </summary>
    void OnBoardClicked(tk2dUIItem cObject)
    {
        GameObject cParent = cObject.transform.parent.gameObject;

        MoreGameInfo cInfo = cMoreGameInfoList_.Find(x => x.sCode_ == cParent.name);
        if (cInfo == null)
        {
            GalsafenDebug.Log(string.Format("Can't find MoreGameInfo {0}", cObject.name));
            return;
        }

        {
            // An installed app is launched directly and logged as a play. Otherwise the entry is
            // marked as touched, so the resume check knows its link was opened from this list.
            if (AppJumpManager.isInstalledApplication(cInfo.sPackageID_))
            {
                IgaworksUnityPluginAOS.Adbrix.buy(cInfo.sIgaWorksPlayCode_);
                AppJumpManager.anotherAppJump(cInfo.sPackageID_);
            }
            else
            {
                cInfo.bTouched_ = true;
                Application.OpenURL(cInfo.sURL_);
            }
        }
    }

    void OnEnable()
    {
        FaceBookText.Text = BraroRa.Lang.Get("FACEBOOK_INFO");
        // Resets the scroll content to the top before the boards are rebuilt.
        Contents.localPosition = Vector3.zero;

        // Init
        foreach (Transform child in cContainer_.transform)
        {
            // Destroy is deferred to the end of the frame, so removing children while iterating
            // the container does not break the loop.
            Destroy(child.gameObject);
        }

        // Setup installed game
        var closeGames = new List<GameObject>();

        // Next free row: unrewarded boards take rows first, then the held-back rewarded ones, and
        // the final count sets the scroll length.
        int iCurrent = 0;

        for (int i = 0; i < cMoreGameInfoList_.Count; ++i)
        {
            MoreGameInfo cInfo = cMoreGameInfoList_[i];
            var cNewBoard = Instantiate(cTemplate_) as GameObject;

            cNewBoard.SetActive(true);

            cNewBoard.name = cInfo.sCode_;
            // Any LanguageData other than "kor" uses the English fields.
            cNewBoard.transform.Find("Title/TEXT").GetComponent<SysFontText>().Text = MonoSingleton<DataSave>.inst.LanguageData == "kor" ? cInfo.sGameTitleKr_ : cInfo.sGameTitleEn_;
            cNewBoard.transform.Find("ProjectTEXT/TEXT").GetComponent<SysFontText>().Text = MonoSingleton<DataSave>.inst.LanguageData == "kor" ? cInfo.sDescKr_ : cInfo.sDescEn_;

            cNewBoard.transform.Find("Icon").GetComponent<tk2dSprite>().spriteId = ImageCollectionData.GetSpriteIdByName(cInfo.sIconName_);
            cNewBoard.transform.Find("Image").GetComponent<tk2dSprite>().spriteId = ImageCollectionData.GetSpriteIdByName(cInfo.sImageName_);

            cNewBoard.transform.Find("Ruby/Number").GetComponent<tk2dTextMesh>().text = cInfo.iRewardRuby_.ToString();
            cNewBoard.transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>().text = cInfo.iRewardRuby_.ToString();

            // An entry without an English title is dropped for non-Korean players. The board is
            // destroyed before it is parented or wired, so it takes no row.
            if (MonoSingleton<DataSave>.inst.LanguageData != "kor" && cInfo.sGameTitleEn_ == string.Empty)
            {
                Destroy(cNewBoard);
                continue;
            }

            cNewBoard.transform.parent = cContainer_.transform;
            // Boards are recreated on every enable, so each new board gets one handler, and old
            // handlers go with the destroyed boards.
            cNewBoard.transform.Find("TapToPlay").GetComponent<tk2dUIItem>().OnClickUIItem += OnBoardClicked;

            // Check install list
            if (PlayerPrefs.GetInt(cInfo.sCode_, 0) == 1)
            {
                // A stored 1 means the reward was already paid, so the ruby badge is hidden and
                // the board is held back for the bottom of the list.
                cNewBoard.transform.Find("Ruby").gameObject.SetActive(false);
                closeGames.Add(cNewBoard);

            }
            else
            {
                // Rows are 15.1 units apart starting at 6.3, so the third unrewarded board sits at
                // 6.3 - 30.2 = -23.9.
                cNewBoard.transform.localPosition = new Vector3(0, 6.3f - (iCurrent++) * 15.1f, -1);
            }
        }

        for (int i = 0; i < closeGames.Count; ++i)
        {
            // Rewarded boards continue after the unrewarded ones; with 7 unrewarded and 2 rewarded
            // boards, the rewarded ones take rows 7 and 8.
            closeGames[i].transform.localPosition = new Vector3(0, 6.3f - (iCurrent++) * 15.1f, -1);
        }

        // The content length covers every placed row; 9 boards give 9 × 15.1 = 135.9 units.
        transform.FindChild("ScrollArea").GetComponent<tk2dUIScrollableArea>().ContentLength = iCurrent * 15.1f;
    }

    /// <summary>
    /// Each of the seven handlers in this style sets its own b_Project flag. It then either
    /// launches the app, sending a fixed play code to Adbrix.buy, or opens a link to get it. None
    /// of them sets bTouched_, so they take no part in the resume reward.
    /// </summary>
    void Project1Install()
    {
        b_Project1 = true;

        if (AppJumpManager.isInstalledApplication("com.magiccubegames.onesad"))
        {
            IgaworksUnityPluginAOS.Adbrix.buy("Ones_Play");
            AppJumpManager.anotherAppJump("com.magiccubegames.onesad");
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.magiccubegames.onesad");
        }
    }

    void familyInstall()
    {
        b_Project2 = true;

        if (AppJumpManager.isInstalledApplication("com.gamblic.game.family.gl"))
        {
            IgaworksUnityPluginAOS.Adbrix.buy("family_Play");
            AppJumpManager.anotherAppJump("com.gamblic.game.family.gl");
        }
        else
        {
            Application.OpenURL("http://ref.ad-brix.com/v1/referrallink?ak=YOUR_APP_KEY&ck=YOUR_CAMPAIGN_KEY");
        }
    }

    void RunningcupInstall()
    {
        b_Project3 = true;

        if (AppJumpManager.isInstalledApplication("com.towardmobile.runningcup"))
        {
            IgaworksUnityPluginAOS.Adbrix.buy("runningcup_Play");
            AppJumpManager.anotherAppJump("com.towardmobile.runningcup");
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.towardmobile.runningcup");
        }
    }

    void TakoGameInstall()
    {
        b_Project4 = true;

        if (AppJumpManager.isInstalledApplication("com.npeople.takoyakiAction2"))
        {
            IgaworksUnityPluginAOS.Adbrix.buy("takoyaki_Play");
            AppJumpManager.anotherAppJump("com.npeople.takoyakiAction2");
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.npeople.takoyakiAction2");
        }
    }

    void BestDresserInstall()
    {
        b_Project5 = true;

        if (AppJumpManager.isInstalledApplication("com.bluefinger.contestgame"))
        {
            IgaworksUnityPluginAOS.Adbrix.buy("BestDresser_Play");
            AppJumpManager.anotherAppJump("com.bluefinger.contestgame");
        }
        else
        {
            Application.OpenURL("http://ref.ad-brix.com/v1/referrallink?ak=YOUR_APP_KEY&ck=YOUR_CAMPAIGN_KEY");
        }
    }

    void FarmvillInstall()
    {
        b_Project6 = true;

        if (AppJumpManager.isInstalledApplication("com.sangsangdigital.farmvill"))
        {
            IgaworksUnityPluginAOS.Adbrix.buy("Farmvill_Play");
            AppJumpManager.anotherAppJump("com.sangsangdigital.farmvill");
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.sangsangdigital.farmvill");
        }
    }

    void SleepDDungInstall()
    {
        b_Project7 = true;

        if (AppJumpManager.isInstalledApplication("com.zenlalix.ddungsleepfree"))
        {
            IgaworksUnityPluginAOS.Adbrix.buy("CuteSleep_Play");
            AppJumpManager.anotherAppJump("com.zenlalix.ddungsleepfree");
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenlalix.ddungsleepfree");
        }
    }

    /// <summary>
    /// Only deactivates the panel; the next enable rebuilds every board from the catalogue.
    /// </summary>
    void BtnExit()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Acts only on resume, the point at which an app whose link was opened from a board may now be
    /// installed.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if( pause == false )
        {
            for (int i = 0; i < cMoreGameInfoList_.Count; ++i)
            {
                MoreGameInfo cInfo = cMoreGameInfoList_[i];

                // Entries already paid (stored 1) are skipped, so each reward is granted at most
                // once across sessions. A payout also needs bTouched_, which only a tap in this
                // run sets, and the app must now report as installed.
                if (PlayerPrefs.GetInt(cInfo.sCode_, 0) == 0)
                {
                    if (cInfo.bTouched_ && AppJumpManager.isInstalledApplication(cInfo.sPackageID_))
                    {
                        var cTransform = cContainer_.transform.Find(cInfo.sCode_);
                        if (cTransform == null)
                        {
                            GalsafenDebug.Log(string.Format("Can't find object {0} in container", cInfo.sCode_));
                            continue;
                        }

                        IgaworksUnityPluginAOS.Adbrix.buy(cInfo.sIgaWorksInstallCode_);

                        // Writing 1 marks the entry as paid, so later resumes skip it and the next
                        // rebuild moves the board to the rewarded group.
                        PlayerPrefs.SetInt(cInfo.sCode_, 1);
                        MonoSingleton<RubyInfo>.inst.FastRubyChange(cInfo.iRewardRuby_, false, string.Empty, string.Empty);
                        // Rubies fly from the board's x and y to the counter, starting at the
                        // counter's z minus 10 and ending at its z minus 5.
                        MonoSingleton<RubyInfo>.inst.RubyMove(cInfo.iRewardRuby_, new Vector3(cTransform.position.x, cTransform.position.y, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 10), new Vector3(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.x, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.y, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 5));

                        // The board keeps its current row until the next OnEnable moves it to the
                        // rewarded group.
                        cTransform.Find("Ruby").gameObject.SetActive(false);

                        cInfo.bTouched_ = false;
                    }
                }
            }
        }
    }

    void CouponPopup()
    {
        IgaworksUnityPluginAOS.Coupon.showCouponDialog(true);
    }
}
