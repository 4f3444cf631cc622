/*
 * Validates level definitions and converts a level's text data into mission targets and obstacle
 * positions. LevelValidityTester loads levels one by one until loading fails, then restores the
 * level that was active. MissionObjectConverter turns comma-separated mission text into parallel
 * sprite and count arrays and rebuilds GameType from the mission letters. LevelObjectCoverter
 * parses board rows into obstacle entries and fills the box, ice, web and dust totals.
 * MissionObjectConverter's box, ice, web and dust targets read those totals, so it must run after
 * LevelObjectCoverter for the same level.
 */
using UnityEngine;
using System.Collections.Generic;


public partial class LevelManager : MonoSingleton<LevelManager> {

    // 타일 글자 -> 번호 표. LevelObjectCoverter 가 처음 쓸 때 만듦
    private static Dictionary<string, int> cTileCaseMap;

    public  void LevelValidityTester()
    {
        int iOriginLevelNum = LevelNum;
        GalsafenDebug.Log("* Level Test Start");
        int iTestLevelNum = 1;
        try
        {
            // The loop has no stop condition and ends only when SetLevel throws for a level number
            // that does not exist.
            while (true)
            {
                SetLevel(iTestLevelNum, false);
                if (GameType == "InvalidGameType")
                {
                    GalsafenDebug.Log("! Invalid Game Type at " + iTestLevelNum + " : " + GameType);
                }
                ++iTestLevelNum;
            }
        }
        catch
        {
            // The counter is one past the last level that loaded. For example, if levels 1 to 50
            // load and level 51 throws, the count drops from 51 to 50.
            --iTestLevelNum;
        }
        GalsafenDebug.Log("* Level Test Done : " + iTestLevelNum + " Level");

        // Reloads the level that was active before the test, with the second argument true instead
        // of false.
        SetLevel(iOriginLevelNum, true);
        LevelObject();
    }
	
    private void MissionObjectConverter(string sBaseObject, string sSpecialObject)
    {
        string[] sBaseMissionList = sBaseObject.Split(','), sSpecialMissionList = sSpecialObject.Split(',');
        int i = 0, j = 0;
        string sBaseGameType = string.Empty, sSpecialObjectGameType = string.Empty, sSpecGameType = string.Empty;

        foreach (string sMission in sBaseMissionList)
        {
            // An entry longer than one character is a letter followed by a count. A single "S"
            // entry adds only its letter to the game type and uses no target slot.
            if (sMission.Length > 1)
            {
                sBaseGameType += sMission.Substring(0, 1);

                int iSetNum = System.Convert.ToInt32(sMission.Substring(1));
                // i counts every entry, skipped ones included, so an entry's position in the list
                // picks its column in ObjectColorList. j counts only the slots actually filled.
                MissionMatchSprite[j] = ObjectColorList[iColorSet, i];
                MissionMatchCount[j] = iSetNum;

                ++j;
            }
            else if (sMission.Substring(0, 1) == "S")
            {
                sSpecGameType += sMission.Substring(0, 1);
            }

            ++i;
        }
        // t separates the first "T" mission, which gets sprite 11, from every later one, which
        // gets 12.
        int t = 0;
        foreach (string sMission in sSpecialMissionList)
        {
            int iSpritNum = -1;
            int iSetNum = -1;
            string objGType = sMission.Substring(0, 1);

            if (sMission.Length == 1)
            {
                switch (objGType)
                {
                    case "B":
                        iSpritNum = 9;
                        // Each letter sets a fixed sprite index and a target scaled from the board
                        // total. For example, four boxes give a target of 12, and four webs give
                        // 8.
                        iSetNum = iTotalBoxInBoard * 3;
                        break;
                    case "I":
                        iSpritNum = 8;
                        iSetNum = iTotalIceInBoard * 3;
                        break;
                    case "W":
                        iSpritNum = 10;
                        iSetNum = iTotalWebInBoard * 2;
                        break;
                    case "D":
                        iSpritNum = 13;
                        iSetNum = iTotalDustInBoard;
                        break;
                    default:
                        GalsafenDebug.Log("!!! Invalid Special Object :" + LevelNum);
                        break;
                }
            }
            else
            {
                switch (objGType)
                {
                    case "T":
                        iSpritNum = (t++ == 0 ? 11 : 12);
                        iSetNum = 1;
                        break;
                    default:
                        GalsafenDebug.Log("!!! Invalid Special Object :" + LevelNum);
                        break;
                }
                // This overwrites the value set in the switch, so a "T" entry's count always comes
                // from the digits after its letter.
                iSetNum = System.Convert.ToInt32(sMission.Substring(1));
            }

			sSpecialObjectGameType += objGType;
            MissionMatchSprite[j] = iSpritNum;
            MissionMatchCount[j] = iSetNum;
            ++j;
        }
        // Letters are joined in a fixed order: base letters, then special letters, then "S"
        // letters. For example, base "A5,S" with special "B" gives "ABS".
        string sResultGameType = sBaseGameType + sSpecialObjectGameType + sSpecGameType;

        // When the stored type is "InvalidGameType", the mismatch checks are skipped and the
        // computed values simply replace it.
        if (GameType != "InvalidGameType")
        {
            if (GameType != sResultGameType)
            {
                GalsafenDebug.Log("!!! Mismatch GameType at " + LevelNum + " : " + GameType + ", " + sResultGameType);
            }

            if (MissionObjectNum != j)
            {
                GalsafenDebug.Log("!!! Mismatch MissionObjectNum at " + LevelNum + " : " + MissionObjectNum + ", " + j);
            }
        }

        GameType = sResultGameType;
        GalsafenDebug.Log(LevelNum + "   " + GameType);
        MissionObjectNum = j;
    }

