/*
 * Places one button over each stage that friends have reached and, when a button is clicked, opens
 * a popup listing every friend at that stage. It reads the shared static tables
 * FacebookScript.cFriendInfoList_ and FacebookScript.cPictureMap_. A friend's stage is their clear
 * level divided by ten. Pictures not yet in the map are split round-robin into four lists and
 * fetched by up to four GetFriendPicture coroutines. Each coroutine stores the sprite in the map,
 * then finds the matching button or popup entry by its object name, which is the friend ID.
 * Buttons are cached by stage and popup entries by friend ID, so later calls reuse them instead of
 * cloning again.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Facebook;

public class FBFriendStageInfoScript : MonoBehaviour
{
    /// <summary>
    /// Sorts friends from highest to lowest clear level by comparing y to x; for example, levels
    /// 23, 27 and 21 sort as 27, 23, 21.
    /// </summary>
    protected class ClearLevelComparer : IComparer<FBFriendInfo>
    {
        int IComparer<FBFriendInfo>.Compare(FBFriendInfo x, FBFriendInfo y)
        {
            return y.iClearLevel_.CompareTo(x.iClearLevel_);
        }
    }

    protected GameObject cFriendStageButtonTemplate_;
    protected GameObject cFriendStageButtons;
    protected GameObject cFriendStagePopup_;
    protected tk2dUIScrollableArea cFriendStageScrollArea_;
    protected GameObject cFriendStageInfoContainer_;
    protected GameObject cFriendStageInfoTemplate_;

    /// <summary>
    /// Static, so it is shared by all instances; it is set when the popup opens and cleared by
    /// CloseFriendStagePopup.
    /// </summary>
    public static bool bActive_ = false;

    /// <summary>
    /// Keyed by stage number, so calling ShowFriendPositions again reuses a stage's button rather
    /// than cloning a second one.
    /// </summary>
    protected Dictionary<int, GameObject> cFriendStageButtonList_ = new Dictionary<int, GameObject>();
    /// <summary>
    /// Keyed by friend ID; entries are created once, hidden when the popup reopens, and re-shown
    /// only for the chosen stage.
    /// </summary>
    protected Dictionary<string, GameObject> cFriendStageInfoList_ = new Dictionary<string, GameObject>();

    void Awake()
    {
        // Every lookup below must succeed before ShowFriendPositions runs; a missing child makes
        // Find return null, and reading .gameObject on it throws.
        cFriendStageButtonTemplate_ = transform.Find("FriendStageButtonTemplate").gameObject;
        cFriendStageButtons = transform.Find("FriendStageButtons").gameObject;
        cFriendStagePopup_ = transform.Find("FriendStagePopup").gameObject;
        cFriendStageScrollArea_ = cFriendStagePopup_.transform.Find("MainObject/ScrollArea").GetComponent<tk2dUIScrollableArea>();
        cFriendStageInfoContainer_ = cFriendStagePopup_.transform.Find("MainObject/ScrollArea/Container").gameObject;
        cFriendStageInfoTemplate_ = cFriendStagePopup_.transform.Find("FriendInfoTemplate").gameObject;

        // Builds the stage buttons as soon as the object wakes, which relies on all the references
        // above being set.
        ShowFriendPositions();
    }
	
    public void ShowFriendPositions()
    {
        int iIndex = 0;

        // Pictures that still need downloading are spread over these four lists, so up to four
        // coroutines fetch them in parallel.
        List<string>[] IDList = new List<string>[4];
        IDList[0] = new List<string>();
        IDList[1] = new List<string>();
        IDList[2] = new List<string>();
        IDList[3] = new List<string>();

        List<string> cAllIDList = new List<string>();

        // Marks stages already handled in this pass, so only the first friend met at each stage,
        // in dictionary order, sets that stage's button.
        Dictionary<int, bool> cCheckMap = new Dictionary<int, bool>();
        foreach(KeyValuePair<string, FBFriendInfo> Data in FacebookScript.cFriendInfoList_)
        {
            FBFriendInfo cFriendInfo = Data.Value;
            // Friends with clear level zero get no button.
            if(cFriendInfo.iClearLevel_ == 0)
                continue;

            // Integer division: level 27 gives stage 2, and level 9 gives stage 0.
            int iStageNumber = cFriendInfo.iClearLevel_ / 10;
            if(cCheckMap.ContainsKey(iStageNumber))
                continue;
            
            GameObject cButtonObject = null;
            if(cFriendStageButtonList_.ContainsKey(iStageNumber))
            {
                cButtonObject = cFriendStageButtonList_[iStageNumber];
            }
            else
            {
                // The template is cloned and activated, and the click handler is attached only
                // here, at creation, so a reused button never gets a second subscription.
                cButtonObject = UnityEngine.Object.Instantiate(cFriendStageButtonTemplate_) as GameObject;
                cButtonObject.SetActive(true);

                cButtonObject.transform.parent = cFriendStageButtons.transform;
                cButtonObject.GetComponent<tk2dUIItem>().OnClickUIItem += ShowFriendStagePopup;
                
                cFriendStageButtonList_.Add(iStageNumber, cButtonObject);
                // Placed relative to the StageAlbum entry at the same stage index, so that index
                // must exist in the mission board.
                cButtonObject.transform.position = MonoSingleton<MissionBoardManager>.inst.StageAlbum[iStageNumber].transform.position.pY(-2);
            }

            // The button is named after the friend ID; ShowFriendStagePopup looks the friend up by
            // this name, and GetFriendPicture finds the button by it.
            cButtonObject.name = cFriendInfo.sFriendID_;
            if(FacebookScript.cPictureMap_.ContainsKey(cFriendInfo.sFriendID_) == true)
            {
                cButtonObject.transform.Find("Picture").GetComponent<SpriteRenderer>().sprite = FacebookScript.cPictureMap_[cFriendInfo.sFriendID_];
            }
            else
            {
                cAllIDList.Add(cFriendInfo.sFriendID_);
                // Round-robin spread: the 1st ID goes to list 0, the 2nd to list 1, the 4th to
                // list 3 and the 5th back to list 0.
                IDList[iIndex++ % 4].Add(cFriendInfo.sFriendID_);
            }
            cCheckMap.Add(iStageNumber, true);
        }

        // Starts one coroutine for each non-empty list; empty lists start nothing.
        for(int i = 0; i < IDList.Length; ++i)
        {
            if(IDList[i].Count > 0)
                StartCoroutine("GetFriendPicture", IDList[i]);
        }
    }

    /// <summary>
    /// Works through the IDs one at a time and downloads a 50×50 profile picture for each ID not
    /// yet cached. It then applies the cached sprite to the button and to any popup entry named
    /// with that ID.
    /// </summary>
    IEnumerator GetFriendPicture(List<string> cIDList)
    {
        foreach(string sID in cIDList)
        {
            if(FacebookScript.cPictureMap_.ContainsKey(sID) == false)
            {
                string sURL = string.Format("https://graph.facebook.com/{0}/picture?width=50&height=50", sID);
                using(WWW cPicture = new WWW(sURL))
                {
                    // Waits for the download to finish; on an error, continue moves to the next
                    // ID, so nothing is applied for this one.
                    yield return cPicture;
                    if(string.IsNullOrEmpty(cPicture.error) == false)
                        continue;
                    // Uses a 50×50 rect with a centred pivot, matching the size requested in the
                    // URL.
                    Sprite cNewPicture = Sprite.Create(cPicture.texture, new Rect(0, 0, 50, 50), new Vector2(.5f, .5f));

                    // Checked again because another coroutine may have stored the same ID during
                    // the yield, and Dictionary.Add throws on a duplicate key.
                    if(FacebookScript.cPictureMap_.ContainsKey(sID) == false)
                        FacebookScript.cPictureMap_.Add(sID, cNewPicture);
                }
            }

            // Transform.Find with a plain name searches only direct children, which is where
            // ShowFriendPositions parents the buttons.
            Transform cObject = cFriendStageButtons.transform.Find(sID);
            if(cObject != null)
            {
                cObject.Find("Picture").GetComponent<SpriteRenderer>().sprite = FacebookScript.cPictureMap_[sID];
            }

            // Popup entries are updated only while the popup is visible.
            if(cFriendStagePopup_.activeSelf)
            {
                Transform cFriendObj = cFriendStageInfoContainer_.transform.Find(sID);
                if(cFriendObj != null)
                {
                    cFriendObj.Find("Picture").GetComponent<SpriteRenderer>().sprite = FacebookScript.cPictureMap_[sID];
                }
            }
        }
    }

    void CloseFriendStagePopup()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        
        cFriendStagePopup_.SetActive(false);
        bActive_ = false;
    }

    /// <summary>
    /// Click handler for a stage button; the clicked item's name is the friend ID set in
    /// ShowFriendPositions. It does nothing while a mission stage is on.
    /// </summary>
    void ShowFriendStagePopup(tk2dUIItem cObject)
    {
        if( MonoSingleton<MissionBoardManager>.inst.b_MissionStageOn )
        {
            return;
        }
    
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        if(FacebookScript.cFriendInfoList_.ContainsKey(cObject.name) == false)
            return;

        bActive_ = true;

        // Hides all cached entries; only those at this stage are reactivated below.
        foreach(Transform cTransform in cFriendStageInfoContainer_.transform)
        {
            cTransform.gameObject.SetActive(false);
        }

        int iStage = FacebookScript.cFriendInfoList_[cObject.name].iClearLevel_ / 10;

        cFriendStagePopup_.transform.position = cObject.transform.position.pYZ(3, -70);
        // Visible width of the orthographic camera, which is size × 2 × aspect. For example, size
        // 10 and aspect 1.5 give a width of 30, so the popup x is bounded at ±(15 − 8) = ±7.
        float fWidth = UnityEngine.Camera.main.orthographicSize * 2f * UnityEngine.Camera.main.aspect;
        if(cFriendStagePopup_.transform.position.x < -(fWidth/2f-8f))
        {
            // fDistance is how far the popup lies past the left bound; for example, x −9 with
            // bound −7 gives 2, which is passed to pX.
            float fDistance = -(fWidth/2f-8f) - cFriendStagePopup_.transform.position.x;
            cFriendStagePopup_.transform.position = cFriendStagePopup_.transform.position.pX(fDistance);
        }
        else if(cFriendStagePopup_.transform.position.x > fWidth/2f-8f)
        {
            float fDistance = fWidth/2f-8f - cFriendStagePopup_.transform.position.x;
            cFriendStagePopup_.transform.position = cFriendStagePopup_.transform.position.pX(fDistance);
        }

        // Same round-robin setup as ShowFriendPositions, filled only for entries created during
        // this call.
        int iIndex = 0;

        List<string>[] IDList = new List<string>[4];
        IDList[0] = new List<string>();
        IDList[1] = new List<string>();
        IDList[2] = new List<string>();
        IDList[3] = new List<string>();

        List<string> cAllIDList = new List<string>();

        List<FBFriendInfo> cFriendList = new List<FBFriendInfo>();
        int iIndex2 = 0;
        foreach(KeyValuePair<string, FBFriendInfo> Data in FacebookScript.cFriendInfoList_)
        {
            FBFriendInfo cFriendInfo = Data.Value;
            if(cFriendInfo.iClearLevel_ == 0)
                continue;

            // Keeps only friends whose stage matches the clicked button's stage.
            if(cFriendInfo.iClearLevel_ / 10 != iStage)
                continue;

            cFriendList.Add(cFriendInfo);
        }

        cFriendList.Sort(new ClearLevelComparer());

        foreach(FBFriendInfo cFriendInfo in cFriendList)
        {
            GameObject cInfoObject = null;
            // Reused entries keep the name text they got at creation; the level text and position
            // below are refreshed on every opening.
            if(cFriendStageInfoList_.ContainsKey(cFriendInfo.sFriendID_))
            {
                cInfoObject = cFriendStageInfoList_[cFriendInfo.sFriendID_];
            }
            else
            {
                cInfoObject = UnityEngine.Object.Instantiate(cFriendStageInfoTemplate_) as GameObject;
                cInfoObject.name = cFriendInfo.sFriendID_;
                cInfoObject.transform.parent = cFriendStageInfoContainer_.transform;
                cInfoObject.transform.Find("Name/Text").GetComponent<SysFontText>().Text = cFriendInfo.sFriendName_;

                cFriendStageInfoList_.Add(cFriendInfo.sFriendID_, cInfoObject);

                if(FacebookScript.cPictureMap_.ContainsKey(cFriendInfo.sFriendID_) == true)
                {
                    cInfoObject.transform.Find("Picture").GetComponent<SpriteRenderer>().sprite = FacebookScript.cPictureMap_[cFriendInfo.sFriendID_];
                }
                else
                {
                    cAllIDList.Add(cFriendInfo.sFriendID_);
                    IDList[iIndex++ % 4].Add(cFriendInfo.sFriendID_);
                }
            }

            cInfoObject.SetActive(true);
            cInfoObject.transform.Find("Level/Text").GetComponent<SysFontText>().Text = string.Format("Lv.{0}", cFriendInfo.iClearLevel_);
            // Entries are laid out left to right at x = 1.6 + 3 × index, giving 1.6, 4.6, 7.6 and
            // so on.
            cInfoObject.transform.localPosition = new Vector3(1.6f + iIndex2 * 3f, 0, 0);
            ++iIndex2;
        }

        cFriendStageScrollArea_.SetScrollPercentWithoutEvent(0f);
        // Content length matches the layout; for example, 3 friends give 1.6 + 9 = 10.6.
        cFriendStageScrollArea_.ContentLength = 1.6f + (float)iIndex2 * 3f;
        // Activated before the coroutines start, so their activeSelf check sees the popup open and
        // updates its entries.
        cFriendStagePopup_.SetActive(true);

        for(int i = 0; i < IDList.Length; ++i)
        {
            if(IDList[i].Count > 0)
                StartCoroutine("GetFriendPicture", IDList[i]);
        }
    }
}
