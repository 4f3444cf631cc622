/*
 * Configures one level at a time from a level number: a cLevelInfo entry keyed by that number
 * overrides built-in defaults, and otherwise level-number thresholds and the iMoveCountList table
 * decide. SetLevel is the entry point and runs the check methods in a fixed order, because later
 * steps read state that earlier ones write. Board size comes before treasure columns, the level
 * object array comes before both missions and treasure, and GameType is set by the mission step
 * before the treasure step reads it. Start must run first, since it allocates the four-slot
 * mission arrays that the mission step writes into.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class LevelManager : MonoSingleton<LevelManager>
{
    /// <summary>
    /// Per-level overrides keyed by level number; this file only reads it, so it must be filled
    /// before SetLevel runs.
    /// </summary>
    private Dictionary<int, LevelInfo> cLevelInfo;

    /// <summary>
    /// One-based level number; Stage and StageLevel split it into tens.
    /// </summary>
    private int LevelNum = 1;

    public int[] CurrentObjectColorList;
    public int MissionObjectNum;
    public int[] MissionMatchSprite;
    public int[] MissionMatchCount;
    public int iColorSet;

    /// <summary>
    /// Ten rows of six values, each row holding 1 to 6 in a different order; iColorSet is copied
    /// from cLevelInfo, but nothing here indexes this table with it.
    /// </summary>
    public int[,] ObjectColorList = new int[,]
    {
        {6, 5, 2, 3, 4, 1}, //0
        {1, 2, 3, 4, 5, 6}, //1
        {2, 6, 1, 4, 3, 5}, //2
        {3, 2, 6, 1, 4, 5}, //3
        {4, 2, 3, 5, 1, 6}, //4
        {5, 3, 2, 6, 1, 4}, //5
        {6, 1, 5, 2, 3, 4}, //6
        {1, 4, 5, 3, 2, 6}, //7
        {6, 5, 1, 2, 4, 3}, //8
        {1, 6, 2, 4, 5, 3}, //9
    };

    private bool Mouse = false;
    private bool Spider = false;
    private int iBoardSize;
    private int StarLevel;

    private int iMoveCount;
    /// <summary>
    /// Indexed directly by level number, so entry 0 is level 0; levels past it come from cLevelInfo.
    /// </summary>
    private int[] iMoveCountList = new int[] {
        26,	    26,	    26,	    26,	    26,	    26,	    26,	    26,	    26,	    26,
        26,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,
        25,	    28,	    28,	    28,	    28,	    30,	    30,	    30,	    30,	    30,	    25,
        30,	    30,	    30,	    30,	    30,	    30,	    35,	    30,	    30,	    30,	    35,	    
        30,	    30,	    35,	    35,	    30,	    30,	    30,	    35,	    30,	    30,	    25,
        30,	    30,	    30,	    30,	    27,	    30,	    38,	    40,	    35,	    30,	    30,	    
        30,	    30,	    38,	    35,	    25,	    25,	    28,	    33,	    38,	    25,	    28,
        33,	    30,	    38,	    38,	    38,	    38,	    45,	    38,	    30,	    38,	    33,	    
        33,	    38,	    45,	    38,	    38,	    38,	    38,	    30,	    38,	    40,	    38,
        33,	    38,	    33,	    38,	    32,	    38,	    38,	    30,	    45,	    38,	    38,	    
        38,	    30,	    38,	    30,	    45,	    38,	    45,	    38,	    38,	    30,	    38,
        38,	    38,	    45,	    38,	    38,	    38,	    38,	    38,	    38,	    38,	    38,	    
        38,	    38,	    38,	    38,	    35,	    38,	    38,	    38,	    38,	    28,	    28,
        28,	    28,	    30,	    30,	    30,	    30,	    38,	    30,	    30,	    38,	    40,	    
        45,	    28,	    28,	    35,	    28,	    28,	    28,	    28,	    25,	    28,	    35,
        28,	    38,	    30,	    30,	    33,	    30,	    30,	    28,	    33,	    30,	    33,	    
        33,	    33,	    35,	    38,	    40,	    30,	    33,	    30,	    30,	    33,	    48,
        33,	    25,	    25,	    25,	    33,	    33,	    33,	    33,	    33,	    45,	    45,	    
        33,	    33,	    38,	    33,	    38,	    30,	    30,	    30,	    33,	    33,	    33,
        28,	    28,	    28,	    28,	    28,	    28,	    35,	    35,	    30,	    35,	    30,	    
        30,	    40,	    40,	    30,	    30,	    30,	    30,	    30,	    30,	    30,	    28,
        30,	    30,	    40,	    40,	    30,	    30,	    30,	    30,	    30,	    35,	    35,	    
        35,	    35,	    35,	    35,	    38,	    38,	    45,	    35,	    35,	    35,	    35,
        40,	    50,	    35,	    30,	    30,	    35,	    38,	    35,	    35,	    35,	    35,	    
        45,	    45,	    35,	    40,	    40,	    35,	    40,	    35,	    35,	    35,	    35,	    35,	    45,
        25,	    20,	    20,	    20,	    20,	    23,	    25,	    25,	    25,	    30,	    25,	    
        25,	    28,	    28,	    20,	    20,	    25,	    22,	    22,	    22,	    22,	    22,	    
        22,	    22,	    25,	    30,	    20,	    20,	    30,	    25,	    25,	    25,	    30,	    30,	    
        30,	    30,	    30,	    30,	    38,	    30,	    30,	    30,	    25,	    30,	    45,	    
        25,	    25,	    25,	    25,	    30,	    30,	    30,	    30,	    30,	    30,	    40,	    
        30,	    30,	    30,	    25,	    20,	    25,	    25,	    25,	    25,	    25,	    25,	    
        22,	    25,	    25,	    25,	    25,	    22,	    25,	    25,	    25,	    30,	    30,	    
        20,	    23,	    35,	    30,	    30,	    30,	    30,	    30,	    35,	    38,	    30,	    
        30,	    30,	    30,	    30,	    45,	    20,	    30,	    20,	    30,	    30,	    30,	    
        30,	    30,	    30,	    30,	    30,	    30,	    30,	    25,	    30,	    30,	    30,	    
        30,	    30,	    30,	    30,	    30,	    30,	    25,	    25,	    25,	    22,	    25,	    
        25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    22,	    
        22,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    22,	    25,	    
        22,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    
        25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    25,	    
        25,	    25,	    25,	    25, 	25,	    25,	    30,	    30,	    30,	    30,	    30,	    
        30,	    30,	    30,	    30,	    30,	    30,	    30,	    30,	    30,	    30,	    30,	    
        30,	    30,	    30,	    45,	    45,	    45,	    45,	    45,	    45,	    45,	    45,	    
        45,	    45,	    35, 	35, 	35, 	35, 	35, 	35,	    35,	    35,	    45,	    45,
        35, 	35, 	35, 	35, 	35, 	35, 	35, 	35, 	35, 	35, 	35, 	
        35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    
        35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    
        35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    
        35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    
        35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    
        35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    
        35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    
        35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    
        35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    35,	    
        35,	    35,	    
	   
    };

    /// <summary>
    /// Rows of three values each; TreasureGoalCheck reads column 0 as a kind, column 1 as a board
    /// column and column 2 as a row.
    /// </summary>
    private int[,] LevelObjectList;

    private int iTotalBoxInBoard;
    private int iTotalIceInBoard;
    private int iTotalWebInBoard;
    private int iTotalDustInBoard;

    /// <summary>
    /// Placeholder until the mission step assigns a real type; TreasureGoalCheck looks for "T" in
    /// it.
    /// </summary>
    public string GameType = "InvalidGameType";

    public Vector2[] TreasureGoal;

    private int FreeItem = 2;

    public RankMode eRankMode = RankMode.eNone;

    /// <summary>
    /// Maps a zero-based stage and in-stage index to a level number: stage 2, index 3 gives 2*10+4
    /// = 24, and Stage() and StageLevel() turn 24 back into 2 and 3.
    /// </summary>
    public void SetLevel(int iStageNum, int iStageLevel)
    {
        int iNewLevel = (iStageNum * 10) + (iStageLevel + 1);
        SetLevel(iNewLevel);
    }

    /// <summary>
    /// Records the level number before any check runs, since every check reads LevelNum.
    /// </summary>
    public void SetLevel(int iLevel, bool showlog = true)
    {
        this.LevelNum = iLevel;

        if (this.cLevelInfo.ContainsKey(this.LevelNum))
        {

        }

        BoardSizeCheck();
        StarLevelCheck();
        FreeItemCheck();
        MoveCountCheck();
        // Must come before MissionObjectCheck and TreasureGoalCheck, which both read
        // LevelObjectList.
        LevelObjectList = LevelObject();
        MissionObjectCheck();
        TreasureGoalCheck();
        // Rank mode is cleared on every level change, so SetRankMode only sticks if it is called
        // after SetLevel.
        eRankMode = RankMode.eNone;

        if (showlog)
        {
            GalsafenDebug.Log("* Set Level : " + Level() + " (" + Stage() + ", " + StageLevel() + ")");
        }
    }

    public void SetRankMode(RankMode eMode)
    {
        this.eRankMode = eMode;
    }

    /// <summary>
    /// Unlock price by level band: 1-5 cost 1000, 6-200 cost 5000, 201-300 cost 10000, 301-400 cost
    /// 15000 and 401-500 cost 20000. For example, level 250 gives 10000; zero, negative or
    /// above-500 levels keep 99999.
    /// </summary>
    public int GetLevelPrice(int iLevel)
    {
        int iPrice = 99999;

        if (0 < iLevel && iLevel <= 5)
        {
            iPrice = 1000;
        }
        else if (5 < iLevel && iLevel <= 200)
        {
            iPrice = 5000;
        }
        else if (200 < iLevel && iLevel <= 300)
        {
            iPrice = 10000;
        }
        else if (300 < iLevel && iLevel <= 400)
        {
            iPrice = 15000;
        }
        else if (400 < iLevel && iLevel <= 500)
        {
            iPrice = 20000;
        }

        return iPrice;
    }

    public int Level()
    {
        return this.LevelNum;
    }

    /// <summary>
    /// Integer division of the one-based level: levels 1-10 are stage 0, 11-20 stage 1.
    /// </summary>
    public int Stage()
    {
        return (this.LevelNum - 1) / 10;
    }

    /// <summary>
    /// Zero-based position within the stage: level 24 gives 3.
    /// </summary>
    public int StageLevel()
    {
        return (this.LevelNum - 1) % 10;
    }

    public int[,] GetLevelObjectList()
    {
        return this.LevelObjectList;
    }

    public bool isMouseEnabled()
    {
        return Mouse;
    }

    public bool isSpiderEnabled()
    {
        return Spider;
    }

    /// <summary>
    /// Levels up to 340 are grouped 68 per stage with a zero-based suffix, so level 1 gives
    /// "stage1-0" and level 70 gives "stage2-1" (69/68+1 = 2, 69%68 = 1). Later levels use the bare
    /// number, such as "stage341".
    /// </summary>
    public string GetStageName(int iLevel)
    {
        string sName = string.Empty;

        if (iLevel <= 340)
        {
            sName = string.Format("stage{0}-{1}", ((iLevel - 1) / 68) + 1, (iLevel - 1) % 68);
        }
        else
        {
            sName = string.Format("stage{0}", iLevel);
        }

        return sName;
    }

    /// <summary>
    /// A cLevelInfo entry sets the size; otherwise levels below 273 use 8 and later levels use 9.
    /// </summary>
    public void BoardSizeCheck()
    {
        if (this.cLevelInfo.ContainsKey(this.LevelNum))
        {
            this.iBoardSize = this.cLevelInfo[this.LevelNum].iBoardSize;
        }
        else
        {
            this.iBoardSize = (this.LevelNum < 273) ? 8 : 9;
        }
    }

    /// <summary>
    /// Uses only the 273 threshold on the level number and does not consult cLevelInfo or
    /// iBoardSize.
    /// </summary>
    public float GetPieceSize()
    {
        float PieceSizeBoard = (this.LevelNum < 273) ? 2.77f : 2.45f;

        return PieceSizeBoard;
    }

    public int GetBoardSize()
    {
        return this.iBoardSize;
    }

    // Use this for initialization
    private void Start()
    {
        this.SetupLevelInfo();
        this.StarLevelCheck();
        this.FreeItemCheck();
        MissionMatchSprite = new int[4];
        MissionMatchCount = new int[4];
    }
    
    /// <summary>
    /// Each 70 cleared levels raises the tier by one, up to 4. Later ifs overwrite earlier ones, so
    /// ClearLevel 150 passes the first two and ends at 2.
    /// </summary>
    public void StarLevelCheck()
    {
        StarLevel = 0;
        if (DataSave.inst.ClearLevel > 70){ StarLevel = 1; }//★
        if (DataSave.inst.ClearLevel > 140) { StarLevel = 2;}//★★
        if (DataSave.inst.ClearLevel > 210) { StarLevel = 3; }//★★★
        if (DataSave.inst.ClearLevel > 280) { StarLevel = 4;	}//★★★★
    }

    public int GetStarLevel()
    {
        return StarLevel;
    }

    /// <summary>
    /// A cLevelInfo entry wins outright. Otherwise the stored "selectItem" choice (default 2) is
    /// allowed a wider range as the player clears more levels: fixed at 2 up to 70 cleared, 1 or 2
    /// up to 140, 0 to 2 up to 210, and unchecked beyond. Out-of-range values fall back to 2.
    /// </summary>
    public void FreeItemCheck()
    {
        if (this.cLevelInfo.ContainsKey(this.LevelNum))
        {
            this.FreeItem = this.cLevelInfo[this.LevelNum].iFreeItem;
        }
        else if (DataSave.inst.ClearLevel <= 70)
        {
            FreeItem = 2;
        }
        else if (DataSave.inst.ClearLevel <= 140)
        {
            FreeItem = PlayerPrefs.GetInt("selectItem", 2);
            if ((FreeItem != 1) && (FreeItem != 2)) { FreeItem = 2; }
        }
        else if (DataSave.inst.ClearLevel <= 210)
        {
            FreeItem = PlayerPrefs.GetInt("selectItem", 2);
            if ((FreeItem != 0) && (FreeItem != 1) && (FreeItem != 2)){FreeItem = 2;}
        }
        else
        {
            FreeItem = PlayerPrefs.GetInt("selectItem", 2);
        }
    }

    public int GetFreeInGameItem()
    {
        return FreeItem;
    }
    
    /// <summary>
    /// Without a cLevelInfo entry, LevelNum must lie between 0 and GetMaxLevel, or the array index
    /// is out of range.
    /// </summary>
    private void MoveCountCheck()
    {
        if( this.cLevelInfo.ContainsKey( this.LevelNum ) ) {
            this.iMoveCount = this.cLevelInfo[this.LevelNum].iMoveCount;
        } else {
            iMoveCount = iMoveCountList[LevelNum];
        }
    }

    public int GetMaxLevel()
    {
        if (cLevelInfo == null) SetupLevelInfo();
        int iMax = iMoveCountList.Length - 1;
        foreach (int iLevel in cLevelInfo.Keys) iMax = Mathf.Max(iMax, iLevel);
        return iMax;
    }

    public int GetMoveCount()
    {
        return iMoveCount;
    }

    /// <summary>
    /// Number of piece types in play by level band, decided from the level number alone. For
    /// example, level 150 falls in 137-166 and gets 4.
    /// </summary>
    public int NumOfActiveTypeCheck()
    {
        if( LevelNum <= 136)    { return 5; }
        else if(LevelNum <= 166){ return 4; }
        else if(LevelNum <= 204){ return 3; }
        else if(LevelNum <= 272){ return 4; }
        else if(LevelNum <= 420){ return 4; }
        else if(LevelNum <= 500){ return 5; }
        else                    { return 4; }
    }
       
    /// <summary>
    /// Builds the list of board columns that count as treasure goals, each as a Vector2 of (column,
    /// 0). It starts empty and stays empty when there is no object array or no treasure condition.
    /// </summary>
    private void TreasureGoalCheck()
    {
        TreasureGoal  = new Vector2[0];

        bool bGoalTreasureBoardExist = false;
        int[,] LevelObject = GetLevelObjectList();

        if (LevelObject == null) { return; }

        // Row count is Length / 3 because each row has three values.
        for (int i = 0; i < LevelObject.Length / 3; i++)
        {
            if (LevelObject[i, 0] == 4) { bGoalTreasureBoardExist = true; }
        }

        // Proceeds when the game type contains "T" or some object row has kind 4.
        if (GameType.Contains("T") || bGoalTreasureBoardExist)
        {
            int iBoardSize = GetBoardSize();
            // Every column starts eligible (1).
            int[] iTreasureCheck = new int[iBoardSize];
            for (int i = 0; i < iBoardSize; i++)
                iTreasureCheck[i] = 1;

            int iTreasureCount = iBoardSize;

            // A column is excluded when a row of kind 1 sits in it at row 0. With board size 8 and
            // one such row in column 3, the goals are columns 0-2 and 4-7, seven entries.
            for (int i = 0; i < LevelObject.Length / 3; i++)
            {
                if (LevelObject[i, 0] == 1 && LevelObject[i, 2] == 0)
                {
                    iTreasureCheck[LevelObject[i, 1]] = 0;
                    iTreasureCount--;
                }
            }
            // Sized from the remaining count so the copy loop below fills it exactly.
            TreasureGoal = new Vector2[iTreasureCount];

            int iTreasureGoalIndex = 0;

            for (int i = 0; i < iBoardSize; i++)
            {
                if (iTreasureCheck[i] == 1)
                {
                    TreasureGoal[iTreasureGoalIndex++] = new Vector2(i, 0);
                }
            }
        }
    }

    /// <summary>
    /// GameType is reset first, so a level without a cLevelInfo entry relies on MissionCheck to
    /// assign it.
    /// </summary>
    private void MissionObjectCheck()
    {
        GameType = "InvalidGameType";

        if (this.cLevelInfo.ContainsKey(this.LevelNum))
        {
            // Clears all four mission slots so goals from the previous level do not carry over.
            for (int temp = 0; temp < 4; ++temp)
            {
                MissionMatchSprite[temp] = 0;
                MissionMatchCount [temp] = 0;
            }

            this.iColorSet = this.cLevelInfo[this.LevelNum].iColorSet;

            this.MissionObjectConverter(this.cLevelInfo[this.LevelNum].sBaseObj,
                                        this.cLevelInfo[this.LevelNum].sSpecialObj);

            // Mouse and Spider are only assigned in this branch.
            this.Mouse = this.cLevelInfo[this.LevelNum].isMouseOn;
            this.Spider = this.cLevelInfo[this.LevelNum].isSpiderOn;
            
            // Returns so MissionCheck runs only for levels without a cLevelInfo entry.
            return;
        }

        this.MissionCheck();
    }

}