    private int[,] LevelObjectCoverter(string[] sLevelObjectList)
    {
        List<Vector3> ObjectIndexList = new List<Vector3>();

        // The totals are reset on every call, so they describe only the board parsed last.
        iTotalBoxInBoard = iTotalIceInBoard = iTotalWebInBoard = iTotalDustInBoard = 0;
        // Row-count and row-length checks only log. Parsing continues with whatever rows and
        // characters are present.
        if ((sLevelObjectList.Length < 8) || (sLevelObjectList.Length > 9))
        {
            GalsafenDebug.Log("! Invalid ObjectList Count: [" + sLevelObjectList.Length + "]");
        }

        for (int i = 0; i < sLevelObjectList.Length; ++i)
        {
            string sLevelObject = sLevelObjectList[i];
            if ((sLevelObject.Length < 8) || (sLevelObject.Length > 9))
            {
                GalsafenDebug.Log("! Invalid Object: [" + sLevelObject + "]");
            }

            for (int j = 0; j < sLevelObject.Length; ++j)
            {
                // cTileCaseMap maps each tile character to a case number and is built on first use only.
                if (cTileCaseMap == null)
                {
                    cTileCaseMap = new Dictionary<string, int>(9)
                    {
                        {"." , 0},
                        {"B" , 1},
                        {"P" , 2},
                        {"X" , 3},
                        {"I" , 4},
                        {"W" , 5},
                        {"D" , 6},
                        {"C" , 7},
                        {"V" , 8}
                    };
                }

                // This is the row count minus the row index. For example, row 0 of a
                // nine-row board gets 8.
                int iObjectIndex = sLevelObjectList.Length - i - 1;

                int iConvData;
                // A character not in cTileCaseMap is logged and skipped, so it adds no entry.
                if (!cTileCaseMap.TryGetValue(sLevelObject.Substring(j, 1), out iConvData))
                {
                    GalsafenDebug.Log("! Invalid Object Tile: [" + sLevelObject + "]");
                    continue;
                }
                switch (iConvData)
                {
                    case 0:
                        break;
                    case 1:
                        // Each entry is stored as (kind, column, row). Kind is 0 for "B" and 5 for
                        // "P", and both count as boxes.
                        ObjectIndexList.Add(new Vector3(0, j, iObjectIndex));
                        ++iTotalBoxInBoard;
                        break;
                    case 2:
                        ObjectIndexList.Add(new Vector3(5, j, iObjectIndex));
                        ++iTotalBoxInBoard;
                        break;
                    case 3:
                        ObjectIndexList.Add(new Vector3(1, j, iObjectIndex));
                        break;
                    case 4: 
                        ObjectIndexList.Add(new Vector3(2, j, iObjectIndex));
                        ++iTotalIceInBoard;
                        break;
                    case 5:
                        ObjectIndexList.Add(new Vector3(3, j, iObjectIndex));
                        ++iTotalWebInBoard;
                        break;
                    case 6:
                        ObjectIndexList.Add(new Vector3(4, j, iObjectIndex));
                        ++iTotalDustInBoard;
                        break;
                    case 7:
                        // "C" places ice and dust on the same cell, and "V" places web and dust,
                        // so one character adds two entries and two counts.
                        ObjectIndexList.Add(new Vector3(2, j, iObjectIndex));
                        ObjectIndexList.Add(new Vector3(4, j, iObjectIndex));
                        ++iTotalIceInBoard;
                        ++iTotalDustInBoard;
                        break;
                    case 8:
                        ObjectIndexList.Add(new Vector3(3, j, iObjectIndex));
                        ObjectIndexList.Add(new Vector3(4, j, iObjectIndex));
                        ++iTotalWebInBoard;
                        ++iTotalDustInBoard;
                        break;
                    default:
                        GalsafenDebug.Log("! Invalid Object Tile: [" + sLevelObject + "]");
                        break;
                }
            }
        }
        // The output has one row per entry, with kind, column and row as its three ints.
        int[,] iObjectDataResult = new int[ObjectIndexList.Count, 3];
        int iCount = 0;
        // One pass is made for each kind from 0 to 5, so the result is grouped by kind. Within a
        // kind, entries keep their scan order.
        for (int i = 0; i < 6; ++i)
        {
            foreach (Vector3 element in ObjectIndexList)
            {
                if ((int)element.x == i)
                {
                    iObjectDataResult[iCount, 0] = (int)element.x;
                    iObjectDataResult[iCount, 1] = (int)element.y;
                    iObjectDataResult[iCount, 2] = (int)element.z;
                    ++iCount;
                }
            }
        }
        return iObjectDataResult;
    }
}
