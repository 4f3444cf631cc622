/*
 * Shows the mission panel for the current level: the level number, up to four mission slots with
 * icons and two-digit goal counts, and each slot's current progress. Awake reads the level's setup
 * from LevelManager.inst once, and OnEnable reads progress from GameManager1.inst each time the
 * panel is shown. Unity calls Awake before the first OnEnable on the same object, so the goal
 * counts are already set when OnEnable compares progress against them. Progress fields that no
 * GameType branch assigns keep whatever value they held before.
 */
using UnityEngine;

/// <summary>
/// All UI references are assigned in the Inspector, and each array is indexed by slot from 0 to 3.
/// The code indexes all four slots whether or not they are shown, so every array needs four
/// entries.
/// </summary>
public class MissionTest : MonoBehaviour 
{
    public  tk2dTextMesh 		LvText;
    /// <summary>
    /// Root object of each mission slot; Awake turns on the first MissionObjectNum of them and
    /// turns off the rest.
    /// </summary>
    public	GameObject[]	MissionObject;
    /// <summary>
    /// For a slot whose progress reaches its goal, OnEnable hides its MissionBoard entry and shows
    /// its MissionSuccess entry at the same index.
    /// </summary>
    public	GameObject[]	MissionBoard;
    public	GameObject[]	MissionSuccess;
    
    //first Mission
    public	tk2dSprite		mission1;
    
    /// <summary>
    /// Progress for slot 1, written in OnEnable and compared against m_iMissionNum1. It is public,
    /// so an Inspector value stays in effect if no branch assigns it.
    /// </summary>
    public	int	            m_iDestroyNum1;  //destroyCount
	/// <summary>
	/// Goal for slot 1, copied from LevelManager.inst.MissionMatchCount[0] in Awake.
	/// </summary>
	public	int	            m_iMissionNum1;  //matchCount
    /// <summary>
    /// Two digit sprites for the progress number: index 0 holds the ones digit and index 1 the tens
    /// digit. They use sprite names of the form digit plus "g".
    /// </summary>
    public	tk2dSprite[]	DestroyNum1;
    /// <summary>
    /// Same two-digit layout as DestroyNum1, but for the goal number, with sprite names of the form
    /// digit plus "b".
    /// </summary>
    public	tk2dSprite[]	GoalNum1;        //matchCount

    //second Mission
    public	tk2dSprite		mission2;
    
    /// <summary>
    /// Slot 2 works like slot 1 but reads index 1 of the LevelManager and GameManager1 arrays.
    /// </summary>
    public	int	            m_iDestroyNum2;
	public	int	            m_iMissionNum2; 
    public	tk2dSprite[]	DestroyNum2;
    public	tk2dSprite[]	GoalNum2;

    //third Mission
    public	tk2dSprite		mission3;
    
    /// <summary>
    /// Slot 3 works the same way, using index 2.
    /// </summary>
    public	int	            m_iDestroyNum3;
	public	int	            m_iMissionNum3;
    public	tk2dSprite[]	DestroyNum3;
    public	tk2dSprite[]	GoalNum3;

    //fourth Mission    
    public	tk2dSprite		mission4;
    
    /// <summary>
    /// Slot 4 works the same way, using index 3.
    /// </summary>
    public	int	            m_iDestroyNum4;
    public	int	            m_iMissionNum4;
    public	tk2dSprite[]	DestroyNum4;
    public	tk2dSprite[]	GoalNum4;

    /// <summary>
    /// Lookup from LevelManager.inst.MissionMatchSprite values to tk2d sprite ids for the slot
    /// icons. A MissionMatchSprite value must be between 0 and 13, or the lookup throws
    /// IndexOutOfRangeException.
    /// </summary>
    private int[] SpriteNum = new int[]{ 18, 6, 0, 12, 9, 15, 3, 21 , 38 , 40 ,27 , 42 , 46 , 60};
    void Start()
    {
    }

