/*
 * Shows a panel of three one-time starter rewards, each a set of rubies, gold and up to eight item
 * kinds, and pays a set out when its slot is clicked. Awake wires the three clickable slots to
 * OnRewardPopupClicked, builds the reward list and lays out its icons, finds the block overlay
 * over each slot, then hides the panel. RookieBoardOn shows the panel again and hides a slot's
 * overlay once DataSave.inst.ClearLevel reaches 10, 50 or 100 while that reward is unclaimed.
 * Claims persist in PlayerPrefs under ROOKIE_LEVEL10, ROOKIE_LEVEL50 and ROOKIE_LEVEL100, and slot
 * i always matches list entry i, overlay i and caption i.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RookieScript : MonoBehaviour
{
	/// <summary>
	/// One reward set: iItem_ slot k matches both the icon child Icons/k and the item id k passed
	/// to CurrentITEM.inst.AddItem, in constructor order iPin (0) through iPaint (7).
	/// </summary>
	protected class SetItemInfo
	{
		public SetItemInfo( int iRuby, int iGold, 
			int iPin, int iCheese, int iSpider, int iHScissors, int iVScissors, int iCrossBomb, int iXBomb, int iPaint)
		{
			iRuby_  = iRuby;
			iGold_ = iGold;
			
			iItem_[0] = iPin;
			iItem_[1] = iCheese;
			iItem_[2] = iSpider;
			iItem_[3] = iHScissors;
			iItem_[4] = iVScissors;
			iItem_[5] = iCrossBomb;
			iItem_[6] = iXBomb;			
			iItem_[7] = iPaint;
		}
		
		/// <summary>
		/// Counts kinds, not amounts: ruby, gold and each of the eight item slots add one when
		/// positive. Set 0 from Awake gives 5 (ruby, gold, pin, cheese, spider), and sets 1 and 2
		/// also give 5, which is the only count the icon layout positions.
		/// </summary>
		public int GetRewardCount()
		{
			int iResult = 0;
			
			if( iRuby_ > 0)
				iResult++;
			
			if( iGold_ > 0)
				iResult++;
			
			for( int i=0; i < iItem_.Length; i++)
			{
				if( iItem_[i] > 0)
					iResult++;
			}
			
			return iResult;
		}
		
		public string sName_ = string.Empty;
		public int[] iItem_ = new int[8];
		public int iGold_;
		public int iRuby_;
		
	};
	
	/// <summary>
	/// Entry i belongs to the slot object named i, so list order must match the slot names "0" to
	/// "2".
	/// </summary>
	protected List<SetItemInfo> cSetStuffList_;
	
    protected GameObject _MainObject;
    /// <summary>
    /// The three clickable slots; the first two arrays pair with _Block by index.
    /// </summary>
    tk2dUIItem[] _RewardItem = new tk2dUIItem[3];
    /// <summary>
    /// Public so overlays can be assigned in the Inspector; Awake looks up only the ones left null.
    /// </summary>
    public GameObject[] _Block = new GameObject[3];
    SysFontText[] _BlockTEXT = new SysFontText[3];

    void Awake()
    {
        DataSave.inst.RookieBoard = gameObject;
                
        _MainObject = transform.FindChild("MainObject").gameObject;

        // Slot children are named "0", "1" and "2"; OnRewardPopupClicked parses that name back
        // into a list index, so renaming them breaks the payout lookup.
        for (int i = 0; i < 3; i++)
        {
            _RewardItem[i] = _MainObject.transform.FindChild(i.ToString()).GetComponent<tk2dUIItem>();
            _RewardItem[i].OnClickUIItem += OnRewardPopupClicked;
        }

		//5, 10, 20
		cSetStuffList_ = new List<SetItemInfo>()
		{
			new SetItemInfo( 5, 	5000, 2, 2, 1, 0, 0, 0, 0, 0), 
			new SetItemInfo( 10, 	10000, 0, 0, 0, 2, 2, 0, 0, 1), 
			new SetItemInfo( 20, 	20000, 0, 0, 0, 0, 0, 1, 1, 2)
		};
		
		// Needs _MainObject and cSetStuffList_ assigned first, and runs while the panel is still
		// active, before it is hidden below.
		InitSetItemStuff();
		
        if (_Block[0] == null)
        {
            _Block[0] = _MainObject.transform.FindChild("Level10Block").gameObject;
        }
        if (_Block[1] == null)
        {
            _Block[1] = _MainObject.transform.FindChild("Level50Block").gameObject;
        }
        if (_Block[2] == null)
        {
            _Block[2] = _MainObject.transform.FindChild("Level100Block").gameObject;
        }

        _BlockTEXT[0] = _Block[0].transform.FindChild("Name/Text").GetComponent<SysFontText>();
        _BlockTEXT[1] = _Block[1].transform.FindChild("Name/Text").GetComponent<SysFontText>();
        _BlockTEXT[2] = _Block[2].transform.FindChild("Name/Text").GetComponent<SysFontText>();
        
        // A missing key reads as 0 (unclaimed), which shows the level requirement caption; a
        // claimed slot shows the got-reward caption instead.
        if (PlayerPrefs.GetInt("ROOKIE_LEVEL10", 0) == 0)
        {
			_BlockTEXT[0].Text = BraroRa.Lang.Get( "ROOKIE_10LEVEL");
        }
        else
        {
			_BlockTEXT[0].Text = BraroRa.Lang.Get( "ROOKIE_GETREWARD");
        }	
        
        if (PlayerPrefs.GetInt("ROOKIE_LEVEL50", 0) == 0)
        {
             _BlockTEXT[1].Text = BraroRa.Lang.Get( "ROOKIE_50LEVEL");
        }
        else
        {
             _BlockTEXT[1].Text = BraroRa.Lang.Get( "ROOKIE_GETREWARD");
        }	
        
        if (PlayerPrefs.GetInt("ROOKIE_LEVEL100", 0) == 0)
        {
             _BlockTEXT[2].Text = BraroRa.Lang.Get( "ROOKIE_100LEVEL");
        }
        else
        {
             _BlockTEXT[2].Text = BraroRa.Lang.Get( "ROOKIE_GETREWARD");
        }	
        
        // Starts hidden; RookieBoardOn turns it back on.
        _MainObject.SetActive(false);
    }



    void OnDisable()
    { 
    }
    

	void InitSetItemStuff()
	{
		int iSetStuffCount = cSetStuffList_.Count;
		
		for( int i=0; i < iSetStuffCount; i++ )
		{
            SetItemInfo cInfo = cSetStuffList_[i];
			int iRewardCount = cInfo.GetRewardCount();
			
			// A set with more than six kinds is skipped with a log, leaving that slot's prefab
			// icons untouched.
			if( iRewardCount > 6)
			{
				Debug.Log( "Too may reward in setitem info");
				continue;
			}
			
			GameObject cRewardRootObject = _MainObject.transform.FindChild( i.ToString()).gameObject;
			
			cRewardRootObject.transform.Find( "Name/Text").GetComponent<SysFontText>().Text = cInfo.sName_;
			
			// Position of the next shown icon, shared by ruby, gold and items so they fill places
			// in that order; e.g. set 0 puts ruby at 0, gold at 1, pin at 2, cheese at 3, spider
			// at 4.
			int iIndex = 0;
			
			//Ruby
			if( cInfo.iRuby_ > 0)
			{
				GameObject cRewardIcon = cRewardRootObject.transform.Find( "Icons/Ruby").gameObject;
				
				cRewardIcon.SetActive( true);
				cRewardIcon.transform.Find( "Count").GetComponent<tk2dTextMesh>().text = cInfo.iRuby_.ToString();
				
				SetItemIconPosSetting( ref cRewardIcon, iIndex, iRewardCount);
				
				iIndex++;
			}
			
			//Coooooooooin~~~
			if( cInfo.iGold_ > 0)
			{
				GameObject cRewardIcon = cRewardRootObject.transform.Find( "Icons/Gold").gameObject;
				
				cRewardIcon.SetActive( true);
				cRewardIcon.transform.Find( "Count").GetComponent<tk2dTextMesh>().text = cInfo.iGold_.ToString();
				
				SetItemIconPosSetting( ref cRewardIcon, iIndex, iRewardCount);
				
				iIndex++;
			}
			
			for( int k=0; k < cInfo.iItem_.Length; k++)
			{
				if( cInfo.iItem_[k] > 0)
				{
					GameObject cRewardIcon = cRewardRootObject.transform.Find( string.Format( "Icons/{0}", k)).gameObject;
					
					cRewardIcon.SetActive( true);
					cRewardIcon.transform.Find( "Count").GetComponent<tk2dTextMesh>().text = cInfo.iItem_[k].ToString();
									
					SetItemIconPosSetting( ref cRewardIcon, iIndex, iRewardCount);
					
					iIndex++;
				}
			}				
			
			// Plus signs sit between icons only for the five-icon layout: Plus/0 at x -2.5 lies
			// between the top icons at -5.5 and 0.5, Plus/1 and Plus/2 between bottom icons at
			// -8.5, -2.5 and 3.5.
			switch(iRewardCount)
			{
				case 5:
					cRewardRootObject.transform.Find( "Plus/0").gameObject.SetActive( true);
					cRewardRootObject.transform.Find( "Plus/0").localPosition = 
						new Vector3( -2.5f, 1.8f, -0.2f);	
					
					cRewardRootObject.transform.Find( "Plus/1").gameObject.SetActive( true);
					cRewardRootObject.transform.Find( "Plus/1").localPosition = 
						new Vector3( -5.5f, -1.5f, -0.2f);	
					
					cRewardRootObject.transform.Find( "Plus/2").gameObject.SetActive( true);
					cRewardRootObject.transform.Find( "Plus/2").localPosition = 
						new Vector3( 0.5f, -1.5f, -0.2f);					
					break;
			}				
		}
	}

	/// <summary>
	/// Only a total of 5 moves the icon; other totals leave the prefab position. Indices 0 and 1
	/// form the top row at x -5.5 and 0.5; indices 2 to 4 form the bottom row using iIndex % 3, so
	/// 2 lands at x 3.5, 3 at -8.5 and 4 at -2.5.
	/// </summary>
	void SetItemIconPosSetting( ref GameObject cObject, int iIndex, int iTotalCount)
	{
		switch( iTotalCount)
		{
			case 5:
				if( iIndex < 2)
					cObject.transform.localPosition = new Vector3( (-5.5f + iIndex % 2 * 6), 1.8f, 0f);
				else
					cObject.transform.localPosition = new Vector3( (-8.5f + iIndex % 3 * 6), -1.5f, 0f);
					
				break;				
		}					
	}
	
    void OnRewardPopupClicked(tk2dUIItem ItemName)
    {
        // Stops any tween on the panel's toolbar button before handling the click.
        GameObject button = GameObject.Find("LEFT_UI/ROOKIE");
        LeanTween.cancel(button);
        DataSave.inst.ClickaudioPlay();
        switch (ItemName.name.ToString())
        {
            case "0":
                // Only the claimed flag is tested here, not ClearLevel; an already claimed slot
                // returns before anything is granted, so each set pays out at most once per saved
                // preferences.
                if (PlayerPrefs.GetInt("ROOKIE_LEVEL10", 0) != 0)
                {
                    return;
                }
                else
                {
                    // Marks the claim first, then shows the overlay again with the got-reward
                    // caption so the slot reads as used.
                    PlayerPrefs.SetInt("ROOKIE_LEVEL10", 1);
                    _Block[0].SetActive(true);
                    _BlockTEXT[0].Text = BraroRa.Lang.Get( "ROOKIE_GETREWARD");
                    IgaworksUnityPluginAOS.Adbrix.buy("ROOKIE_LEVEL10_GET_REWARD");
                }
                break;
            case "1":
                if (PlayerPrefs.GetInt("ROOKIE_LEVEL50", 0) != 0)
                {
                    return;
                }
                else
                {
                    PlayerPrefs.SetInt("ROOKIE_LEVEL50", 1);
                    _Block[1].SetActive(true);
                    _BlockTEXT[1].Text = BraroRa.Lang.Get( "ROOKIE_GETREWARD");
                    IgaworksUnityPluginAOS.Adbrix.buy("ROOKIE_LEVEL50_GET_REWARD");
                }
                break;
            case "2":
                if (PlayerPrefs.GetInt("ROOKIE_LEVEL100", 0) != 0)
                {
                    return;
                }
                else
                {
                    PlayerPrefs.SetInt("ROOKIE_LEVEL100", 1);
                    _Block[2].SetActive(true);
                    _BlockTEXT[2].Text = BraroRa.Lang.Get( "ROOKIE_GETREWARD");
                    IgaworksUnityPluginAOS.Adbrix.buy("ROOKIE_LEVEL100_GET_REWARD");
                }
                break;
        }	
		
        // Once all three flags are set, a separate completion flag is stored, which
        // PopupExitClicked reads to hide the LEFT_UI/ROOKIE button.
        if (PlayerPrefs.GetInt("ROOKIE_LEVEL10", 0) != 0 &&
            PlayerPrefs.GetInt("ROOKIE_LEVEL50", 0) != 0 &&
            PlayerPrefs.GetInt("ROOKIE_LEVEL100", 0) != 0)
        {
            PlayerPrefs.SetInt("NewYear2015", 1);
        }
		
		// The slot name "0" to "2" becomes the list index, so a slot named anything else throws
		// here.
		SetItemInfo cInfo = cSetStuffList_[ Convert.ToInt16(ItemName.name.ToString()) ];		

        MoneyInfo.inst.MoneyChange(cInfo.iGold_);
        // One flying coin per thousand gold: 5000 gives 5 coins, 20000 gives 20.
        StartCoroutine(MoneyInfo.inst.CoinMoving(cInfo.iGold_ / 1000, ItemName.gameObject.transform.position.pZ(-15f), MoneyInfo.inst.CoinObject.transform.position.pZ(-15f)));
		
		RubyInfo.inst.RubyChange(cInfo.iRuby_, false);
		RubyInfo.inst.RubyMove(cInfo.iRuby_, ItemName.gameObject.transform.position.pZ(-15f), RubyInfo.inst.RubyObject.transform.position.pZ(-15f));
		
		// Each positive slot k is granted as item id k with its amount.
		for( int i=0; i < cInfo.iItem_.Length ; i++)
		{
			if( cInfo.iItem_[i] > 0)
				CurrentITEM.inst.AddItem( i, cInfo.iItem_[i]);
		}		
    }
	
    /// <summary>
    /// Closes the panel and its backdrop; the toolbar button is hidden only after all three rewards
    /// were claimed.
    /// </summary>
    public void PopupExitClicked()
    {
        DataSave.inst.ClickaudioPlay();


        if (StoreManager.inst.BackBoard != null)
            StoreManager.inst.BackBoard.SetActive(false);

        _MainObject.SetActive(false);

        if (PlayerPrefs.GetInt("NewYear2015", 0) != 0)
            if(GameObject.Find("LEFT_UI/ROOKIE") != null)
            GameObject.Find("LEFT_UI/ROOKIE").SetActive(false);
    }

    /// <summary>
    /// Reopens the panel and refreshes each slot against the current ClearLevel and claim flags.
    /// </summary>
    void RookieBoardOn()
    {
        DataSave.inst.ClickaudioPlay();
        if (StoreManager.inst.BackBoard != null)
            StoreManager.inst.BackBoard.SetActive(true);

        _MainObject.SetActive(true);

        if (PlayerPrefs.GetInt("ROOKIE_LEVEL10", 0) == 0)
        {
            // An unclaimed reward whose level is reached gets its overlay hidden; below the level
            // the overlay stays and shows the requirement.
            if (DataSave.inst.ClearLevel >= 10)
            {
                _Block[0].SetActive(false);
            }
            else
            {
                _BlockTEXT[0].Text = BraroRa.Lang.Get( "ROOKIE_10LEVEL");
            }
        }
        else
        {
            _BlockTEXT[0].Text = BraroRa.Lang.Get( "ROOKIE_GETREWARD");
        }

        if (PlayerPrefs.GetInt("ROOKIE_LEVEL50", 0) == 0)
        {
            if (DataSave.inst.ClearLevel >= 50)
            {
                _Block[1].SetActive(false);
            }
            else
            {
                _BlockTEXT[1].Text = BraroRa.Lang.Get( "ROOKIE_50LEVEL");
            }					      
        }
        else
        {
            _BlockTEXT[1].Text = BraroRa.Lang.Get( "ROOKIE_GETREWARD");
        }

        if (PlayerPrefs.GetInt("ROOKIE_LEVEL100", 0) == 0)
        {
            if (DataSave.inst.ClearLevel >= 100)
            {
                _Block[2].SetActive(false);
            }
            else
            {
                _BlockTEXT[2].Text = BraroRa.Lang.Get( "ROOKIE_100LEVEL");
            }
        }
        else
        {
            _BlockTEXT[2].Text = BraroRa.Lang.Get( "ROOKIE_GETREWARD");
        }

    }
}