    /// <summary>
    /// Runs once, before the first OnEnable, and sets up everything that depends only on the level
    /// definition rather than on play progress.
    /// </summary>
    void Awake()
    {
        LvText.SetText(LevelManager.inst.Level().ToString());

        // Turns on the slots in order and turns off the rest; for example, 2 turns on
        // MissionObject[0] and [1] and turns off [2] and [3]. Any value outside 1 to 4 matches no
        // case, so every slot keeps the active state it has in the scene.
        switch(LevelManager.inst.MissionObjectNum)//set Mission Ui number
        {
        case 1:MissionObject[0].SetActive(true);
               MissionObject[1].SetActive(false);       
               MissionObject[2].SetActive(false);      
               MissionObject[3].SetActive(false);
               break;
        case 2:MissionObject[0].SetActive(true);
               MissionObject[1].SetActive(true);       
               MissionObject[2].SetActive(false);      
               MissionObject[3].SetActive(false);
               break;     
        case 3:MissionObject[0].SetActive(true);
               MissionObject[1].SetActive(true);       
               MissionObject[2].SetActive(true);      
               MissionObject[3].SetActive(false);
               break;       
        case 4:MissionObject[0].SetActive(true);
               MissionObject[1].SetActive(true);       
               MissionObject[2].SetActive(true);      
               MissionObject[3].SetActive(true);
               break;                    
        }    

        // All four goals are read even when fewer slots are shown, so MissionMatchCount needs at
        // least four entries.
        m_iMissionNum1 = LevelManager.inst.MissionMatchCount[0];
        m_iMissionNum2 = LevelManager.inst.MissionMatchCount[1];
        m_iMissionNum3 = LevelManager.inst.MissionMatchCount[2];
        m_iMissionNum4 = LevelManager.inst.MissionMatchCount[3];
        
        //設定圖示
        mission1.spriteId = SpriteNum[LevelManager.inst.MissionMatchSprite[0]]; //設定第1格minigol圖示
        // Each slot's icon goes through the same SpriteNum table, so a change to that table
        // changes the icons of every slot.
        mission2.spriteId = SpriteNum[LevelManager.inst.MissionMatchSprite[1]]; //設定第2格minigol圖示
        mission3.spriteId = SpriteNum[LevelManager.inst.MissionMatchSprite[2]]; //設定第3格minigol圖示
        mission4.spriteId = SpriteNum[LevelManager.inst.MissionMatchSprite[3]]; //設定第4格minigol圖示

        // Splits the goal into ones and tens digits. For example, 23 gives 23 % 10 = 3, so
        // GoalNum1[0] shows "3b", and 23 / 10 = 2, so GoalNum1[1] shows "2b". Only goals from 0 to
        // 99 map to single-digit sprite names.
        GoalNum1[0].spriteId = GoalNum1[0].GetSpriteIdByName((m_iMissionNum1 % 10 ) + "b");
        GoalNum1[1].spriteId = GoalNum1[1].GetSpriteIdByName((m_iMissionNum1 / 10 ) + "b");
        GoalNum2[0].spriteId = GoalNum2[0].GetSpriteIdByName((m_iMissionNum2 % 10 ) + "b");
        GoalNum2[1].spriteId = GoalNum2[1].GetSpriteIdByName((m_iMissionNum2 / 10 ) + "b");
        GoalNum3[0].spriteId = GoalNum3[0].GetSpriteIdByName((m_iMissionNum3 % 10 ) + "b");
        GoalNum3[1].spriteId = GoalNum3[1].GetSpriteIdByName((m_iMissionNum3 / 10 ) + "b");
        GoalNum4[0].spriteId = GoalNum4[0].GetSpriteIdByName((m_iMissionNum4 % 10 ) + "b");
        GoalNum4[1].spriteId = GoalNum4[1].GetSpriteIdByName((m_iMissionNum4 / 10 ) + "b");

        // A goal below 10 hides the tens sprite, so 7 shows as "7" rather than "07". The else
        // branch turns the tens digit back on.
        if(m_iMissionNum1 < 10)
        {
            GoalNum1[1].gameObject.SetActive(false);
        }
        else
        {
            GoalNum1[1].gameObject.SetActive(true);
        }

        // Same tens-digit rule for slot 2's goal.
        if(m_iMissionNum2 < 10)
        {
            GoalNum2[1].gameObject.SetActive(false);
        }
        else
        {
            GoalNum2[1].gameObject.SetActive(true);
        }

        // Same tens-digit rule for slot 3's goal.
        if(m_iMissionNum3 < 10)
        {
            GoalNum3[1].gameObject.SetActive(false);
        }
        else
        {
            GoalNum3[1].gameObject.SetActive(true);
        }

        // Same tens-digit rule for slot 4's goal.
        if(m_iMissionNum4 < 10)
        {
            GoalNum4[1].gameObject.SetActive(false);
        }
        else
        {
            GoalNum4[1].gameObject.SetActive(true);
        }         
    }

    /// <summary>
    /// Runs each time the panel is enabled. It refreshes progress from the live game state, marks
    /// finished slots, and redraws the progress digits. It relies on Awake having already filled
    /// the m_iMissionNum goals.
    /// </summary>
    void OnEnable()
    {
        // GameType is compared as an exact string and chooses where each slot's progress comes
        // from. A slot reads a DesCount1 entry, or its goal minus a remaining panel count, or a
        // treasuresCollected entry. A GameType that matches no branch assigns nothing, so the
        // comparisons below use the previous values.
        if(LevelManager.inst.GameType == "O" || LevelManager.inst.GameType == "OO" || LevelManager.inst.GameType == "OOO")
        {
            // In these types all four slots read DesCount1 directly at their own index, whether or
            // not the slot is shown.
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];          
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
            m_iDestroyNum3 =  GameManager1.inst.DesCount1[2];
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }   
        else if(LevelManager.inst.GameType == "OB")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;              
        } 
        else if(LevelManager.inst.GameType == "OOB")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
    //minigold_3
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.BoxPanelCount;              
        }
        else if(LevelManager.inst.GameType == "SSBDS")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
    //minigold_3
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.BoxPanelCount;              
    //minigold_4
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }
        else if(LevelManager.inst.GameType == "OOOB")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
    //minigold_3
            m_iDestroyNum3 =  GameManager1.inst.DesCount1[2];
    //minigold_4
            m_iDestroyNum4 = LevelManager.inst.MissionMatchCount[3] - GameManager1.inst.BoxPanelCount;              
        }
        else if(LevelManager.inst.GameType == "OI" || LevelManager.inst.GameType == "SISS")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.IcePanelCount;              
        }  
        else if(LevelManager.inst.GameType == "SIDSS") 
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.IcePanelCount;              
    //minigold_3
            m_iDestroyNum3 =  GameManager1.inst.DesCount1[2];
        }          
        else if(LevelManager.inst.GameType == "SIDWSS") 
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.IcePanelCount;              
    //minigold_3
            m_iDestroyNum3 =  GameManager1.inst.DesCount1[2];
    //minigold_4
            m_iDestroyNum4 = LevelManager.inst.MissionMatchCount[3] - GameManager1.inst.WebPanelCount;
        }
        else if(LevelManager.inst.GameType == "OOI")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
    //minigold_3
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.IcePanelCount;              
        }
        else if(LevelManager.inst.GameType == "SSIDS")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
    //minigold_3
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.IcePanelCount;              
    //minigold_4
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }   
        else if(LevelManager.inst.GameType == "OOOI")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
    //minigold_3
            m_iDestroyNum3 =  GameManager1.inst.DesCount1[2];
    //minigold_4
            m_iDestroyNum4 = LevelManager.inst.MissionMatchCount[3] - GameManager1.inst.IcePanelCount;                      
        }       
        else if(LevelManager.inst.GameType == "OBI")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2= LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;
    //minigold_3
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.IcePanelCount;              
        }         
        else if(LevelManager.inst.GameType == "SBIS")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;
    //minigold_3
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.IcePanelCount;              
        }   
        else if(LevelManager.inst.GameType == "SBIDSS")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;
    //minigold_3
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.IcePanelCount;              
    //minigold_4
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }   
        else if(LevelManager.inst.GameType == "SBID")
        {
    //minigold_1
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
    //minigold_2
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;
    //minigold_3
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.IcePanelCount;              
    //minigold_4
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }   
        else if(LevelManager.inst.GameType == "OW" || LevelManager.inst.GameType == "SW")
        {
            // For web types, slot 1 counts directly and slot 2 counts down from the board.
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            // Progress here is the goal minus the panels still on the board. For example, a goal
            // of 12 with WebPanelCount 5 gives 7, and the slot reaches its goal once WebPanelCount
            // falls to 0.
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.WebPanelCount;
        }
        else if(LevelManager.inst.GameType == "OOOW" || LevelManager.inst.GameType == "SSOW")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
            m_iDestroyNum3 =  GameManager1.inst.DesCount1[2]; 
            // Slot 4 takes its goal from MissionMatchCount[3], so the web count is always measured
            // against slot 4's own goal.
            m_iDestroyNum4 =  LevelManager.inst.MissionMatchCount[3] - GameManager1.inst.WebPanelCount;
        }
        else if(LevelManager.inst.GameType == "OWB" || LevelManager.inst.GameType == "SWB" || LevelManager.inst.GameType == "SWBS")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.WebPanelCount;
            // Slots 2 and 3 subtract different panel counts, web and box, each from its own slot's
            // goal.
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.BoxPanelCount;
        }
        else if(LevelManager.inst.GameType == "SWBDS")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.WebPanelCount;
            m_iDestroyNum3 = LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.BoxPanelCount;
            // Slot 4 reads DesCount1[3] directly, which skips index 2 because slot 3 is a box
            // count here.
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }
        else if (LevelManager.inst.GameType == "OOWB" || LevelManager.inst.GameType == "SOWB")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
            m_iDestroyNum3 =  LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.WebPanelCount;
            // In these types the web and box counts move to slots 3 and 4.
            m_iDestroyNum4 =  LevelManager.inst.MissionMatchCount[3] - GameManager1.inst.BoxPanelCount;
        }
        else if(LevelManager.inst.GameType == "OTT" || LevelManager.inst.GameType == "OTTSS")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            // Treasure progress comes from the WinningConditions component on
            // GameManager1.inst.gm, fetched again with GetComponent on each line. Here
            // treasuresCollected[0] feeds slot 2 and treasuresCollected[1] feeds slot 3.
            m_iDestroyNum2 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[1]; 
        }
        else if(LevelManager.inst.GameType == "STTDS")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[1]; 
            // Slot 4 counts directly here, after two treasure slots.
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }
        else if(LevelManager.inst.GameType == "STTBS")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[1]; 
            // Slot 4 is a box count measured against MissionMatchCount[3].
            m_iDestroyNum4 =   LevelManager.inst.MissionMatchCount[3] - GameManager1.inst.BoxPanelCount;              
        }
        else if(LevelManager.inst.GameType == "OOTT"  || LevelManager.inst.GameType == "SSTT"  )
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
            // With two ordinary slots first, the two treasure counts shift to slots 3 and 4.
            m_iDestroyNum4 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[1]; 
        }
        else if(LevelManager.inst.GameType == "SSTD" || LevelManager.inst.GameType == "SSTDS" )
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
            // Only treasuresCollected[0] is used here, on slot 3, and slot 4 counts directly.
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }
        else if(LevelManager.inst.GameType == "OOOT" || LevelManager.inst.GameType == "SSST")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
            m_iDestroyNum3 =  GameManager1.inst.DesCount1[2];
            // Three ordinary slots come first, so the single treasure count lands on slot 4.
            m_iDestroyNum4 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
        }
        else if(LevelManager.inst.GameType == "SSSD")
        {
            // Every slot counts directly, each from its own DesCount1 index.
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
            m_iDestroyNum3 =  GameManager1.inst.DesCount1[2];
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }       
        else if(LevelManager.inst.GameType == "OBT" || LevelManager.inst.GameType == "SBTSS")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            // A box count on slot 2 comes before the treasure count on slot 3.
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
        }
        else if(LevelManager.inst.GameType == "SBTDSS" || LevelManager.inst.GameType == "SBTDS" )
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
            // This is the same as the branch above, plus a direct count on slot 4.
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }
        else if(LevelManager.inst.GameType == "OOBT" || LevelManager.inst.GameType == "SSBTS" )
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
            // The box count sits on slot 3 here, so it uses MissionMatchCount[2].
            m_iDestroyNum3 =  LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.BoxPanelCount;
            m_iDestroyNum4 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
        }
        else if(LevelManager.inst.GameType == "OIT" || LevelManager.inst.GameType == "SITSS")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            // An ice count on slot 2 comes before a treasure count on slot 3.
            m_iDestroyNum2 =  LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.IcePanelCount;
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
        }     
        else if(LevelManager.inst.GameType == "OITW")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.IcePanelCount;
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
            // This adds a web count on slot 4, measured against slot 4's goal.
            m_iDestroyNum4 =  LevelManager.inst.MissionMatchCount[3] - GameManager1.inst.WebPanelCount;
        }     
        else if(LevelManager.inst.GameType == "OOIT"  || LevelManager.inst.GameType == "SSITS"  || LevelManager.inst.GameType == "SSITSS"  )
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 =  GameManager1.inst.DesCount1[1];
            // The ice count sits on slot 3 here, and the treasure count on slot 4.
            m_iDestroyNum3 =  LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.IcePanelCount;
            m_iDestroyNum4 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
        }
        else if(LevelManager.inst.GameType == "OBIT" || LevelManager.inst.GameType == "SBITSSS" )
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            // Box and ice counts fill slots 2 and 3, and the treasure count is on slot 4.
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;
            m_iDestroyNum3 =  LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.IcePanelCount;
            m_iDestroyNum4 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
        }
        else if(LevelManager.inst.GameType == "OBWT")
        {
            m_iDestroyNum1 =  GameManager1.inst.DesCount1[0];
            m_iDestroyNum2 = LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;
            // The web count takes slot 3 in place of the ice count.
            m_iDestroyNum3 =  LevelManager.inst.MissionMatchCount[2] - GameManager1.inst.WebPanelCount;
            m_iDestroyNum4 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
        }
        else if(LevelManager.inst.GameType == "IBTDSS")
        {
            // This is the only branch in which slot 1 does not read DesCount1[0]; it counts down
            // the remaining ice panels against slot 1's goal.
            m_iDestroyNum1 =  LevelManager.inst.MissionMatchCount[0] - GameManager1.inst.IcePanelCount;
            m_iDestroyNum2 =  LevelManager.inst.MissionMatchCount[1] - GameManager1.inst.BoxPanelCount;
            m_iDestroyNum3 =  GameManager1.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0]; 
            m_iDestroyNum4 =  GameManager1.inst.DesCount1[3];
        }

        // Uses >= so that progress past the goal still counts as done. A goal of 0 counts as done
        // even with no progress. This only ever turns success on, so a slot already marked done
        // stays marked on later enables even if its count is lower.
        if(m_iDestroyNum1 >=  m_iMissionNum1) 
        {
            MissionBoard[0].SetActive(false);
            MissionSuccess[0].SetActive(true);
        }

        // Same completion rule for slot 2.
        if(m_iDestroyNum2 >=  m_iMissionNum2) 
        {
            MissionBoard[1].SetActive(false);
            MissionSuccess[1].SetActive(true);
        }

        // Same completion rule for slot 3.
        if(m_iDestroyNum3 >=  m_iMissionNum3) 
        {
            MissionBoard[2].SetActive(false);
            MissionSuccess[2].SetActive(true);
        }

        // This check runs even when slot 4 is hidden, so MissionBoard[3] and MissionSuccess[3]
        // must exist.
        if(m_iDestroyNum4 >=  m_iMissionNum4) 
        {
            MissionBoard[3].SetActive(false);
            MissionSuccess[3].SetActive(true);
        }

        // Progress below 10 hides the tens sprite, as for the goal digits, and 10 or more turns it
        // back on.
        if (m_iDestroyNum1 < 10)
        {
            DestroyNum1[1].gameObject.SetActive(false);
        }       
        else
        {
            DestroyNum1[1].gameObject.SetActive(true);
        }
        // Draws the progress digits with the "g" sprite names. For example, 15 gives "5g" on
        // DestroyNum1[0] and "1g" on DestroyNum1[1]. For values under 10 the tens sprite still
        // gets "0g" but is hidden.
        DestroyNum1[0].spriteId = DestroyNum1[0].GetSpriteIdByName((m_iDestroyNum1 % 10) + "g");
        DestroyNum1[1].spriteId = DestroyNum1[1].GetSpriteIdByName((m_iDestroyNum1 / 10) + "g");

        // Same digit display for slot 2's progress.
        if (m_iDestroyNum2 < 10)
        {
            DestroyNum2[1].gameObject.SetActive(false);
        }       
        else
        {
            DestroyNum2[1].gameObject.SetActive(true);
        }
        DestroyNum2[0].spriteId = DestroyNum2[0].GetSpriteIdByName((m_iDestroyNum2 % 10) + "g");
        DestroyNum2[1].spriteId = DestroyNum2[1].GetSpriteIdByName((m_iDestroyNum2 / 10) + "g");

        // Same digit display for slot 3's progress.
        if (m_iDestroyNum3 < 10)
        {
            DestroyNum3[1].gameObject.SetActive(false);
        }       
        else
        {
            DestroyNum3[1].gameObject.SetActive(true);
        }
        DestroyNum3[0].spriteId = DestroyNum3[0].GetSpriteIdByName((m_iDestroyNum3 % 10) + "g");
        DestroyNum3[1].spriteId = DestroyNum3[1].GetSpriteIdByName((m_iDestroyNum3 / 10) + "g");

        // Same digit display for slot 4's progress. It runs for every GameType, so it may redraw a
        // value that no branch set on this enable.
        if (m_iDestroyNum4 < 10)
        {
            DestroyNum4[1].gameObject.SetActive(false);
        }       
        else
        {
            DestroyNum4[1].gameObject.SetActive(true);
        }
        // This is the last step in OnEnable, so a fresh enable always ends with every progress
        // digit redrawn from the current fields.
        DestroyNum4[0].spriteId = DestroyNum4[0].GetSpriteIdByName((m_iDestroyNum4 % 10) + "g");
        DestroyNum4[1].spriteId = DestroyNum4[1].GetSpriteIdByName((m_iDestroyNum4 / 10) + "g");
	}
   
}
