/*
 * Fills in the goals for the current level. MissionCheck reads LevelNum, so LevelNum must be set
 * before it is called. It first clears GameType, the Mouse and Spider flags and all four goal
 * slots. Exactly one branch of a long else-if chain then writes the goal-letter string, the number
 * of slots in use, each slot's sprite and required count, and iColorSet. Coloured goals come from
 * ObjectColorList by [row, column]; other goals are literal sprite numbers. A few levels pass
 * their slots to MissionObjectConverter as text. Any level number with no branch is logged and
 * gets a one-slot fallback.
 */
using UnityEngine;

public partial class LevelManager : MonoSingleton<LevelManager> 
{

    //課題の設定
    // ミッションと正解レンダラーのチェック
    private void MissionCheck()
    {
        //ミッションのゲームタイプ(表示の種類)を初期化
        GameType = "InvalidGameType";
        // Both flags start false, so a level that never mentions them keeps them false instead of
        // inheriting a true from the level played before. Mouse is first set true at level 273 and
        // Spider at level 351.
        Spider = false;
        // Neither flag is read anywhere in MissionCheck, so clearing Spider before Mouse does not
        // change the result. Each branch that needs a flag sets it after this reset.
        Mouse = false;
        //ミッションのレンダラーとチェック数をクリア
        for (int i = 0; i < 4; i ++)
        {
            // All four slots are zeroed, not just the slots in use. This loop bound of 4 requires
            // MissionMatchSprite and MissionMatchCount to hold at least four entries, or this line
            // throws before any branch runs.
            MissionMatchSprite[i] = 0;
            // Unused slots end with count 0 because of this reset. A branch with MissionObjectNum
            // 2 writes only slots 0 and 1 and relies on slots 2 and 3 staying at 0 from here.
            MissionMatchCount[i] = 0;
        }
        
        //ここからLevelNum(面数)で課題と色を設定
        //1
        if (LevelNum == 1)
        {
            // Level 1 uses one slot: column 0 of row 0 with a count of 24. The branches use
            // ObjectColorList rows 0 to 9 and columns 0 to 2, so the table needs at least 10 rows
            // and 3 columns, or the lookup throws.
            GameType = "O";
            MissionObjectNum = 1;
            // ObjectColorList is indexed [row, column]. Row 0, column 0 is copied into slot 0, so
            // the goal sprite is whatever number that table cell holds when MissionCheck runs.
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 24;
            // iColorSet is given the same number as the row used in the lookup above. Changing one
            // without the other would leave the goal sprite and iColorSet pointing at different
            // rows.
            iColorSet = 0;
        }
        //2
        else if (LevelNum == 2)
        {
            // Same shape as level 1, but row 5 is used both for the goal sprite and for iColorSet.
            // The count stays at 24.
            GameType = "O";
            // MissionObjectNum 1 marks only slot 0 as in use. Slots 1 to 3 still hold the zeros
            // written by the reset loop at the top.
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 24;
            iColorSet = 5;
        }
        //3
        else if (LevelNum == 3)
        {
            // One goal from row 3, count 24; iColorSet matches the row at 3.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            // Levels 1 to 8 all ask for 24 in their single slot. Only the row, and the matching
            // iColorSet, changes across that run.
            MissionMatchCount[0] = 24;
            iColorSet = 3;
        }
        //4
        else if (LevelNum == 4)
        {
            // One goal from row 2, count 24. Levels 1 to 4 walk through rows 0, 5, 3 and 2.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 24;
            // iColorSet 2 pairs with the row-2 lookup. Levels 16, 21 and 31 read the same row for
            // their coloured goals.
            iColorSet = 2;
        }
        //5
        else if (LevelNum == 5)
        {
            // Writes exactly the values of level 1: row 0, count 24, iColorSet 0.
            GameType = "O";
            MissionObjectNum = 1;
            // This branch and level 1 write identical values but share no code, so a change meant
            // for both has to be made in each branch by hand.
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 24;
            iColorSet = 0;
        }
        //6
        else if (LevelNum == 6)
        {
            // Writes exactly the values of level 2: row 5, count 24, iColorSet 5.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            // Only slot 0 is written, and its count of 24 is the whole goal for this level.
            MissionMatchCount[0] = 24;
            iColorSet = 5;
        }
        //7
        else if (LevelNum == 7)
        {
            // Writes exactly the values of level 3: row 3, count 24, iColorSet 3.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            // GameType, slot count and count are the same as level 5's. Only the row, 3 here, and
            // the matching iColorSet differ.
            MissionMatchCount[0] = 24;
            iColorSet = 3;
        }
        //8
        else if (LevelNum == 8)
        {
            // Writes exactly the values of level 4: row 2, count 24, iColorSet 2.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            // Levels 5 to 8 repeat rows 0, 5, 3 and 2 in the same order that levels 1 to 4 use.
            MissionMatchCount[0] = 24;
            iColorSet = 2;
        }
        //9
        else if (LevelNum == 9)
        {
            // Row 6 first appears here, and the single count rises from 24 to 30.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            // GameType "O" still has one letter for MissionObjectNum 1. The higher count is the
            // only change in the shape of the goal.
            MissionMatchCount[0] = 30;
            iColorSet = 6;
        }
        //10
        else if (LevelNum == 10)
        {
            // Row 1 first appears here, with the same count of 30 as level 9.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 30;
            // Row 1 also feeds the single coloured goal of levels 23, 38 and 55, each with
            // iColorSet 1.
            iColorSet = 1;
        }
        //11
        else if (LevelNum == 11)
        {
            // First two-slot level. Columns 0 and 1 of the same row 0 give two different goal
            // sprites, and each needs 40. Each "O" in GameType lines up with one ObjectColorList
            // slot.
            GameType = "OO";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            // Column 1 is read here for the first time, so a table with only one column would
            // throw at this line rather than at level 1.
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 40;
            iColorSet = 0;
        }
        //12
        else if (LevelNum == 12)
        {
            // Two goals from columns 0 and 1 of row 3, at 40 each; only the row differs from level
            // 11.
            GameType = "OO";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            // Both counts are 40, so the two coloured goals together ask for 80.
            MissionMatchCount[1] = 40;
            iColorSet = 3;
        }
        //13
        else if (LevelNum == 13)
        {
            // Two goals from row 6, at 40 each; same counts as levels 11 and 12.
            GameType = "OO";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 40;
            // Slot 1 takes column 1 of row 6. Slots 2 and 3 keep the reset zeros because
            // MissionObjectNum is 2.
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 40;
            iColorSet = 6;
        }
        //14
        else if (LevelNum == 14)
        {
            // Two goals from row 4, at 40 each. This is the first use of row 4.
            GameType = "OO";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 40;
            // iColorSet 4 pairs with row 4. Levels 17, 24 and 29 read the same row.
            iColorSet = 4;
        }
        //15
        else if (LevelNum == 15)
        {
            // First three-slot level. Columns 0, 1 and 2 of row 0 fill slots 0 to 2 at 35 each,
            // and only slot 3 keeps its reset value.
            GameType = "OOO";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 35;
            // Column 2 is read for the first time at this level, so from here on each
            // ObjectColorList row used needs at least three columns.
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 35;
            iColorSet = 0;
        }
        //16
        else if (LevelNum == 16)
        {
            // Three goals from row 2 at 35 each; only the row differs from level 15.
            GameType = "OOO";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 35;
            // The three counts add up to 105, the same total as levels 15 and 17.
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 35;
            iColorSet = 2;
        }
        //17
        else if (LevelNum == 17)
        {
            // Three goals from row 4 at 35 each.
            GameType = "OOO";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 35;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            // Slot 2 reads column 2 of row 4. Slot 3 keeps its reset zero because MissionObjectNum
            // is 3.
            MissionMatchCount[2] = 35;
            iColorSet = 4;
        }
        //18
        else if (LevelNum == 18)
        {
            // Back to one slot. Row 0 as in level 1, but the count is 35 instead of 24.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            // 35 replaces the 24 that level 1 asks for with the same row-0 goal, so the two levels
            // differ only in this count.
            MissionMatchCount[0] = 35;
            iColorSet = 0;
        }
        //19
        else if (LevelNum == 19)
        {
            // One goal from row 5 at 35.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            // Levels 18 to 20 reuse rows 0, 5 and 3 from levels 1 to 3, each with 35 instead of
            // 24.
            MissionMatchCount[0] = 35;
            iColorSet = 5;
        }
        //20
        else if (LevelNum == 20)
        {
            // One goal from row 3 at 35.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 35;
            // iColorSet 3 pairs with row 3, as in levels 3 and 7.
            iColorSet = 3;
        }
        //21
        else if (LevelNum == 21)
        {
            // One goal from row 2, with the count raised to 40.
            GameType = "O";
            MissionObjectNum = 1;
            // Row 2, column 0 again, as in levels 4 and 8, but this single goal now needs 40.
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 40;
            iColorSet = 2;
        }
        //22
        else if (LevelNum == 22)
        {
            // One goal from row 6 at 33, lower than the 40 of level 21.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 33;
            // iColorSet 6 pairs with row 6. Level 9 also uses row 6 for a single goal, at 30.
            iColorSet = 6;
        }
        //23
        else if (LevelNum == 23)
        {
            // One goal from row 1 at 33.
            GameType = "O";
            MissionObjectNum = 1;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            // Levels 22 to 25 all ask for 33 in their single slot and differ only in the row.
            MissionMatchCount[0] = 33;
            iColorSet = 1;
        }
        //24
        else if (LevelNum == 24)
        {
            // One goal from row 4 at 33.
            GameType = "O";
            MissionObjectNum = 1;
            // Row 4 supplies the sprite. MissionObjectNum 1 leaves slots 1 to 3 at the reset
            // zeros.
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 33;
            iColorSet = 4;
        }
        //25
        else if (LevelNum == 25)
        {
            // Row 7 first appears here: one goal at 33, with iColorSet 7.
            GameType = "O";
            MissionObjectNum = 1;
            // A table with fewer than eight rows would throw at this lookup.
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 33;
            iColorSet = 7;
        }
        //26
        else if (LevelNum == 26)
        {
            // Two goals from row 0 at 40 each, the same values as level 11.
            GameType = "OO";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            // Slot 1 reads column 1 of the same row 0 as slot 0, so the two goals come from
            // neighbouring columns of one row.
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 40;
            iColorSet = 0;
        }
        //27
        else if (LevelNum == 27)
        {
            // Two goals from row 3, lowered to 35 each, compared with the 40 of level 12.
            GameType = "OO";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 35;
            // Each count is written right after its sprite, so slots 0 and 1 keep sprite and count
            // aligned by index.
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 35;
            iColorSet = 3;
        }
        //28  
        else if (LevelNum == 28)
        {
            // Two goals from row 6 at 35 each.
            GameType = "OO";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 35;
            // iColorSet 6 pairs with row 6. Level 13 uses the same row with 40 per slot instead of
            // 35.
            iColorSet = 6;
        }
        //29
        else if (LevelNum == 29)
        {
            // Two goals from row 4 at 40 each, the same values as level 14.
            GameType = "OO";
            MissionObjectNum = 2;
            // This branch repeats level 14. The two share no code, so keeping them equal means
            // editing both.
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 40;
            iColorSet = 4;
        }
        //30
        else if (LevelNum == 30)
        {
            // Writes exactly the values of level 26: row 0, two slots at 40.
            GameType = "OO";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            // Levels 11, 26 and 30 all write row 0 with two slots at 40 each.
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 40;
            iColorSet = 0;
        }
        //31
        else if (LevelNum == 31)
        {
            // Three goals from row 2 at 30 each, five fewer per slot than level 16.
            GameType = "OOO";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            // Three slots at 30 make 90 in all, against 105 for level 16 with the same row.
            MissionMatchCount[2] = 30;
            iColorSet = 2;
        }
        //32
        else if (LevelNum == 32)
        {
            // Three goals from row 4 at 30 each.
            GameType = "OOO";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 30;
            // Column 2 of row 4 fills slot 2. Only slot 3 keeps its reset zero, since
            // MissionObjectNum is 3.
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 30;
            iColorSet = 4;
        }
        //33
        else if (LevelNum == 33)
        {
            // First level with a literal sprite in a slot. Slot 0 is column 0 of row 0 needing 45,
            // and slot 1 is the fixed number 9 needing 12. GameType "OB" has one letter per slot,
            // with B on the slot holding 9.
            GameType = "OB";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 45;
            // 9 is also the sprite MissionObjectConverter gives a "B" entry, which fits the B that
            // GameType places on this slot.
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            iColorSet = 0;
        }
        //34
        else if (LevelNum == 34)
        {
            // Same pattern as level 33 with row 5; the literal 9 and its count of 12 do not depend
            // on the row.
            GameType = "OB";
            MissionObjectNum = 2;
            // Row 5 at 45 in slot 0. Slot 1 holds the same sprite 9 and count 12 as level 33.
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 45;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            iColorSet = 5;
        }
        //35
        else if (LevelNum == 35)
        {
            // Row 3 with 45, and sprite 9 at 12 again.
            GameType = "OB";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 45;
            MissionMatchSprite[1] = 9;
            // Levels 33 to 35 keep sprite 9 at 12. The two goals of this level need 45 and 12, so
            // 57 in all.
            MissionMatchCount[1] = 12;
            iColorSet = 3;
        }
        //36
        else if (LevelNum == 36)
        {
            // Row 2 with 45; the count for sprite 9 rises from 12 to 18.
            GameType = "OB";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            // The coloured goal stays at 45 for levels 33 to 40. Only the row and the sprite-9
            // count change across that run.
            MissionMatchCount[0] = 45;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            iColorSet = 2;
        }
        //37
        else if (LevelNum == 37)
        {
            // Row 6 with 45, and sprite 9 at 18.
            GameType = "OB";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 45;
            // Slot 1 holds sprite 9, so the B in "OB" lines up with index 1.
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            iColorSet = 6;
        }
        //38
        else if (LevelNum == 38)
        {
            // Row 1 with 45, and sprite 9 at 18.
            GameType = "OB";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 45;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            // iColorSet 1 pairs with row 1, as at levels 10 and 23.
            iColorSet = 1;
        }
        //39
        else if (LevelNum == 39)
        {
            // Row 4 with 45, and sprite 9 at 18.
            GameType = "OB";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            // Slots 2 and 3 keep the reset zeros because MissionObjectNum is 2.
            MissionMatchCount[0] = 45;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            iColorSet = 4;
        }
        //40
        else if (LevelNum == 40)
        {
            // Row 7 with 45, and sprite 9 at 18. This is the last "OB" level.
            GameType = "OB";
            MissionObjectNum = 2;
            // Row 7 is used here for the second time, after level 25.
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 45;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            iColorSet = 7;
        }
        //41
        else if (LevelNum == 41)
        {
            // Three slots: columns 0 and 1 of row 0 at 40 each, then sprite 9 at 12 in slot 2. The
            // literal moves to whichever slot follows the coloured ones.
            GameType = "OOB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 40;
            // With two coloured slots first, sprite 9 moves to index 2, and the B moves to the
            // third letter of GameType.
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            iColorSet = 0;
        }
        //42
        else if (LevelNum == 42)
        {
            // Same as level 41 with row 3.
            GameType = "OOB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 9;
            // Sprite 9 needs 12 in every branch from level 41 to level 48.
            MissionMatchCount[2] = 12;
            iColorSet = 3;
        }
        //43
        else if (LevelNum == 43)
        {
            // Same as level 41 with row 6.
            GameType = "OOB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 40;
            // Columns 0 and 1 of row 6 fill slots 0 and 1 at 40 each.
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            iColorSet = 6;
        }
        //44
        else if (LevelNum == 44)
        {
            // Same as level 41 with row 4.
            GameType = "OOB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            // iColorSet 4 pairs with row 4. Slot 3 stays zero because only three slots are in use.
            iColorSet = 4;
        }
        //45
        else if (LevelNum == 45)
        {
            // Writes exactly the values of level 41: row 0, 40 and 40, then 9 at 12.
            GameType = "OOB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            // This branch copies level 41. Any count change has to be made in each branch
            // separately.
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            iColorSet = 0;
        }
        //46
        else if (LevelNum == 46)
        {
            // Same as level 41 with row 2.
            GameType = "OOB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 9;
            // Sprite 9 at 12 stays in slot 2, after the two row-2 colours.
            MissionMatchCount[2] = 12;
            iColorSet = 2;
        }
        //47
        else if (LevelNum == 47)
        {
            // All four slots are used: three columns of row 4 at 40 each, and sprite 9 at 12 in
            // slot 3. From here on no reset value survives in any slot.
            GameType = "OOOB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 40;
            // Index 3 is the last slot the reset loop clears, so the two slot arrays need at least
            // four entries for this write as well.
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 12;
            iColorSet = 4;
        }
        //48
        else if (LevelNum == 48)
        {
            // Same as level 47 with row 0.
            GameType = "OOOB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            // Column 2 of row 0 feeds slot 2. The three coloured counts add up to 120.
            MissionMatchCount[2] = 40;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 12;
            iColorSet = 0;
        }
        //49
        else if (LevelNum == 49)
        {
            // The only branch that uses row 9, for all three coloured goals and for iColorSet.
            // This row is why ObjectColorList needs ten rows.
            GameType = "OOOB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[9, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[9, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = ObjectColorList[9, 2];
            MissionMatchCount[2] = 40;
            MissionMatchSprite[3] = 9;
            // Sprite 9 stays at 12 here, as in levels 47 and 48.
            MissionMatchCount[3] = 12;
            iColorSet = 9;
        }
        //50
        else if (LevelNum == 50)
        {
            // The only branch that uses row 8. Otherwise it matches level 49: three columns at 40,
            // then 9 at 12.
            GameType = "OOOB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[8, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[8, 1];
            MissionMatchCount[1] = 40;
            // Row 8 must have all three columns, since columns 0, 1 and 2 are all read from it.
            MissionMatchSprite[2] = ObjectColorList[8, 2];
            MissionMatchCount[2] = 40;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 12;
            iColorSet = 8;
        }
        //51
        else if (LevelNum == 51)
        {
            GameType = "OI";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 8;
            // Later levels in this run lower sprite 8 to 18, 18, 12, 24 and 24 for levels 52 to
            // 56.
            MissionMatchCount[1] = 30;
            iColorSet = 5;
        }
        //52
        else if (LevelNum == 52)
        {
            // Row 3 at 40, with sprite 8 lowered to 18.
            GameType = "OI";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 40;
            // Slot 1 holds the literal 8 while slot 0 holds the row-3 colour.
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            iColorSet = 3;
        }
        //53
        else if (LevelNum == 53)
        {
            // Row 2 at 40, with sprite 8 at 18.
            GameType = "OI";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            // iColorSet 2 pairs with row 2. The counts equal those of level 52.
            iColorSet = 2;
        }
        //54
        else if (LevelNum == 54)
        {
            // Row 6 at 40, with sprite 8 at only 12.
            GameType = "OI";
            MissionObjectNum = 2;
            // The coloured count stays at 40 for every level from 51 to 57.
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 12;
            iColorSet = 6;
        }
        //55
        else if (LevelNum == 55)
        {
            // Row 1 at 40, with sprite 8 at 24.
            GameType = "OI";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 40;
            // Sprite 8 sits at index 1, the position of the second letter of "OI".
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 24;
            iColorSet = 1;
        }
        //56
        else if (LevelNum == 56)
        {
            // Row 4 at 40, with sprite 8 at 24.
            GameType = "OI";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 8;
            // 24 matches level 55. Only the row differs.
            MissionMatchCount[1] = 24;
            iColorSet = 4;
        }
        //57
        else if (LevelNum == 57)
        {
            // Row 7 at 40, with sprite 8 at 54, the highest count for 8 so far.
            GameType = "OI";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 54;
            // iColorSet 7 pairs with row 7, which is used here for the third time, after levels 25
            // and 40.
            iColorSet = 7;
        }
        //58
        else if (LevelNum == 58)
        {
            // Two coloured goals from row 0 at 30 each, then sprite 8 at 24 in slot 2.
            GameType = "OOI";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 30;
            // Sprite 8 moves to index 2 because two coloured slots come first, the same way sprite
            // 9 moved at level 41.
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            iColorSet = 0;
        }
        //59
        else if (LevelNum == 59)
        {
            // Same as level 58 with row 3.
            GameType = "OOI";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            // Columns 0 and 1 of row 3 at 30 each total 60, with 24 more for sprite 8.
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            iColorSet = 3;
        }
        //60
        else if (LevelNum == 60)
        {
            // Same as level 58 with row 6.
            GameType = "OOI";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            // Slot 3 stays zero. MissionObjectNum 3 covers slots 0 to 2.
            iColorSet = 6;
        }
        //61
        else if (LevelNum == 61)
        {
            // Same as level 58 with row 4.
            GameType = "OOI";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            // Column 1 of row 4 goes to slot 1 at 30.
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            iColorSet = 4;
        }
        //62
        else if (LevelNum == 62)
        {
            // Writes exactly the values of level 58.
            GameType = "OOI";
            // Levels 58 and 62 are duplicates. Editing one leaves the other unchanged.
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            iColorSet = 0;
        }
        //63
        else if (LevelNum == 63)
        {
            // Three coloured goals from row 2 at 25 each, and sprite 8 at 24 in slot 3. The
            // per-colour count is lower than level 58's 30.
            GameType = "OOOI";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 25;
            // The literal 8 takes index 3 because slots 0 to 2 hold the three row-2 colours.
            MissionMatchSprite[3] = 8;
            MissionMatchCount[3] = 24;
            iColorSet = 2;
        }
        //64
        else if (LevelNum == 64)
        {
            // Same as level 63 with row 4.
            GameType = "OOOI";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            // Three colours at 25 make 75, and sprite 8 adds 24.
            MissionMatchCount[2] = 25;
            MissionMatchSprite[3] = 8;
            MissionMatchCount[3] = 24;
            iColorSet = 4;
        }
        //65
        else if (LevelNum == 65)
        {
            // Mixes both literals: slot 0 is row 0 at 40, slot 1 is sprite 9 at 12, and slot 2 is
            // sprite 8 at 24. The GameType letters "OBI" follow that slot order.
            GameType = "OBI";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            // Slots 1 and 2 both hold literals. Only slot 0 depends on ObjectColorList and
            // iColorSet.
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            iColorSet = 0;
        }
        //66
        else if (LevelNum == 66)
        {
            // Same as level 65 with row 5.
            GameType = "OBI";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            // Sprite 9 stays at 12 and sprite 8 at 24, as in level 65.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            iColorSet = 5;
        }
        //67
        else if (LevelNum == 67)
        {
            // Same as level 65 with row 3.
            GameType = "OBI";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //68
        else if (LevelNum == 68)
        {
            // Row 2, and sprite 9 rises to 18 while sprite 8 stays at 24.
            GameType = "OBI";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            // The coloured goal stays at 40 for levels 65 to 68.
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            iColorSet = 2;
        }
        //69
        else if (LevelNum == 69)
        {
            // Introduces the literal 10 in slot 1, needing only 8, next to row 0 at 40. "OW" puts
            // W on that slot.
            GameType = "OW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            // 10 is the sprite MissionObjectConverter gives a "W" entry, matching the W in "OW".
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            iColorSet = 0;
        }
        //70
        else if (LevelNum == 70)
        {
            // Same as level 69 with row 5.
            GameType = "OW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 10;
            // Sprite 10 needs 8 at each of levels 69 to 72.
            MissionMatchCount[1] = 8;
            iColorSet = 5;
        }
        //71
        else if (LevelNum == 71)
        {
            // Same as level 69 with row 3.
            GameType = "OW";
            MissionObjectNum = 2;
            // Row 3 at 40 is the only coloured goal. Slot 1 is the literal 10.
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            iColorSet = 3;
        }
        //72
        else if (LevelNum == 72)
        {
            // Same as level 69 with row 2.
            GameType = "OW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            // iColorSet 2 pairs with row 2. Slots 2 and 3 keep the reset zeros.
            iColorSet = 2;
        }
        //73
        else if (LevelNum == 73)
        {
            // Three slots: row 0 at 40, sprite 10 at 12, and sprite 9 at 12. The "OWB" order
            // matches slots 0, 1 and 2.
            GameType = "OWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            // Sprite 9 sits at index 2, after sprite 10, so the W-then-B order of GameType matches
            // the slot order. Moving one means moving the other.
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            iColorSet = 0;
        }
        //74
        else if (LevelNum == 74)
        {
            // Row 5; sprite 10 stays at 12 and sprite 9 rises to 18.
            GameType = "OWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 10;
            // Sprite 10 stays at 12, as in level 73.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            iColorSet = 5;
        }
        //75
        else if (LevelNum == 75)
        {
            // Row 3; sprite 10 drops back to 8 while sprite 9 stays at 18.
            GameType = "OWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 40;
            // Slot 1 still holds sprite 10. Only its count changes from level 74.
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            iColorSet = 3;
        }
        //76
        else if (LevelNum == 76)
        {
            // Row 2; both literal goals rise to 24.
            GameType = "OWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            // The coloured count stays at 40 for levels 73 to 78.
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            iColorSet = 2;
        }
        //77
        else if (LevelNum == 77)
        {
            // Row 6; both literal goals at 24, as in level 76.
            GameType = "OWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            // iColorSet 6 pairs with row 6. The counts are copied from level 76.
            iColorSet = 6;
        }
        //78
        else if (LevelNum == 78)
        {
            // Row 1; the literal goals jump to 32 for sprite 10 and 36 for sprite 9.
            GameType = "OWB";
            MissionObjectNum = 3;
            // Row 1 is the only lookup in this branch. Slots 1 and 2 are fixed numbers.
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 32;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 36;
            iColorSet = 1;
        }
        //79
        else if (LevelNum == 79)
        {
            // Four slots: two coloured goals from row 0 at 35 each, then sprite 10 at 32 and
            // sprite 9 at 36.
            GameType = "OOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 35;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            // Index 3 holds sprite 9 and index 2 holds sprite 10, matching the W then B at the end
            // of "OOWB".
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 36;
            iColorSet = 0;
        }
        //80
        else if (LevelNum == 80)
        {
            // Same as level 79 with row 3.
            GameType = "OOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            // Columns 0 and 1 of row 3 at 35 each make 70.
            MissionMatchCount[1] = 35;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 36;
            iColorSet = 3;
        }
        //81
        else if (LevelNum == 81)
        {
            // Row 6, and sprite 9 rises from 36 to 48.
            GameType = "OOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 35;
            // Sprite 10 stays at 32 for levels 79 to 84.
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 48;
            iColorSet = 6;
        }
        //82
        else if (LevelNum == 82)
        {
            // Row 4, with sprite 9 at 48 as in level 81.
            GameType = "OOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 35;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 48;
            // iColorSet 4 pairs with the row-4 lookups.
            iColorSet = 4;
        }
        //83
        else if (LevelNum == 83)
        {
            // Three coloured goals from row 0 at 30 each, plus sprite 10 at 32 in slot 3.
            GameType = "OOOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 30;
            // With three colours in slots 0 to 2, sprite 10 is pushed to index 3 and no slot is
            // left for sprite 9.
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 32;
            iColorSet = 0;
        }
        //84
        else if (LevelNum == 84)
        {
            // Same as level 83 with row 2.
            GameType = "OOOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            // Column 2 of row 2 feeds slot 2 at 30.
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 32;
            iColorSet = 2;
        }
        //85
        else if (LevelNum == 85)
        {
            // Row 4, and sprite 10 rises from 32 to 40.
            GameType = "OOOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            // The three row-4 colours stay at 30 each, as in levels 83 and 84.
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 40;
            iColorSet = 4;
        }
        //86
        else if (LevelNum == 86)
        {
            // Back to "OWB" with row 0 at 30 instead of level 73's 40; sprite 10 at 8 and sprite 9
            // at 18.
            GameType = "OWB";
            MissionObjectNum = 3;
            // Compared with level 75, the row and the coloured count differ, while sprite 10 at 8
            // and sprite 9 at 18 are the same.
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            iColorSet = 0;
        }
        //87
        else if (LevelNum == 87)
        {
            // Row 5 at 30; sprite 10 at 12 and sprite 9 at 24.
            GameType = "OWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            // Sprite 10 at 12 and sprite 9 at 24 are the counts levels 87 and 88 share.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            iColorSet = 5;
        }
        //88
        else if (LevelNum == 88)
        {
            // Row 3 with the same counts as level 87.
            GameType = "OWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //89
        else if (LevelNum == 89)
        {
            // Row 2; sprite 9 rises to 30.
            GameType = "OWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            // Sprite 10 stays at 12 for levels 87 to 89. Only sprite 9 changes.
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 30;
            iColorSet = 2;
        }
        //90
        else if (LevelNum == 90)
        {
            // Row 6; sprite 10 at 16 and sprite 9 back down to 18.
            GameType = "OWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            // 16 for sprite 10 sits between the 12 of levels 87 to 89 and the 32 of levels 78 to
            // 84.
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            iColorSet = 6;
        }
        //91
        else if (LevelNum == 91)
        {
            // Introduces the literals 11 and 12 in slots 1 and 2, each needing just 1, next to row
            // 1 at 35. "OTT" puts one T on each.
            GameType = "OTT";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 1;
            // MissionObjectConverter gives the first "T" entry sprite 11 and any later one sprite
            // 12, which is the same order these two slots use.
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            iColorSet = 1;
        }
        //92
        else if (LevelNum == 92)
        {
            // Same as level 91 with row 4.
            GameType = "OTT";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 35;
            // Sprites 11 and 12 each need 1, as in level 91.
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 1;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            iColorSet = 4;
        }
        //93
        else if (LevelNum == 93)
        {
            // Same as level 91 with row 7.
            GameType = "OTT";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 35;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 1;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            // iColorSet 7 pairs with row 7.
            iColorSet = 7;
        }
        //94
        else if (LevelNum == 94)
        {
            // Four slots: two coloured goals from row 0 at 30 each, then sprites 11 and 12 at 1
            // each in slots 2 and 3.
            GameType = "OOTT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 1;
            // Sprites 11 and 12 move to indexes 2 and 3 because two coloured slots come first.
            MissionMatchSprite[3] = 12;
            MissionMatchCount[3] = 1;
            iColorSet = 0;
        }
        //95
        else if (LevelNum == 95)
        {
            // Same as level 94 with row 3.
            GameType = "OOTT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            // Columns 0 and 1 of row 3 fill slots 0 and 1 at 30 each.
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 12;
            MissionMatchCount[3] = 1;
            iColorSet = 3;
        }
        //96
        else if (LevelNum == 96)
        {
            // Same as level 94 with row 6.
            GameType = "OOTT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 12;
            MissionMatchCount[3] = 1;
            // iColorSet 6 pairs with row 6. Sprites 11 and 12 still need 1 each.
            iColorSet = 6;
        }
        //97
        else if (LevelNum == 97)
        {
            // Row 4, and both 11 and 12 now need 2 instead of 1.
            GameType = "OOTT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 11;
            // 2 replaces the 1 that levels 94 to 96 ask for with sprite 11.
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 12;
            MissionMatchCount[3] = 2;
            iColorSet = 4;
        }
        //98
        else if (LevelNum == 98)
        {
            // Row 0, with 11 and 12 at 2 each. It differs from level 94 only in those two counts.
            GameType = "OOTT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 12;
            // Sprite 12 at 2 in slot 3 matches level 97.
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //99
        else if (LevelNum == 99)
        {
            // Three coloured goals from row 2 at 25 each, with sprite 11 alone in slot 3 at 3.
            // Sprite 12 is not used here.
            GameType = "OOOT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 25;
            // Sprite 11 at 3 in slot 3 follows the three row-2 colours at indexes 0 to 2.
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 2;
        }
        //100
        else if (LevelNum == 100)
        {
            // Row 4, with the coloured counts back up to 30 each; sprite 11 stays at 3.
            GameType = "OOOT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            // 30 per colour here against 25 at level 99. The three colours add up to 90.
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 4;
        }
        //101
        else if (LevelNum == 101)
        {
            // Four different kinds: row 0 at 40, sprite 9 at 24, sprite 10 at 12 and sprite 11 at
            // 3. The "OBWT" letters follow the slots in order.
            GameType = "OBWT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 24;
            // Slot 2 takes sprite 10 and slot 3 sprite 11, so W and T are the third and fourth
            // letters.
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
        }
        //102
        else if (LevelNum == 102)
        {
            // Row 5; sprite 9 drops to 12 and the other counts stay as in level 101.
            GameType = "OBWT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            // 12 replaces level 101's 24 for sprite 9 in slot 1.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 5;
        }
        //103
        else if (LevelNum == 103)
        {
            // Row 3, with the same counts as level 102.
            GameType = "OBWT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            // Sprite 9 stays at 12 and sprite 10 at 12, as in level 102.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 3;
        }
        //104
        else if (LevelNum == 104)
        {
            // Row 2; sprite 9 rises to 18.
            GameType = "OBWT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            // Sprites 10 and 11 keep 12 and 3. Only sprite 9 rises.
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 2;
        }
        //105
        else if (LevelNum == 105)
        {
            // Row 6, with sprite 9 at 18.
            GameType = "OBWT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //106
        else if (LevelNum == 106)
        {
            // Row 1, with sprite 9 at 18.
            GameType = "OBWT";
            MissionObjectNum = 4;
            // Row 1 at 40 is the coloured goal. The other three slots are literals.
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 1;
        }
        //107
        else if (LevelNum == 107)
        {
            // Row 4, with sprite 9 at 18.
            GameType = "OBWT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            // iColorSet 4 pairs with row 4.
            iColorSet = 4;
        }
        //108
        else if (LevelNum == 108)
        {
            // Row 7, with sprite 9 at 18; this ends the "OBWT" run.
            GameType = "OBWT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 12;
            // Sprite 10 at 12 and sprite 11 at 3 are unchanged through levels 101 to 108.
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 7;
        }
        //109
        else if (LevelNum == 109)
        {
            // Two coloured goals from row 0 at 30 each, then sprite 9 at 12 and sprite 11 at 3.
            GameType = "OOBT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 30;
            // Sprite 9 takes index 2 and sprite 11 index 3, after the two row-0 colours, matching
            // "OOBT".
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
        }
        //110
        else if (LevelNum == 110)
        {
            // Same as level 109 with row 3.
            GameType = "OOBT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            // Column 1 of row 3 fills slot 1 at 30.
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 3;
        }
        //111
        else if (LevelNum == 111)
        {
            // Same as level 109 with row 6.
            GameType = "OOBT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //112
        else if (LevelNum == 112)
        {
            // Same as level 109 with row 4.
            GameType = "OOBT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 9;
            // Sprite 9 at 12 in slot 2, as in levels 109 to 111.
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 4;
        }
        //113
        else if (LevelNum == 113)
        {
            // Writes exactly the values of level 109.
            GameType = "OOBT";
            // Levels 109 and 113 are duplicates, so editing one leaves the other unchanged.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
        }
        //114
        else if (LevelNum == 114)
        {
            // Same as level 109 with row 2.
            GameType = "OOBT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            // iColorSet 2 pairs with row 2.
            iColorSet = 2;
        }
        //115
        else if (LevelNum == 115)
        {
            // Writes exactly the values of level 112.
            GameType = "OOBT";
            // Levels 112 and 115 hold the same values, so both need the same edits if they must
            // stay equal.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 4;
        }
        //116
        else if (LevelNum == 116)
        {
            // Three coloured goals from row 0 at 30 each, plus sprite 11 at 3, like level 100 but
            // with row 0.
            GameType = "OOOT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 30;
            // Sprite 11 at 3 takes index 3 after three row-0 colours.
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
        }
        //117
        else if (LevelNum == 117)
        {
            // Same as level 116 with row 1, the only three-colour "OOOT" level using that row.
            GameType = "OOOT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[1, 1];
            MissionMatchCount[1] = 30;
            // Column 2 of row 1 feeds slot 2 at 30.
            MissionMatchSprite[2] = ObjectColorList[1, 2];
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 1;
        }
        //118
        else if (LevelNum == 118)
        {
            // Writes exactly the values of level 116.
            GameType = "OOOT";
            // Levels 116 and 118 are duplicates and share no code.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
        }
        //119
        else if (LevelNum == 119)
        {
            // Row 5 at 30, sprite 8 at 30, sprite 11 at 3 and sprite 10 at 12. Slot order follows
            // "OITW", so sprite 10 is last here, unlike earlier W levels.
            GameType = "OITW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 10;
            // Sprite 10 is written to index 3 because "OITW" puts W fourth.
            MissionMatchCount[3] = 12;
            iColorSet = 5;
        }
        //120
        else if (LevelNum == 120)
        {
            // Row 3 with its count raised to 50; sprite 8 drops to 18.
            GameType = "OITW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            // The coloured count of 50 applies only to slot 0. The other three slots are literals.
            MissionMatchCount[0] = 50;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 12;
            iColorSet = 3;
        }
        //121
        else if (LevelNum == 121)
        {
            // Row 2 at 50, with sprite 8 at 18.
            GameType = "OITW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 50;
            MissionMatchSprite[1] = 8;
            // Sprite 8 at 18 is the same as level 120.
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 12;
            iColorSet = 2;
        }
        //122
        else if (LevelNum == 122)
        {
            // Row 6 at 50, with sprite 8 at 12.
            GameType = "OITW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 50;
            MissionMatchSprite[1] = 8;
            // 12 for sprite 8 is lower than the 18 of levels 120 and 121.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 12;
            iColorSet = 6;
        }
        //123
        else if (LevelNum == 123)
        {
            // Row 1 at 50, with sprite 8 at 24.
            GameType = "OITW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 50;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 12;
            // iColorSet 1 pairs with row 1.
            iColorSet = 1;
        }
        //124
        else if (LevelNum == 124)
        {
            // Row 4 at 50, with sprite 8 at 24.
            GameType = "OITW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 50;
            MissionMatchSprite[1] = 8;
            // Sprite 8 at 24 matches level 123.
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 12;
            iColorSet = 4;
        }
        //125
        else if (LevelNum == 125)
        {
            // Row 7 back to 30, but sprite 8 needs 90, the largest single count in the table.
            GameType = "OITW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            // Sprite 11 at 3 and sprite 10 at 12 stay the same as in levels 119 to 124.
            MissionMatchCount[1] = 90;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 12;
            iColorSet = 7;
        }
        //126
        else if (LevelNum == 126)
        {
            // Two coloured goals from row 0 at 40 each, sprite 8 at 24 and sprite 11 at 3.
            GameType = "OOIT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 40;
            // Sprite 8 takes index 2 and sprite 11 index 3, after two row-0 colours at 40.
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
        }
        //127
        else if (LevelNum == 127)
        {
            // Same as level 126 with row 3.
            GameType = "OOIT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 40;
            // Sprite 8 at 24 and sprite 11 at 3 are unchanged from level 126.
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 3;
        }
        //128
        else if (LevelNum == 128)
        {
            // Same as level 126 with row 6.
            GameType = "OOIT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //129
        else if (LevelNum == 129)
        {
            // Same as level 126 with row 4.
            GameType = "OOIT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 40;
            // Column 1 of row 4 fills slot 1 at 40.
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 4;
        }
        //130
        else if (LevelNum == 130)
        {
            // Writes exactly the values of level 126.
            GameType = "OOIT";
            // Levels 126 and 130 are duplicates and must be edited together if they should stay
            // equal.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
        }
        //131
        else if (LevelNum == 131)
        {
            // Same as level 126 with row 2.
            GameType = "OOIT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            // iColorSet 2 pairs with row 2.
            iColorSet = 2;
        }
        //132
        else if (LevelNum == 132)
        {
            // Writes exactly the values of level 129.
            GameType = "OOIT";
            // Levels 129 and 132 hold identical values.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 40;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 40;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 4;
        }
        //133
        else if (LevelNum == 133)
        {
            // Row 0 at 50, sprite 9 at 12, sprite 8 at 24 and sprite 11 at 3, in the "OBIT" order.
            GameType = "OBIT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 50;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
        }
        //134
        else if (LevelNum == 134)
        {
            // Same as level 133 with row 5.
            GameType = "OBIT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 50;
            MissionMatchSprite[1] = 9;
            // The coloured goal needs 50, as in level 133.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 5;
        }
        //135
        else if (LevelNum == 135)
        {
            // Same as level 133 with row 3.
            GameType = "OBIT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 50;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //136
        else if (LevelNum == 136)
        {
            // Row 2; sprite 9 rises to 18. This is the last branch whose GameType begins with O.
            GameType = "OBIT";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 50;
            MissionMatchSprite[1] = 9;
            // Sprite 8 at 24 and sprite 11 at 3 stay as in levels 133 to 135.
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 2;
            //137
        }
        else if (LevelNum == 137)
        {
            // From here GameType begins with S. The string no longer always has one letter per
            // slot; for example "SBTDSS" names six letters for four slots. Row 0 needs 65, with
            // sprite 10 at 8.
            GameType = "SW";
            // "SW" still has two letters for two slots. S stands where earlier branches put O for
            // the coloured slot.
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 65;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            iColorSet = 0;
        }
        //138
        else if (LevelNum == 138)
        {
            // Same as level 137 with row 5.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            // Row 5 at 65 with sprite 10 at 8, the same counts as level 137.
            MissionMatchCount[0] = 65;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            iColorSet = 5;
        }
        //139
        else if (LevelNum == 139)
        {
            // Same as level 137 with row 3.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 65;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //140
        else if (LevelNum == 140)
        {
            // Same as level 137 with row 2.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 65;
            // Sprite 10 at 8 is unchanged through levels 137 to 140.
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            iColorSet = 2;
        }
        //141
        else if (LevelNum == 141)
        {
            // Row 0 at 30, sprite 10 at 12 and sprite 9 at 12, with the slot order of level 73 but
            // a lower coloured count.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            // "SWB" has three letters for three slots: S for the row-0 colour, then W on sprite 10
            // and B on sprite 9.
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            iColorSet = 0;
        }
        //142
        else if (LevelNum == 142)
        {
            // Row 5; sprite 10 at 10 and sprite 9 at 18.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            // 10 for sprite 10 is between level 141's 12 and level 143's 8.
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            iColorSet = 5;
        }
        //143
        else if (LevelNum == 143)
        {
            // Row 3; sprite 10 at 8 and sprite 9 at 18.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //144
        else if (LevelNum == 144)
        {
            // Row 2; both literal goals at 24.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            // Sprite 10 and sprite 9 both need 24 here.
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            iColorSet = 2;
        }
        //145
        else if (LevelNum == 145)
        {
            // Row 6; both literal goals at 24.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            // iColorSet 6 pairs with row 6. Both literal counts match level 144.
            iColorSet = 6;
        }
        //146
        else if (LevelNum == 146)
        {
            // Row 1; sprite 10 at 32 and sprite 9 at 36.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            // Sprite 10 at 32 and sprite 9 at 36 are also the counts of level 78.
            MissionMatchCount[1] = 32;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 36;
            iColorSet = 1;
        }
        //147
        else if (LevelNum == 147)
        {
            // Two coloured goals from row 0 at only 10 each, then sprite 10 at 32 and sprite 9 at
            // 36.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            // 10 per colour here, against the 35 of level 79, which shares the same slot order of
            // two colours, sprite 10 and sprite 9.
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 36;
            iColorSet = 0;
        }
        //148
        else if (LevelNum == 148)
        {
            // Same as level 147 with row 3.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 10;
            // Column 1 of row 3 fills slot 1 at 10.
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 36;
            iColorSet = 3;
        }
        //149
        else if (LevelNum == 149)
        {
            // Row 6, with sprite 9 at 48.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 10;
            // Sprite 10 stays at 32 for levels 147 to 150.
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 48;
            iColorSet = 6;
        }
        //150
        else if (LevelNum == 150)
        {
            // Row 4, with sprite 9 at 48.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 48;
            // iColorSet 4 pairs with row 4.
            iColorSet = 4;
        }
        //151
        else if (LevelNum == 151)
        {
            // Three coloured goals from row 0 at 10 each, plus sprite 10 at 32. The letters "SSOW"
            // line up with the four slots.
            GameType = "SSOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 10;
            // Sprite 10 at index 3 follows three row-0 colours at 10 each, 30 in all.
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 32;
            iColorSet = 0;
        }
        //152
        else if (LevelNum == 152)
        {
            // Same as level 151 with row 2.
            GameType = "SSOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 10;
            // Column 2 of row 2 feeds slot 2 at 10.
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 10;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 32;
            iColorSet = 2;
        }
        //153
        else if (LevelNum == 153)
        {
            // Row 4, and sprite 10 rises to 48.
            GameType = "SSOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            // The three row-4 colours still need 10 each. Only sprite 10 changes.
            MissionMatchCount[2] = 10;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 48;
            iColorSet = 4;
        }
        //154
        else if (LevelNum == 154)
        {
            // Introduces the literal 13 in slot 3 with a count of 2. Alongside are row 0 at 15,
            // sprite 10 at 8 and sprite 9 at 18. "SWBDS" has five letters for four slots.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 8;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            // MissionObjectConverter gives a "D" entry sprite 13, matching the D in "SWBDS". Its
            // letter layout also matches the converter's output: one S for the coloured slot, W, B
            // and D for the literals, and a trailing S like the one a lone "S" entry adds.
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //155
        else if (LevelNum == 155)
        {
            // Row 5; sprite 10 at 12, sprite 9 at 24 and sprite 13 at 2.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            // Sprite 10 at 12 and sprite 9 at 24 are also what level 87 uses.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 5;
        }
        //156
        else if (LevelNum == 156)
        {
            // Row 3, with the same counts as level 155.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //157
        else if (LevelNum == 157)
        {
            // Row 2; sprite 9 rises to 30.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            // Sprite 10 stays at 12 and sprite 13 at 2, as in level 156.
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 2;
        }
        //158
        else if (LevelNum == 158)
        {
            // Row 6; sprite 10 at 16 and sprite 9 at 18.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //159
        else if (LevelNum == 159)
        {
            // Row 1 at 15, sprites 11 and 12 at 1 each, and sprite 13 at 2 in slot 3.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 1;
            // Sprite 12 sits in slot 2 after sprite 11, the order in which MissionObjectConverter
            // hands out 11 and 12 to successive "T" entries.
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 1;
        }
        //160
        else if (LevelNum == 160)
        {
            // Same as level 159 with row 4.
            GameType = "STTDS";
            MissionObjectNum = 4;
            // Row 4 at 15 with the same three literals as level 159.
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 1;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 4;
        }
        //161
        else if (LevelNum == 161)
        {
            // Same as level 159 with row 7.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 1;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 7 pairs with row 7.
            iColorSet = 7;
        }
        //162
        else if (LevelNum == 162)
        {
            // Two coloured goals from row 0 at 15 each, then sprite 11 at 1 and sprite 13 at 2.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            // Sprite 11 at index 2 and sprite 13 at index 3 line up with the T and D of "SSTD",
            // four letters for four slots.
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //163
        else if (LevelNum == 163)
        {
            // Same as level 162 with row 3.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 15;
            // Sprite 11 at 1 and sprite 13 at 2, as in level 162.
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 3;
        }
        //164
        else if (LevelNum == 164)
        {
            // Same as level 162 with row 6.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //165
        else if (LevelNum == 165)
        {
            // Row 4, and sprite 11 rises to 2.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            // 2 replaces the 1 of levels 162 to 164 for sprite 11.
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 4;
        }
        //166
        else if (LevelNum == 166)
        {
            // Row 0, with sprite 11 at 2; it differs from level 162 only in that count.
            GameType = "SSTD";
            // Row 0 at 15 per colour, as in level 162.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //167
        else if (LevelNum == 167)
        {
            // Three coloured goals from row 2 at 15 each, with sprite 13 at 2 in slot 3.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 15;
            // Three row-2 colours at 15 each make 45. Sprite 13 at 2 fills slot 3.
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 2;
        }
        //168
        else if (LevelNum == 168)
        {
            // Same as level 167 with row 4.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 4 pairs with row 4.
            iColorSet = 4;
        }
        //169
        else if (LevelNum == 169)
        {
            // Row 0 at 20, sprite 9 at 12, sprite 11 at 2 and sprite 13 at 2. GameType "SBTDSS"
            // has six letters, while MissionObjectNum stays 4.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            // The letters follow the converter layout: S on the row-0 slot, B, T and D on the
            // literal slots 1 to 3, then two trailing S letters that have no slot.
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //170
        else if (LevelNum == 170)
        {
            // Same as level 169 with row 5.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            // Sprite 9 at 12, sprite 11 at 2 and sprite 13 at 2, as in level 169.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 5;
        }
        //171
        else if (LevelNum == 171)
        {
            // Same as level 169 with row 3.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //172
        else if (LevelNum == 172)
        {
            // Row 2; sprite 9 rises to 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            // 18 for sprite 9 replaces the 12 of levels 169 to 171.
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 2;
        }
        //173
        else if (LevelNum == 173)
        {
            // Row 6, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //174
        else if (LevelNum == 174)
        {
            // Row 1, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            // Row 1 at 20 is the coloured goal, with sprite 9 at 18.
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 1;
        }
        //175
        else if (LevelNum == 175)
        {
            // Row 4, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 4 pairs with row 4.
            iColorSet = 4;
        }
        //176
        else if (LevelNum == 176)
        {
            // Row 7, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            // Sprite 11 and sprite 13 still need 2 each.
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 7;
        }
        //177
        else if (LevelNum == 177)
        {
            // Two coloured goals from row 0 at 20 each, sprite 9 at 12 and sprite 13 at 2.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            // Sprite 9 sits at index 2 and sprite 13 at index 3. "SSBDS" has one trailing S after
            // the four slot letters.
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //178
        else if (LevelNum == 178)
        {
            // Same as level 177 with row 3.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            // Column 1 of row 3 fills slot 1 at 20.
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 3;
        }
        //179
        else if (LevelNum == 179)
        {
            // Same as level 177 with row 6.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //180
        else if (LevelNum == 180)
        {
            // Same as level 177 with row 4.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            // Sprite 9 at 12 and sprite 13 at 2, unchanged from level 177.
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 4;
        }
        //181
        else if (LevelNum == 181)
        {
            // Writes exactly the values of level 177.
            GameType = "SSBDS";
            // Levels 177 and 181 are duplicates and share no code.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //182
        else if (LevelNum == 182)
        {
            // Row 2 at 15 each, with sprite 11 at 3 taking the place of sprite 9, and sprite 13 at
            // 2.
            GameType = "SSTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 15;
            // Sprite 11 at 3 is the highest count for sprite 11 so far in the S levels.
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 2;
        }
        //183
        else if (LevelNum == 183)
        {
            // Row 4 at 15 each, sprite 9 at 12 and sprite 13 at 2; the coloured counts are lower
            // than level 180's 20.
            GameType = "SSBDS";
            // Row 4 at 15 per colour, sprite 9 at 12 and sprite 13 at 2.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 4;
        }
        //184
        else if (LevelNum == 184)
        {
            // Three coloured goals from row 0 at 20 each, and sprite 13 at 2.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            // Column 2 of row 0 feeds slot 2 at 20. Three colours make 60.
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //185
        else if (LevelNum == 185)
        {
            // Same as level 184 with row 1.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[1, 1];
            MissionMatchCount[1] = 20;
            // Column 2 of row 1 fills slot 2 at 20.
            MissionMatchSprite[2] = ObjectColorList[1, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 1;
        }
        //186
        else if (LevelNum == 186)
        {
            // Writes exactly the values of level 184.
            GameType = "SSSD";
            // Levels 184 and 186 hold the same values.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //187
        else if (LevelNum == 187)
        {
            // Only three slots are used, so slot 3 keeps the reset sprite 0 and count 0. Row 5 at
            // 30, sprite 8 at 30 and sprite 13 at 2; GameType still has five letters.
            GameType = "SIDSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 30;
            // Slot 2 is the last one written. Sprite 13 sits here at index 2 instead of index 3.
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 2;
            iColorSet = 5;
        }
        //188
        else if (LevelNum == 188)
        {
            // Four slots: row 3 at 15, sprite 8 at 18, sprite 13 at 2 and sprite 10 at 12. The
            // letter string "SIDWSS" has six characters.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            // Sprite 8 at index 1, sprite 13 at index 2 and sprite 10 at index 3 follow the I, D
            // and W in "SIDWSS".
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 12;
            iColorSet = 3;
        }
        //189
        else if (LevelNum == 189)
        {
            // Same as level 188 with row 2.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 13;
            // Sprite 13 at 2 and sprite 10 at 12, as in level 188.
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 12;
            iColorSet = 2;
        }
        //190
        else if (LevelNum == 190)
        {
            // Row 6; sprite 8 drops to 12.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 12;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //191
        else if (LevelNum == 191)
        {
            // Only two slots: row 1 at 30 and sprite 8 at 24. Slots 2 and 3 stay at the reset
            // zeros even though GameType has four letters.
            GameType = "SISS";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 30;
            // Slot 1 holds sprite 8 at 24. No other literal is written.
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 24;
            iColorSet = 1;
        }
        //192
        else if (LevelNum == 192)
        {
            // Three slots: row 4 at 30, sprite 8 at 24 and sprite 11 at 2; slot 3 stays zero.
            GameType = "SITSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 24;
            // Sprite 11 sits at index 2, the last slot MissionObjectNum 3 covers.
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            iColorSet = 4;
        }
        //193
        else if (LevelNum == 193)
        {
            // Row 7; sprite 8 needs 90, the same as level 125.
            GameType = "SITSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            // Sprite 11 at 2 is the same as level 192. Only the row and the sprite-8 count change.
            MissionMatchCount[1] = 90;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            iColorSet = 7;
        }
        //194
        else if (LevelNum == 194)
        {
            // Two coloured goals from row 0 at 15 each, sprite 8 at 24 and sprite 11 at 2.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            // Sprite 8 at index 2 and sprite 11 at index 3, after two row-0 colours at 15.
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 2;
            iColorSet = 0;
        }
        //195
        else if (LevelNum == 195)
        {
            // Same as level 194 with row 3.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 2;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //196
        else if (LevelNum == 196)
        {
            // Same as level 194 with row 6.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            // Sprite 8 at 24 and sprite 11 at 2, as in levels 194 and 195.
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 2;
            iColorSet = 6;
        }
        //197
        else if (LevelNum == 197)
        {
            // Two coloured goals from row 4 at 20 each, sprite 8 at 24, and sprite 13 at 4, the
            // first time 13 needs more than 2.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            // Sprite 13 sits at index 3, after sprite 8 at index 2.
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
        }
        //198
        else if (LevelNum == 198)
        {
            // Same as level 197 with row 0.
            GameType = "SSIDS";
            // Row 0 at 20 per colour with the same literals as level 197.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //199
        else if (LevelNum == 199)
        {
            // Row 2; sprite 13 goes back to 2.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            // iColorSet 2 pairs with row 2.
            iColorSet = 2;
        }
        //200
        else if (LevelNum == 200)
        {
            // Row 4 again, but with sprite 13 at 2; this is the only difference from level 197.
            GameType = "SSIDS";
            // Row 4 at 20 per colour again, with sprite 8 still at 24.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 4;
        }
        //201
        else if (LevelNum == 201)
        {
            // Row 0 at 30, sprite 9 at 12, sprite 8 at 24 and sprite 13 at 4.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //202
        else if (LevelNum == 202)
        {
            // Same as level 201 with row 5.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 5 pairs with row 5.
            iColorSet = 5;
        }
        //203
        else if (LevelNum == 203)
        {
            // Same as level 201 with row 3.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            // Sprite 9 at 12 and sprite 8 at 24, as in levels 201 and 202.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
        }
        //204
        else if (LevelNum == 204)
        {
            // Row 2; sprite 9 rises to 18.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            // 18 for sprite 9 replaces the 12 of levels 201 to 203.
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
        }
        //205
        else if (LevelNum == 205)
        {
            // Same shape as level 137, row 0 at 65, but sprite 10 now needs 20 instead of 8.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 65;
            // Slot 1 holds sprite 10. Slots 2 and 3 keep the reset zeros.
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 20;
            iColorSet = 0;
        }
        //206
        else if (LevelNum == 206)
        {
            // Same as level 205 with row 5.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 65;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 20;
            // iColorSet 5 pairs with row 5.
            iColorSet = 5;
        }
        //207
        else if (LevelNum == 207)
        {
            // Same as level 205 with row 3.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 65;
            MissionMatchSprite[1] = 10;
            // Sprite 10 at 20 is unchanged through levels 205 to 208.
            MissionMatchCount[1] = 20;
            iColorSet = 3;
        }
        //208
        else if (LevelNum == 208)
        {
            // Same as level 205 with row 2.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 65;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 20;
            // iColorSet 2 pairs with row 2.
            iColorSet = 2;
        }
        //209
        else if (LevelNum == 209)
        {
            // Row 0 at 30, sprite 10 at 16 and sprite 9 at 24; harder literal counts than level
            // 141.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            // Sprite 10 at index 1 and sprite 9 at index 2, after the single row-0 colour.
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            iColorSet = 0;
        }
        //210
        else if (LevelNum == 210)
        {
            // Row 5; sprite 9 at 30.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            // Sprite 10 stays at 16, as in level 209.
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 30;
            iColorSet = 5;
        }
        //211
        else if (LevelNum == 211)
        {
            // Row 3; sprite 10 at 16 and sprite 9 at 24.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //212
        else if (LevelNum == 212)
        {
            // Row 2; both literal goals at 24, as in level 144.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            // Sprite 10 and sprite 9 both need 24.
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            iColorSet = 2;
        }
        //213
        else if (LevelNum == 213)
        {
            // Row 6; both literal goals at 24.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //214
        else if (LevelNum == 214)
        {
            // Row 1; sprite 10 at 32 and sprite 9 at 36, matching level 146.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 32;
            // Sprite 9 at 36 is the highest count in this run of "SWB" levels.
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 36;
            iColorSet = 1;
        }
        //215
        else if (LevelNum == 215)
        {
            // Like level 147, but the two coloured goals from row 0 need 25 each instead of 10.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            // Slots 0 and 1 both read row 0, at 25 each.
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 36;
            iColorSet = 0;
        }
        //216
        else if (LevelNum == 216)
        {
            // Same as level 215 with row 3.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 25;
            // Column 1 of row 3 fills slot 1 at 25.
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 36;
            iColorSet = 3;
        }
        //217
        else if (LevelNum == 217)
        {
            // Row 6, with sprite 9 at 48.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = 10;
            // Sprite 10 stays at 32 for levels 215 to 218.
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 48;
            iColorSet = 6;
        }
        //218
        else if (LevelNum == 218)
        {
            // Row 4, with sprite 9 at 48.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 48;
            // iColorSet 4 pairs with row 4.
            iColorSet = 4;
        }
        //219
        else if (LevelNum == 219)
        {
            // Writes exactly the values of level 151: three row-0 goals at 10 and sprite 10 at 32.
            GameType = "SSOW";
            // Levels 151 and 219 are duplicates and share no code.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 10;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 32;
            iColorSet = 0;
        }
        //220
        else if (LevelNum == 220)
        {
            // Writes exactly the values of level 152.
            GameType = "SSOW";
            // This branch and level 152 must be edited together if they should stay equal.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 10;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 32;
            iColorSet = 2;
        }
        //221
        else if (LevelNum == 221)
        {
            // Writes exactly the values of level 153.
            GameType = "SSOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 10;
            MissionMatchSprite[3] = 10;
            // Sprite 10 at 48 here is the same as level 153.
            MissionMatchCount[3] = 48;
            iColorSet = 4;
        }
        //222
        else if (LevelNum == 222)
        {
            // Like level 154 with row 0, but sprite 10 needs 12 and sprite 13 needs 4 instead of 8
            // and 2.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            // Sprite 10 at index 1, sprite 9 at index 2 and sprite 13 at index 3, the same slot
            // order as level 154.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //223
        else if (LevelNum == 223)
        {
            // Row 5; sprite 10 at 12, sprite 9 at 24 and sprite 13 at 4.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 5 pairs with row 5.
            iColorSet = 5;
        }
        //224
        else if (LevelNum == 224)
        {
            // Row 3, with the same counts as level 223.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            // Sprite 9 at 24 and sprite 13 at 4, as in level 223.
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
        }
        //225
        else if (LevelNum == 225)
        {
            // Row 2; sprite 10 at 16 and sprite 9 at 30.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            // 16 for sprite 10 replaces the 12 of levels 222 to 224.
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
        }
        //226
        else if (LevelNum == 226)
        {
            // Row 6; sprite 10 at 16 and sprite 9 at 18.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //227
        else if (LevelNum == 227)
        {
            // Row 1 at 15, sprite 11 at 2, sprite 12 at 1 and sprite 13 at 4. Sprites 11 and 12 no
            // longer share a count.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            // Sprite 12 needs only 1 while sprite 11 in slot 1 needs 2.
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
        }
        //228
        else if (LevelNum == 228)
        {
            // Same as level 227 with row 4.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            // Row 4 at 15 with the same literal counts as level 227.
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
        }
        //229
        else if(LevelNum == 229)
        {
            // Same as level 227 with row 7.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 7 pairs with row 7.
            iColorSet = 7;
        }
        //230
        else if (LevelNum == 230)
        {
            // Two coloured goals from row 0 at 15 each, sprite 11 at 2 and sprite 13 at 4.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            // 4 for sprite 13 doubles the 2 of level 162, which has the same slot order.
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //231
        else if (LevelNum == 231)
        {
            // Same as level 230 with row 3.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            // Column 1 of row 3 fills slot 1 at 15.
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
        }
        //232
        else if (LevelNum == 232)
        {
            // Same as level 230 with row 6.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //233
        else if (LevelNum == 233)
        {
            // Same as level 230 with row 4.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            // Sprite 11 at 2 and sprite 13 at 4, as in level 230.
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
        }
        //234
        else if (LevelNum == 234)
        {
            // Writes exactly the values of level 230.
            GameType = "SSTD";
            // Levels 230 and 234 are duplicates and share no code.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //235
        else if (LevelNum == 235)
        {
            // Three coloured goals from row 2 at 15 each, with sprite 13 at 4.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            // Sprite 13 at 4 in slot 3, twice the 2 of level 167 with the same row.
            MissionMatchCount[3] = 4;
            iColorSet = 2;
        }
        //236
        else if (LevelNum == 236)
        {
            // Same as level 235 with row 4.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 4 pairs with row 4.
            iColorSet = 4;
        }
        //237
        else if (LevelNum == 237)
        {
            // Row 0 at 20, sprite 9 at 12, sprite 11 at 2 and sprite 13 at 4; level 169 with
            // sprite 13 doubled.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            // Compared with level 169, only this count changes, from 2 to 4.
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //238
        else if (LevelNum == 238)
        {
            // Same as level 237 with row 5.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 5 pairs with row 5.
            iColorSet = 5;
        }
        //239
        else if (LevelNum == 239)
        {
            // Same as level 237 with row 3.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            // Sprite 9 at 12 and sprite 13 at 4, as in levels 237 and 238.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
        }
        //240
        else if (LevelNum == 240)
        {
            // Row 2; sprite 9 rises to 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            // 18 for sprite 9 replaces the 12 of levels 237 to 239.
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
        }
        //241
        else if (LevelNum == 241)
        {
            // Row 6, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //242
        else if (LevelNum == 242)
        {
            // Row 1, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            // Row 1 at 20 with sprite 9 at 18.
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
        }
        //243
        else if (LevelNum == 243)
        {
            // Row 4, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 4 pairs with row 4.
            iColorSet = 4;
        }
        //244
        else if (LevelNum == 244)
        {
            // Row 7, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            // Sprite 13 at 4 holds for every level from 237 to 244.
            MissionMatchCount[3] = 4;
            iColorSet = 7;
            //245
        }
        else if (LevelNum == 245)
        {
            // Two coloured goals from row 0 at 20 each, sprite 9 at 18 and sprite 13 at 4.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            // 18 for sprite 9 replaces the 12 that levels 177 to 181 use with the same letters.
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //246
        else if (LevelNum == 246)
        {
            // Same as level 245 with row 3.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            // Column 1 of row 3 fills slot 1 at 20.
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
        }
        //247
        else if(LevelNum == 247)
        {
            // Same as level 245 with row 6.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 6 pairs with row 6.
            iColorSet = 6;
        }
        //248
        else if (LevelNum == 248)
        {
            // Same as level 245 with row 4.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            // Sprite 9 at 18 and sprite 13 at 4, as in level 245.
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
        }
        //249
        else if (LevelNum == 249)
        {
            // Writes exactly the values of level 245.
            GameType = "SSBDS";
            // Levels 245 and 249 are duplicates.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //250
        else if (LevelNum == 250)
        {
            // Row 2 at 20 each, sprite 11 at 3 and sprite 13 at 4.
            GameType = "SSTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 11;
            // Sprite 11 at 3 and sprite 13 at 4. Level 182 uses the same letters with counts of 3
            // and 2 and colours at 15.
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
        }
        //251
        else if (LevelNum == 251)
        {
            // Row 4 at 15 each, sprite 9 at 12 and sprite 13 at 4.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 13;
            // Compared with level 183, only sprite 13 changes, from 2 to 4.
            MissionMatchCount[3] = 4;
            iColorSet = 4;
        }
        //252
        else if (LevelNum == 252)
        {
            // Three coloured goals from row 0 at 20 each, with sprite 13 at 4.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 20;
            // Sprite 13 at 4 in slot 3, after three row-0 colours at 20 each, 60 in all.
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //253
        else if (LevelNum == 253)
        {
            // Row 1; sprite 13 is 2 here rather than the 4 of its neighbours.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[1, 1];
            MissionMatchCount[1] = 20;
            // Column 2 of row 1 feeds slot 2 at 20.
            MissionMatchSprite[2] = ObjectColorList[1, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 1;
        }
        //254
        else if (LevelNum == 254)
        {
            // Writes exactly the values of level 252.
            GameType = "SSSD";
            // Levels 252 and 254 hold identical values.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            //255
        }
        else if (LevelNum == 255)
        {
            // Three slots as in level 187 with row 5, but sprite 13 needs 4; slot 3 stays zero.
            GameType = "SIDSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 13;
            // Slot 2 is the last slot written, so slot 3 keeps the reset zeros.
            MissionMatchCount[2] = 4;
            iColorSet = 5;
        }
        //256
        else if (LevelNum == 256)
        {
            // Row 3 at 15, sprite 8 at 18, sprite 13 at 4 and sprite 10 at 16.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            // Sprite 10 at index 3 needs 16, up from 12 at level 188.
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 16;
            iColorSet = 3;
        }
        //257
        else if (LevelNum == 257)
        {
            // Same as level 256 with row 2.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 16;
            // iColorSet 2 pairs with row 2.
            iColorSet = 2;
        }
        //258
        else if (LevelNum == 258)
        {
            // Row 6; sprite 8 drops to 12.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            // Sprite 13 at 4 and sprite 10 at 16 are unchanged from level 256.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 16;
            iColorSet = 6;
        }
        //259
        else if (LevelNum == 259)
        {
            // Two slots: row 1 at 30 and sprite 8 at 30; slots 2 and 3 stay zero.
            GameType = "SISS";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            // Sprite 8 at 30 replaces the 24 of level 191, which has the same letters.
            MissionMatchCount[1] = 30;
            iColorSet = 1;
        }
        //260
        else if (LevelNum == 260)
        {
            // Three slots: row 4 at 30, sprite 8 at 24 and sprite 11 at 3.
            GameType = "SITSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 11;
            // Sprite 11 at 3 replaces the 2 of level 192.
            MissionMatchCount[2] = 3;
            iColorSet = 4;
        }
        //261
        else if (LevelNum == 261)
        {
            // Row 7; sprite 8 at 54 rather than the 90 of level 193.
            GameType = "SITSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 54;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            // iColorSet 7 pairs with row 7.
            iColorSet = 7;
        }
        //262
        else if (LevelNum == 262)
        {
            // Row 0 at 15 each, sprite 8 at 30 and sprite 11 at 3.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            // Sprite 8 at index 2 and sprite 11 at index 3, after two row-0 colours at 15.
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
        }
        //263
        else if (LevelNum == 263)
        {
            // Row 3; sprite 8 at 24.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            // iColorSet 3 pairs with row 3.
            iColorSet = 3;
        }
        //264
        else if (LevelNum == 264)
        {
            // Row 6; sprite 8 at 30.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            // 30 for sprite 8 matches level 262.
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 6;
        }
        //265
        else if (LevelNum == 265)
        {
            // Row 4 at 20 each, sprite 8 at 30 and sprite 13 at 4.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            // Sprite 8 at index 2 and sprite 13 at index 3, after two row-4 colours at 20.
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
        }
        //266
        else if (LevelNum == 266)
        {
            // Row 0; sprite 8 at 36.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            // 36 for sprite 8 is the highest count in levels 265 to 268.
            MissionMatchCount[2] = 36;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //267
        else if (LevelNum == 267)
        {
            // Row 2; sprite 8 at 27.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            // 27 is the only sprite-8 count in this run that is not a multiple of six.
            MissionMatchCount[2] = 27;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
        }
        //268
        else if (LevelNum == 268)
        {
            // Row 4 again; sprite 8 at 24, lower than level 265's 30.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            // The colours stay at 20 each and sprite 13 at 4, as in levels 265 to 267.
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4; 
            //269
        }
        else if (LevelNum == 269)
        {
            // Row 0 at 30, sprite 9 at 12, sprite 8 at 24 and sprite 13 at 4, the same as level
            // 201.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            // Sprite 9 at 12, sprite 8 at 24 and sprite 13 at 4 in slots 1 to 3.
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
        }
        //270
        else if (LevelNum == 270)
        {
            // Row 5; sprite 9 rises to 18.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            // iColorSet 5 pairs with row 5.
            iColorSet = 5;
        }
        //271
        else if (LevelNum == 271)
        {
            // Row 3; sprite 9 at 18 and sprite 8 at 30.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 8;
            // 30 for sprite 8 replaces the 24 of levels 269 and 270.
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
        }
        //272
        else if (LevelNum == 272)
        {
            // Row 2; sprite 9 at 24 and sprite 8 at 30.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            // 24 for sprite 9 is the highest sprite-9 count in levels 269 to 272.
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            //273
        }
        else if (LevelNum == 273)
        {
            // First level that sets Mouse. The goals follow level 205, except that row 0 needs 55
            // instead of 65.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            // 55 is ten fewer than the 65 of levels 205 to 208, which share this shape.
            MissionMatchCount[0] = 55;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 20;
            iColorSet = 0;
            // This true lasts only until the next MissionCheck call, which clears it again at the
            // top.
            Mouse = true;
        }
        //274
        else if (LevelNum == 274)
        {
            // Same as level 273 with row 5, and Mouse is on.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 55;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 20;
            iColorSet = 5;
            // Flags are not carried over from level 273. Without this line level 274 would keep
            // the false written by the reset.
            Mouse = true;
        }
        //275
        else if (LevelNum == 275)
        {
            // Same as level 273 with row 3, and Mouse is on.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 55;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 20;
            iColorSet = 3;
            // iColorSet 3 pairs with row 3, and Mouse is set as in levels 273 and 274.
            Mouse = true;
        }
        //276
        else if(LevelNum == 276)
        {
            // Same as level 273 with row 2, and Mouse is on.
            GameType = "SW";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 55;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 20;
            iColorSet = 2;
            // Each of levels 273 to 276 sets Mouse in its own branch.
            Mouse = true;
        }
        //277
        else if (LevelNum == 277)
        {
            // Writes the goals of level 209 and adds Mouse.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            iColorSet = 0;
            // Mouse is the only difference from level 209. Its slots and counts are copied by
            // hand, not shared.
            Mouse = true;
        }
        //278
        else if (LevelNum == 278)
        {
            // Writes the goals of level 210 and adds Mouse.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 30;
            iColorSet = 5;
            // Sprite 9 at 30 in slot 2, as in level 210.
            Mouse = true;
        }
        //279
        else if (LevelNum == 279)
        {
            // Writes the goals of level 211 and adds Mouse.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            iColorSet = 3;
            // Without this line, level 279 would be identical to level 211 in every value
            // MissionCheck writes.
            Mouse = true;
        }
        //280
        else if (LevelNum == 280)
        {
            // Writes the goals of level 212 and adds Mouse.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            iColorSet = 2;
            // Sprite 10 and sprite 9 both need 24, as in level 212.
            Mouse = true;
        }
        //281
        else if (LevelNum == 281)
        {
            // Writes the goals of level 213 and adds Mouse.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            iColorSet = 6;
            // iColorSet 6 pairs with row 6.
            Mouse = true;
        }
        //282
        else if (LevelNum == 282)
        {
            // Writes the goals of level 214 and adds Mouse.
            GameType = "SWB";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 32;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 36;
            iColorSet = 1;
            // Sprite 10 at 32 and sprite 9 at 36, as in level 214.
            Mouse = true;
        }
        //283
        else if (LevelNum == 283)
        {
            // Writes the goals of level 215 and adds Mouse.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 36;
            iColorSet = 0;
            // The two row-0 colours need 25 each, the same as level 215.
            Mouse = true;
        }
        //284
        else if (LevelNum == 284)
        {
            // Writes the goals of level 216 and adds Mouse.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 36;
            iColorSet = 3;
            // Mouse is written last in this branch. Its position does not affect the other writes.
            Mouse = true;
        }
        //285
        else if (LevelNum == 285)
        {
            // Writes the goals of level 217 and adds Mouse.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 48;
            iColorSet = 6;
            // Sprite 9 at 48 in slot 3, as in level 217.
            Mouse = true;
        }
        //286
        else if (LevelNum == 286)
        {
            // Writes the goals of level 218 and adds Mouse.
            GameType = "SOWB";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 25;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 25;
            MissionMatchSprite[2] = 10;
            MissionMatchCount[2] = 32;
            MissionMatchSprite[3] = 9;
            MissionMatchCount[3] = 48;
            iColorSet = 4;
            // iColorSet 4 pairs with row 4.
            Mouse = true;
        }
        //287
        else if (LevelNum == 287)
        {
            // Writes the goals of level 219 and adds Mouse.
            GameType = "SSOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 10;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 32;
            iColorSet = 0;
            // Three row-0 colours at 10 each and sprite 10 at 32, the values of level 151 as well.
            Mouse = true;
        }
        //288
        else if (LevelNum == 288)
        {
            // Writes the goals of level 220 and adds Mouse.
            GameType = "SSOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 10;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 32;
            iColorSet = 2;
            // iColorSet 2 pairs with row 2.
            Mouse = true;
        }
        //289
        else if (LevelNum == 289)
        {
            // Writes the goals of level 221 and adds Mouse.
            GameType = "SSOW";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 10;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 10;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 10;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 48;
            iColorSet = 4;
            // Sprite 10 at 48 is unchanged from level 221.
            Mouse = true;
        }
        //290
        else if (LevelNum == 290)
        {
            // Writes the goals of level 222 and adds Mouse.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Sprite 13 at 4 in slot 3. The other counts come from level 222.
            Mouse = true;
        }
        //291
        else if (LevelNum == 291)
        {
            // Writes the goals of level 223 and adds Mouse.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 5;
            // iColorSet 5 pairs with row 5.
            Mouse = true;
        }
        //292
        else if (LevelNum == 292)
        {
            // Like level 224 with Mouse, but sprite 10 needs 14 instead of 12.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 14;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            // 14 for sprite 10 appears only at levels 292, 353 and 423.
            Mouse = true;
        }
        //293
        else if (LevelNum == 293)
        {
            // Writes the goals of level 225 and adds Mouse.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            // Sprite 10 at 16 and sprite 9 at 30, as in level 225.
            Mouse = true;
        }
        //294
        else if (LevelNum == 294)
        {
            // Writes the goals of level 226 and adds Mouse.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            // iColorSet 6 pairs with row 6.
            Mouse = true;
        }
        //295
        else if (LevelNum == 295)
        {
            // Writes the goals of level 227 and adds Mouse.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
            // Sprite 11 at 2 and sprite 12 at 1, as in level 227.
            Mouse = true;
        }
        //296
        else if (LevelNum == 296)
        {
            // Writes the goals of level 228 and adds Mouse.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            // iColorSet 4 pairs with row 4.
            Mouse = true;
        }
        //297
        else if (LevelNum == 297)
        {
            // Writes the goals of level 229 and adds Mouse.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 7;
            // iColorSet 7 pairs with row 7.
            Mouse = true;
        }
        //298
        else if (LevelNum == 298)
        {
            // Writes the goals of level 230 and adds Mouse.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Two row-0 colours at 15, sprite 11 at 2 and sprite 13 at 4.
            Mouse = true;
        }
        //299
        else if (LevelNum == 299)
        {
            // Writes the goals of level 231 and adds Mouse.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            // iColorSet 3 pairs with row 3.
            Mouse = true;
        }
        //300
        else if (LevelNum == 300)
        {
            // Writes the goals of level 232 and adds Mouse.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            // iColorSet 6 pairs with row 6.
            Mouse = true;
        }
        //301
        else if (LevelNum == 301)
        {
            // Writes the goals of level 233 and adds Mouse.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            // iColorSet 4 pairs with row 4.
            Mouse = true;
        }
        //302
        else if (LevelNum == 302)
        {
            // Writes the goals of level 234 and adds Mouse.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Levels 298 and 302 write the same values, Mouse included.
            Mouse = true;
        }
        //303
        else if (LevelNum == 303)
        {
            // Writes the goals of level 235 and adds Mouse.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            // Three row-2 colours at 15 and sprite 13 at 4.
            Mouse = true;
        }
        //304
        else if (LevelNum == 304)
        {
            // Writes the goals of level 236 and adds Mouse.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            // iColorSet 4 pairs with row 4.
            Mouse = true;
        }
        //305
        else if (LevelNum == 305)
        {
            // Writes the goals of level 237 and adds Mouse.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Sprite 9 at 12, sprite 11 at 2 and sprite 13 at 4 in slots 1 to 3.
            Mouse = true;
        }
        //306
        else if (LevelNum == 306)
        {
            // Writes the goals of level 238 and adds Mouse.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 5;
            // iColorSet 5 pairs with row 5.
            Mouse = true;
        }
        //307
        else if (LevelNum == 307)
        {
            // Writes the goals of level 239 and adds Mouse.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            // iColorSet 3 pairs with row 3.
            Mouse = true;
        }
        //308
        else if (LevelNum == 308)
        {
            // Writes the goals of level 240 and adds Mouse.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            // 18 for sprite 9 replaces the 12 of levels 305 to 307.
            Mouse = true;
        }
        //309
        else if (LevelNum == 309)
        {
            // Writes the goals of level 241 and adds Mouse.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            // iColorSet 6 pairs with row 6.
            Mouse = true;
        }
        //310
        else if (LevelNum == 310)
        {
            // Writes the goals of level 242 and adds Mouse.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
            // iColorSet 1 pairs with row 1.
            Mouse = true;
        }
        //311
        else if (LevelNum == 311)
        {
            // Writes the goals of level 243 and adds Mouse.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            // iColorSet 4 pairs with row 4.
            Mouse = true;
        }
        //312
        else if (LevelNum == 312)
        {
            // Writes the goals of level 244 and adds Mouse.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 7;
            // Levels 305 to 312 all set Mouse and all need 20 for the coloured goal.
            Mouse = true;
            //313
        }
        else if (LevelNum == 313)
        {
            // Writes the goals of level 245 and adds Mouse.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Two row-0 colours at 20, sprite 9 at 18 and sprite 13 at 4.
            Mouse = true;
        }
        //314
        else if (LevelNum == 314)
        {
            // Writes the goals of level 246 and adds Mouse.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            // iColorSet 3 pairs with row 3.
            Mouse = true;
        }
        //315
        else if (LevelNum == 315)
        {
            // Writes the goals of level 247 and adds Mouse.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            // iColorSet 6 pairs with row 6.
            Mouse = true;
        }
        //316
        else if (LevelNum == 316)
        {
            // Writes the goals of level 248 and adds Mouse.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            // iColorSet 4 pairs with row 4.
            Mouse = true;
        }
        //317
        else if (LevelNum == 317)
        {
            // Writes the goals of level 249 and adds Mouse.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Levels 313 and 317 write the same values, Mouse included.
            Mouse = true;
        }
        //318
        else if (LevelNum == 318)
        {
            // Writes the goals of level 250 and adds Mouse.
            GameType = "SSTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            // Sprite 11 at 3 and sprite 13 at 4 after two row-2 colours at 20.
            Mouse = true;
        }
        //319
        else if (LevelNum == 319)
        {
            // Sets iColorSet and Mouse before the goals; the values match level 251 plus Mouse.
            // Only the order of the writes differs from its neighbours.
            iColorSet = 4;
            Mouse = true;
            GameType = "SSBDS";
            MissionObjectNum = 4;
            // iColorSet was already set to 4 above, and the row-4 lookups here agree with it.
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
        }
        //320
        else if (LevelNum == 320)
        {
            // The values match level 252 plus Mouse, with iColorSet and Mouse written first.
            iColorSet = 0;
            Mouse = true;
            GameType = "SSSD";
            MissionObjectNum = 4;
            // The row-0 lookups agree with the iColorSet 0 written first.
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
        }
        //321
        else if (LevelNum == 321)
        {
            // The values match level 253 plus Mouse, including sprite 13 at 2.
            iColorSet = 1;
            Mouse = true;
            GameType = "SSSD";
            MissionObjectNum = 4;
            // The row-1 lookups agree with the iColorSet 1 written above.
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[1, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = ObjectColorList[1, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
        }
        //322
        else if (LevelNum == 322)
        {
            // The same values as level 320, written in the usual order.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Levels 320 and 322 end with the same values even though their writes come in a
            // different order.
            Mouse = true;
        }
        //323
        else if (LevelNum == 323)
        {
            // The values match level 255 plus Mouse; three slots, with slot 3 left at the reset
            // zeros.
            iColorSet = 5;
            Mouse = true;
            GameType = "SIDSS";
            MissionObjectNum = 3;
            // The row-5 lookup agrees with iColorSet 5, written at the top of this branch.
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
        }
        //324
        else if (LevelNum == 324)
        {
            // Writes the goals of level 256 and adds Mouse.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 16;
            iColorSet = 3;
            // Sprite 10 at 16 in slot 3, as in level 256.
            Mouse = true;
        }
        //325
        else if (LevelNum == 325)
        {
            // Writes the goals of level 257 and adds Mouse.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 16;
            iColorSet = 2;
            // iColorSet 2 pairs with row 2.
            Mouse = true;
        }
        //326
        else if (LevelNum == 326)
        {
            // Writes the goals of level 258 and adds Mouse.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 16;
            iColorSet = 6;
            // iColorSet 6 pairs with row 6.
            Mouse = true;
        }
        //327
        else if (LevelNum == 327)
        {
            // Writes the goals of level 259 and adds Mouse; only two slots.
            GameType = "SISS";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 30;
            iColorSet = 1;
            // Slots 2 and 3 keep the reset zeros because MissionObjectNum is 2.
            Mouse = true;
        }
        //328
        else if (LevelNum == 328)
        {
            // Writes the goals of level 260 and adds Mouse.
            GameType = "SITSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            iColorSet = 4;
            // Sprite 11 at 3 in slot 2. Slot 3 stays zero.
            Mouse = true;
        }
        //329
        else if (LevelNum == 329)
        {
            // Writes the goals of level 261 and adds Mouse.
            GameType = "SITSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 54;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            iColorSet = 7;
            // Sprite 8 at 54 and sprite 11 at 3, as in level 261.
            Mouse = true;
        }
        //330
        else if (LevelNum == 330)
        {
            // Writes the goals of level 262 and adds Mouse.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
            // Sprite 8 at 30 and sprite 11 at 3 after two row-0 colours at 15.
            Mouse = true;
        }
        //331
        else if (LevelNum == 331)
        {
            // Writes the goals of level 263 and adds Mouse.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 3;
            // iColorSet 3 pairs with row 3.
            Mouse = true;
        }
        //332
        else if (LevelNum == 332)
        {
            // Writes the goals of level 264 and adds Mouse.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 6;
            // iColorSet 6 pairs with row 6.
            Mouse = true;
        }
        //333
        else if (LevelNum == 333)
        {
            // Writes the goals of level 265 and adds Mouse.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            // Sprite 8 at 30 and sprite 13 at 4, as in level 265.
            Mouse = true;
        }
        //334
        else if (LevelNum == 334)
        {
            // Writes the goals of level 266 and adds Mouse.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 36;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Sprite 8 at 36, as in level 266.
            Mouse = true;
        }
        //335
        else if (LevelNum == 335)
        {
            // Writes the goals of level 267 and adds Mouse.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 27;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            // Sprite 8 at 27, as in level 267.
            Mouse = true;
        }
        //336
        else if (LevelNum == 336)
        {
            // Like level 268 with Mouse, but sprite 8 needs 30 instead of 24.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            // Compared with level 268, only sprite 8 differs, 30 instead of 24, besides Mouse.
            Mouse = true;
            //337
        }
        else if (LevelNum == 337)
        {
            // Writes the goals of level 269 and adds Mouse.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Sprite 9 at 12, sprite 8 at 24 and sprite 13 at 4, as in level 269.
            Mouse = true;
        }
        //338
        else if (LevelNum == 338)
        {
            // Writes the goals of level 270 and adds Mouse.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 5;
            // iColorSet 5 pairs with row 5.
            Mouse = true;
        }
        //339
        else if (LevelNum == 339)
        {
            // Writes the goals of level 271 and adds Mouse.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            // Sprite 9 at 18 and sprite 8 at 30, as in level 271.
            Mouse = true;
        }
        //340
        else if (LevelNum == 340)
        {
            // Writes the goals of level 272 and adds Mouse.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            // Sprite 9 at 24 and sprite 8 at 30, as in level 272.
            Mouse = true;
            //341
        }
        else if (LevelNum == 341)
        {
            // Row 1 at 15, with sprites 11 and 12 both at 2 and sprite 13 at 4.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            // Sprite 12 at 2 now equals sprite 11 at 2, where levels 227 to 229 and 295 to 297 ask
            // for only 1.
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
            Mouse = true;
        }
        //342
        else if (LevelNum == 342)
        {
            // Same as level 341 with row 4.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            // iColorSet 4 pairs with row 4.
            Mouse = true;
        }
        //343
        else if (LevelNum == 343)
        {
            // Same as level 341 with row 7.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 7;
            // iColorSet 7 pairs with row 7.
            Mouse = true;
        }
        //344
        else if (LevelNum == 344)
        {
            // Two coloured goals from row 0 at 15 each, sprite 11 at 2 and sprite 13 at 4, with
            // Mouse on.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // These are the same slot values as levels 298 and 302, which also set Mouse.
            Mouse = true;
        }
        //345
        else if (LevelNum == 345)
        {
            // Same as level 344 with row 3.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            // iColorSet 3 pairs with row 3.
            Mouse = true;
        }
        //346
        else if (LevelNum == 346)
        {
            // Same as level 344 with row 6.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            // iColorSet 6 pairs with row 6.
            Mouse = true;
        }
        //347
        else if (LevelNum == 347)
        {
            // Same as level 344 with row 4.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            // iColorSet 4 pairs with row 4.
            Mouse = true;
        }
        //348
        else if (LevelNum == 348)
        {
            // Same as level 344 with row 0.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Levels 344 and 348 hold the same values as well.
            Mouse = true;
        }
        //349
        else if (LevelNum == 349)
        {
            // Writes exactly the values of level 348.
            GameType = "SSTD";
            // Levels 348 and 349 are duplicates and share no code.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
        }
        //350
        else if(LevelNum == 350)
        {
            // The flags, GameType and MissionObjectNum are set here, but no MissionMatchSprite or
            // MissionMatchCount entry is written. After the reset those slots hold 0 unless
            // MissionObjectConverter fills them. Its first argument lists four comma-separated
            // items, the same as MissionObjectNum.
            iColorSet = 0;
            // Mouse is set before the converter runs. The converter does not read it, so only its
            // final value matters here.
            Mouse = true;
            // GameType and MissionObjectNum are set before the call because the converter compares
            // its own results with them and logs any mismatch. It then overwrites both.
            GameType = "SSTD";
            MissionObjectNum = 4;
            // Traced with iColorSet 0: "S15" and "S15" fill slots 0 and 1 from ObjectColorList[0,
            // 0] and [0, 1] at 15 each, and both "O" entries add nothing. "T2" gives slot 2 sprite
            // 11 at 2, and "D" gives slot 3 sprite 13 with a count equal to iTotalDustInBoard. The
            // letters join to "SSTD" and j ends at 4, so no mismatch is logged. Only the dust
            // count can differ from level 349.
            MissionObjectConverter("S15,S15,O,O", "T2,D");
        }
        //351
        else if (LevelNum == 351)
        {
            // First level that sets Spider, together with Mouse. The goals match level 290.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            // Mouse is still set alongside Spider, so this level has both flags on.
            Mouse = true;
            // Like Mouse, this true lasts only until the next MissionCheck clears it; Spider stays
            // true in every hand-written branch from here to level 440.
            Spider = true;
        }
        //352
        else if (LevelNum == 352)
        {
            // The goals of level 291 with both Mouse and Spider.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 5;
            Mouse = true;
            // Both flags are written after the slots, but none of these writes depend on each
            // other.
            Spider = true;
        }
        //353
        else if (LevelNum == 353)
        {
            // The goals of level 292 with both flags, including sprite 10 at 14.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 14;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            Mouse = true;
            // Sprite 10 at 14 and sprite 9 at 24, as in level 292.
            Spider = true;
        }
        //354
        else if (LevelNum == 354)
        {
            // The goals of level 293 with both flags.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // Sprite 10 at 16 and sprite 9 at 30, as in level 293.
            Spider = true;
            //355
        }
        else if (LevelNum == 355)
        {
            // Another converter level: iColorSet 6 and both flags are set directly, and the slot
            // contents come only from the MissionObjectConverter call. The first argument again
            // has four comma-separated items.
            iColorSet = 6;
            // iColorSet 6, set just above, has to come before the converter call, which reads it
            // to pick the row for the coloured slots.
            Mouse = true;
            Spider = true;
            GameType = "SWBDS";
            // Traced with iColorSet 6: "S15" fills slot 0 from ObjectColorList[6, 0] at 15. The
            // lone "S" adds a trailing S and takes no slot, and both "O" entries add nothing. "W",
            // "B" and "D" fill slots 1 to 3 with sprites 10, 9 and 13, at twice the web total,
            // three times the box total and the dust total. The letters give S + WBD + S = "SWBDS"
            // with j = 4, so no mismatch is logged.
            MissionObjectNum = 4;
            // The second argument has three items here, while the first has four, the same as
            // MissionObjectNum.
            MissionObjectConverter("S15,S,O,O", "W,B,D");

        }
        //356
        else if (LevelNum == 356)
        {
            // The goals of level 295 with both flags.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
            Mouse = true;
            // Sprite 11 at 2, sprite 12 at 1 and sprite 13 at 4, as in level 295.
            Spider = true;
        }
        //357
        else if (LevelNum == 357)
        {
            // The goals of level 296 with both flags.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 1;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //358
        else if (LevelNum == 358)
        {
            // Converter level with iColorSet 7. As at levels 350 and 355, no slot is written
            // directly, so the slots keep the reset zeros unless the call writes them.
            iColorSet = 7;
            Mouse = true;
            Spider = true;
            GameType = "STTDS";
            MissionObjectNum = 4;
            // "S15" fills slot 0 from ObjectColorList[7, 0] at 15, and "S" adds a trailing S. "T2"
            // is the first T, so slot 1 gets sprite 11 at 2. "T1" is the second, so slot 2 gets
            // sprite 12 at 1. "D" puts sprite 13 in slot 3 at the board's dust total. The result
            // is "STTDS" with four slots, and only the dust count can differ from level 297.
            MissionObjectConverter("S15,S,O,O", "T2,T1,D");
        }
        //359
        else if (LevelNum == 359)
        {
            // The goals of level 298 with both flags.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Two row-0 colours at 15, sprite 11 at 2 and sprite 13 at 4, with both flags.
            Spider = true;
        }
        //360
        else if (LevelNum == 360)
        {
            // The goals of level 299 with both flags.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            Mouse = true;
            // iColorSet 3 pairs with row 3.
            Spider = true;
        }
        //361
        else if (LevelNum == 361)
        {
            // The goals of level 300 with both flags.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            Mouse = true;
            // iColorSet 6 pairs with row 6.
            Spider = true;
        }
        //362
        else if (LevelNum == 362)
        {
            // The goals of level 301 with both flags.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //363
        else if (LevelNum == 363)
        {
            // The goals of level 302 with both flags.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Levels 359 and 363 write the same values.
            Spider = true;
        }
        //364
        else if (LevelNum == 364)
        {
            // The goals of level 303 with both flags.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // Three row-2 colours at 15 and sprite 13 at 4.
            Spider = true;
        }
        //365
        else if (LevelNum == 365)
        {
            // The goals of level 304 with both flags.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //366
        else if (LevelNum == 366)
        {
            // Converter level with iColorSet 0 and both flags. GameType is "SBTDSS", and the slot
            // contents are left to MissionObjectConverter.
            iColorSet = 0;
            Mouse = true;
            Spider = true;
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            // "S20" fills slot 0 from ObjectColorList[0, 0] at 20, and the two lone "S" entries
            // become the trailing SS. "B" gives slot 1 sprite 9 at three times the box total, "T2"
            // gives slot 2 sprite 11 at 2, and "D" gives slot 3 sprite 13 at the dust total. S +
            // BTD + SS is "SBTDSS" with j = 4. With four boxes, for example, the sprite-9 target
            // is 12, the same as level 305.
            MissionObjectConverter("S20,S,S,O", "B,T2,D");
        }
        //367
        else if (LevelNum == 367)
        {
            // The goals of level 306 with both flags.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 5;
            Mouse = true;
            // iColorSet 5 pairs with row 5.
            Spider = true;
        }
        //368
        else if (LevelNum == 368)
        {
            // The goals of level 307 with both flags.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            Mouse = true;
            // iColorSet 3 pairs with row 3.
            Spider = true;
        }
        //369
        else if (LevelNum == 369)
        {
            // The goals of level 308 with both flags.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // 18 for sprite 9, as in level 308.
            Spider = true;
        }
        //370
        else if (LevelNum == 370)
        {
            // The goals of level 309 with both flags.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            Mouse = true;
            // iColorSet 6 pairs with row 6.
            Spider = true;
        }
        //371
        else if (LevelNum == 371)
        {
            // The goals of level 310 with both flags.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
            Mouse = true;
            // iColorSet 1 pairs with row 1.
            Spider = true;
        }
        //372
        else if (LevelNum == 372)
        {
            // The goals of level 311 with both flags.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //373
        else if (LevelNum == 373)
        {
            // The goals of level 312 with both flags.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 7;
            Mouse = true;
            // iColorSet 7 pairs with row 7.
            Spider = true;
        }
        //374
        else if (LevelNum == 374)
        {
            // The goals of level 313 with both flags.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Two row-0 colours at 20, sprite 9 at 18 and sprite 13 at 4, with both flags.
            Spider = true;
        }
        //375
        else if (LevelNum == 375)
        {
            // The goals of level 314 with both flags.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            Mouse = true;
            // iColorSet 3 pairs with row 3.
            Spider = true;
        }
        //376
        else if (LevelNum == 376)
        {
            // The goals of level 315 with both flags.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            Mouse = true;
            // iColorSet 6 pairs with row 6.
            Spider = true;
        }
        //377
        else if (LevelNum == 377)
        {
            // The goals of level 316 with both flags.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //378
        else if (LevelNum == 378)
        {
            // The goals of level 317 with both flags.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Levels 374 and 378 write the same values.
            Spider = true;
        }
        //379
        else if (LevelNum == 379)
        {
            // The goals of level 318 with both flags.
            GameType = "SSTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // Sprite 11 at 3 and sprite 13 at 4 after two row-2 colours at 20.
            Spider = true;
        }
        //380
        else if (LevelNum == 380)
        {
            // The goals of level 319 with both flags, written in the usual order.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 12;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // Row 4 at 15 per colour and sprite 9 at 12, the same as level 319.
            Spider = true;
        }
        //381
        else if (LevelNum == 381)
        {
            // The goals of level 320 with both flags.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Three row-0 colours at 20 and sprite 13 at 4.
            Spider = true;
        }
        //382
        else if (LevelNum == 382)
        {
            // The goals of level 321 with both flags; sprite 13 needs 2.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[1, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = ObjectColorList[1, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 2;
            iColorSet = 1;
            Mouse = true;
            // iColorSet 1 pairs with row 1.
            Spider = true;
        }
        //383
        else if (LevelNum == 383)
        {
            // The goals of level 322 with both flags.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = ObjectColorList[0, 2];
            MissionMatchCount[2] = 20;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Levels 381 and 383 write the same values.
            Spider = true;
        }
        //384
        else if (LevelNum == 384)
        {
            // The goals of level 323 with both flags; three slots.
            GameType = "SIDSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 30;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            iColorSet = 5;
            Mouse = true;
            // Slot 3 keeps the reset zeros because MissionObjectNum is 3.
            Spider = true;
        }
        //385
        else if (LevelNum == 385)
        {
            // The goals of level 324 with both flags.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 16;
            iColorSet = 3;
            Mouse = true;
            // Sprite 10 at 16 in slot 3, as in level 324.
            Spider = true;
        }
        //386
        else if (LevelNum == 386)
        {
            // The goals of level 325 with both flags.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 16;
            iColorSet = 2;
            Mouse = true;
            // iColorSet 2 pairs with row 2.
            Spider = true;
        }
        //387
        else if (LevelNum == 387)
        {
            // The goals of level 326 with both flags.
            GameType = "SIDWSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 13;
            MissionMatchCount[2] = 4;
            MissionMatchSprite[3] = 10;
            MissionMatchCount[3] = 16;
            iColorSet = 6;
            Mouse = true;
            // Sprite 8 at 12, as in level 326.
            Spider = true;
        }
        //388
        else if (LevelNum == 388)
        {
            // The goals of level 327 with both flags; two slots.
            GameType = "SISS";
            MissionObjectNum = 2;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 30;
            iColorSet = 1;
            Mouse = true;
            // Slots 2 and 3 stay zero because MissionObjectNum is 2.
            Spider = true;
        }
        //389
        else if (LevelNum == 389)
        {
            // The goals of level 328 with both flags.
            GameType = "SITSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 24;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            iColorSet = 4;
            Mouse = true;
            // Sprite 11 at 3 in slot 2. Slot 3 stays zero.
            Spider = true;
        }
        //390
        else if (LevelNum == 390)
        {
            // The goals of level 329 with both flags.
            GameType = "SITSS";
            MissionObjectNum = 3;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 8;
            MissionMatchCount[1] = 54;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            iColorSet = 7;
            Mouse = true;
            // Sprite 8 at 54, as in level 329.
            Spider = true;
        }
        //391
        else if (LevelNum == 391)
        {
            // The goals of level 330 with both flags.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 0;
            Mouse = true;
            // Sprite 8 at 30 and sprite 11 at 3 after two row-0 colours at 15.
            Spider = true;
        }
        //392
        else if (LevelNum == 392)
        {
            // The goals of level 331 with both flags.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 3;
            Mouse = true;
            // iColorSet 3 pairs with row 3.
            Spider = true;
        }
        //393
        else if (LevelNum == 393)
        {
            // The goals of level 332 with both flags.
            GameType = "SSITS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 11;
            MissionMatchCount[3] = 3;
            iColorSet = 6;
            Mouse = true;
            // iColorSet 6 pairs with row 6.
            Spider = true;
        }
        //394
        else if (LevelNum == 394)
        {
            // The goals of level 333 with both flags.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // Sprite 8 at 30 and sprite 13 at 4, as in level 333.
            Spider = true;
        }
        //395
        else if (LevelNum == 395)
        {
            // The goals of level 334 with both flags.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 36;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Sprite 8 at 36, as in level 334.
            Spider = true;
        }
        //396
        else if (LevelNum == 396)
        {
            // The goals of level 335 with both flags.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 27;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // Sprite 8 at 27, as in level 335.
            Spider = true;
        }
        //397
        else if (LevelNum == 397)
        {
            // The goals of level 336 with both flags.
            GameType = "SSIDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // Sprite 8 at 30, as in level 336.
            Spider = true;
        }
        //398
        else if (LevelNum == 398)
        {
            // The goals of level 337 with both flags.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Sprite 9 at 12, sprite 8 at 24 and sprite 13 at 4, as in level 337.
            Spider = true;
        }
        //399
        else if (LevelNum == 399)
        {
            // The goals of level 338 with both flags.
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 30;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 8;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 5;
            Mouse = true;
            // iColorSet 5 pairs with row 5.
            Spider = true;
        }
        //400
        else if (LevelNum == 400)
        {
            // Converter level with iColorSet 3, both flags and GameType "SBIDSS"; no slot is
            // written directly here.
            iColorSet = 3;
            Mouse = true;
            Spider = true;
            GameType = "SBIDSS";
            MissionObjectNum = 4;
            // "S30" fills slot 0 from ObjectColorList[3, 0] at 30, and the two lone "S" entries
            // become the trailing SS. "B", "I" and "D" fill slots 1 to 3 with sprites 9, 8 and 13,
            // at three times the box total, three times the ice total and the dust total. "SBIDSS"
            // and four slots match the values set above. With six boxes and ten ice tiles, for
            // instance, the targets are 18 and 30, the values level 339 writes by hand for row 3.
            MissionObjectConverter("S30,S,S,O","B,I,D");
        }
        //401
        else if (LevelNum == 401)
        {
            //ミッションとカウント表示(課題の変換とチェックによる)数
            iColorSet = 6;
            // The colour set, both flags, GameType and slot count are assigned before
            // MissionObjectConverter runs, so they already hold this level's values when it is
            // called.
            Mouse = true;
            Spider = true;
            // GameType "SSTDS" with four slots; the second converter argument lists two items.
            GameType = "SSTDS";
            // With iColorSet 6, "S15" and "S15" fill slots 0 and 1 from ObjectColorList[6, 0] and
            // [6, 1] at 15 each. The lone "S" becomes the trailing letter and "O" adds nothing.
            // "T2" puts sprite 11 in slot 2 at 2, and "D" puts sprite 13 in slot 3 at the dust
            // total. SS + TD + S gives "SSTDS" with j = 4.
            MissionObjectNum = 4;
            //ミッションをコンバートしてセット記載方法は記載されているのでこれだけ
            MissionObjectConverter("S15,S15,S,O","T2,D");
        }
        //402
        else if (LevelNum == 402)
        {
            // Row 4 at 15 each, sprite 11 at 2 and sprite 13 at 4, with both flags; GameType is
            // "SSTDS" rather than the "SSTD" used for the same counts elsewhere.
            GameType = "SSTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // Both flags are on, as in every branch from level 351 onward.
            Spider = true;
        }
        //403
        else if (LevelNum == 403)
        {
            // Same as level 402 with row 0.
            GameType = "SSTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // iColorSet 0 pairs with row 0.
            Spider = true;
        }
        //404
        else if (LevelNum == 404)
        {
            // Three coloured goals from row 4 at 15 each and sprite 13 at 4, with both flags.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // Three row-4 colours at 15 make 45, and sprite 13 needs 4.
            Spider = true;
        }
        //405
        else if (LevelNum == 405)
        {
            // Row 6 at 20, sprite 9 at 12, sprite 11 at 2 and sprite 13 at 4, with both flags.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            Mouse = true;
            // Sprite 9 at index 1, sprite 11 at index 2 and sprite 13 at index 3 follow the B, T
            // and D of "SBTDSS".
            Spider = true;
        }
        //406
        else if (LevelNum == 406)
        {
            // Same as level 405 with row 5.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 5;
            Mouse = true;
            // iColorSet 5 pairs with row 5.
            Spider = true;
        }
        //407
        else if (LevelNum == 407)
        {
            // Same as level 405 with row 3.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            Mouse = true;
            // iColorSet 3 pairs with row 3.
            Spider = true;
        }
        //408
        else if (LevelNum == 408)
        {
            // Row 2; sprite 9 rises to 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // 18 for sprite 9 replaces the 12 of levels 405 to 407.
            Spider = true;
        }
        //409
        else if (LevelNum == 409)
        {
            // Row 6 again, now with sprite 9 at 18; it differs from level 405 only in that count.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            Mouse = true;
            // iColorSet 6 pairs with row 6.
            Spider = true;
        }
        //410
        else if (LevelNum == 410)
        {
            // Row 1, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
            Mouse = true;
            // iColorSet 1 pairs with row 1.
            Spider = true;
        }
        //411
        else if (LevelNum == 411)
        {
            // Row 4, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //412
        else if (LevelNum == 412)
        {
            // Row 7, with sprite 9 at 18.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 7;
            Mouse = true;
            // iColorSet 7 pairs with row 7.
            Spider = true;
        }
        //413
        else if (LevelNum == 413)
        {
            // Row 0 at 20 each, sprite 9 at 18 and sprite 13 at 4, with both flags.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Sprite 9 at index 2 and sprite 13 at index 3, after two row-0 colours at 20.
            Spider = true;
        }
        //414
        else if (LevelNum == 414)
        {
            // Same as level 413 with row 3.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            Mouse = true;
            // iColorSet 3 pairs with row 3.
            Spider = true;
        }
        //415
        else if (LevelNum == 415)
        {
            // Same as level 413 with row 6.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            Mouse = true;
            // iColorSet 6 pairs with row 6.
            Spider = true;
        }
        //416
        else if (LevelNum == 416)
        {
            // Same as level 413 with row 4.
            GameType = "SSBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //417
        else if (LevelNum == 417)
        {
            // Writes exactly the values of level 413.
            GameType = "SSBDS";
            // Levels 413 and 417 are duplicates and share no code.
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[0, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            Spider = true;
        }
        //418
        else if (LevelNum == 418)
        {
            // Row 2 at 20 each, sprite 11 at 3 and sprite 13 at 4, with both flags.
            GameType = "SSTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 20;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 3;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // Sprite 11 at 3 and sprite 13 at 4 after two row-2 colours at 20.
            Spider = true;
        }
        //419
        else if(LevelNum == 419)
        {
            // Converter level with iColorSet 4, both flags and GameType "SSBDS". The second
            // argument lists two items and the first lists four.
            iColorSet = 4;
            Mouse = true;
            Spider = true;
            GameType = "SSBDS";
            MissionObjectNum = 4;
            // With iColorSet 4, "S20" and "S20" fill slots 0 and 1 from row 4 at 20 each, and the
            // lone "S" is added after the special letters. "B" gives slot 2 sprite 9 at three
            // times the box total, and "D" gives slot 3 sprite 13 at the dust total. SS + BD + S
            // is "SSBDS" with j = 4, so no mismatch is logged. Six boxes and four dust tiles would
            // give the 18 and 4 of level 416.
            MissionObjectConverter("S20,S20,S,O", "B,D");
        }
        //420
        else if (LevelNum == 420)
        {
            // Three coloured goals from row 2 at 15 each and sprite 13 at 4, with both flags.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // Three row-2 colours at 15 and sprite 13 at 4.
            Spider = true;
        }
        //421
        else if (LevelNum == 421)
        {
            // Row 0 at 15, sprite 10 at 12, sprite 9 at 18 and sprite 13 at 4, with both flags.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 0;
            Mouse = true;
            // Sprite 10 at index 1, sprite 9 at index 2 and sprite 13 at index 3, with both flags.
            Spider = true;
        }
        //422
        else if (LevelNum == 422)
        {
            // Row 5; sprite 9 at 24.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 5;
            Mouse = true;
            // iColorSet 5 pairs with row 5.
            Spider = true;
        }
        //423
        else if (LevelNum == 423)
        {
            // Row 3; sprite 10 at 14 and sprite 9 at 24.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            // 14 for sprite 10, as in levels 292 and 353.
            MissionMatchCount[1] = 14;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 24;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            Mouse = true;
            Spider = true;
        }
        //424
        else if (LevelNum == 424)
        {
            // Goal sprite taken from row 2; sprite 10 at 16 and sprite 9 at 30, with both flags.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 30;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // Sprite 13 at 4 is unchanged from level 421.
            Spider = true;
        }
        //425
        else if (LevelNum == 425)
        {
            // Goal sprite taken from row 6; sprite 10 at 16 and sprite 9 at 18, with both flags.
            GameType = "SWBDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 10;
            MissionMatchCount[1] = 16;
            MissionMatchSprite[2] = 9;
            MissionMatchCount[2] = 18;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            Mouse = true;
            // iColorSet 6 pairs with row 6.
            Spider = true;
        }
        //426
        else if (LevelNum == 426)
        {
            // Row 1 at 15, sprites 11 and 12 at 2 each and sprite 13 at 4, with both flags.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
            Mouse = true;
            // Sprites 11 and 12 both need 2, as in levels 341 to 343.
            Spider = true;
        }
        //427
        else if (LevelNum == 427)
        {
            // Same as level 426 with row 4.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //428
        else if (LevelNum == 428)
        {
            // Same as level 426 with row 5.
            GameType = "STTDS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = 11;
            MissionMatchCount[1] = 2;
            MissionMatchSprite[2] = 12;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 5;
            Mouse = true;
            // iColorSet 5 pairs with row 5.
            Spider = true;
        }
        //429
        else if (LevelNum == 429)
        {
            // Row 2 at 15 each, sprite 11 at 2 and sprite 13 at 4, with both flags.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 2;
            Mouse = true;
            // Sprite 11 at index 2 and sprite 13 at index 3 line up with the T and D of "SSTD".
            Spider = true;
        }
        //430
        else if (LevelNum == 430)
        {
            // Same as level 429 with row 3.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[3, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            Mouse = true;
            // iColorSet 3 pairs with row 3.
            Spider = true;
        }
        //431
        else if (LevelNum == 431)
        {
            // Same as level 429 with row 6.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[6, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[6, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 6;
            Mouse = true;
            // iColorSet 6 pairs with row 6.
            Spider = true;
        }
        //432
        else if (LevelNum == 432)
        {
            // Same as level 429 with row 4.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //433
        else if (LevelNum == 433)
        {
            // Same as level 429 with row 1.
            GameType = "SSTD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[1, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 1;
            Mouse = true;
            // iColorSet 1 pairs with row 1.
            Spider = true;
        }
        //434
        else if (LevelNum == 434)
        {
            // Three coloured goals from row 2 at 15 each, with sprite 13 at 8, double its usual 4.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[2, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[2, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 8;
            iColorSet = 2;
            Mouse = true;
            // Both flags are on here as well.
            Spider = true;
        }
        //435
        else if (LevelNum == 435)
        {
            // Row 4 at 15 each, with sprite 13 back to 4.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[4, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[4, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[4, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 4;
            Mouse = true;
            // iColorSet 4 pairs with row 4.
            Spider = true;
        }
        //436
        else if (LevelNum == 436)
        {
            // Row 7 at 20, sprite 9 at 12, sprite 11 at 2 and sprite 13 at 4, with both flags.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[7, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 7;
            Mouse = true;
            // Sprite 9 at 12, sprite 11 at 2 and sprite 13 at 4 in slots 1 to 3.
            Spider = true;
        }
        //437
        else if (LevelNum == 437)
        {
            // Row 5; sprite 13 rises to 6.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[5, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 6;
            iColorSet = 5;
            Mouse = true;
            // iColorSet 5 pairs with row 5.
            Spider = true;
        }
        //438
        else if (LevelNum == 438)
        {
            // Row 3; sprite 13 back to 4.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[3, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 12;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 4;
            iColorSet = 3;
            Mouse = true;
            // iColorSet 3 pairs with row 3.
            Spider = true;
        }
        //439
        else if (LevelNum == 439)
        {
            // Row 2; sprite 9 at 18 and sprite 13 at 8.
            GameType = "SBTDSS";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[2, 0];
            MissionMatchCount[0] = 20;
            MissionMatchSprite[1] = 9;
            MissionMatchCount[1] = 18;
            MissionMatchSprite[2] = 11;
            MissionMatchCount[2] = 2;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 8;
            iColorSet = 2;
            Mouse = true;
            // Sprite 9 at 18 and sprite 13 at 8 here, with sprite 11 still at 2.
            Spider = true;
        }
        //440
        else if (LevelNum == 440)
        {
            // The last defined level: three coloured goals from row 1 at 15 each and sprite 13 at
            // 8, with both flags. Any higher number reaches the final else.
            GameType = "SSSD";
            MissionObjectNum = 4;
            MissionMatchSprite[0] = ObjectColorList[1, 0];
            MissionMatchCount[0] = 15;
            MissionMatchSprite[1] = ObjectColorList[1, 1];
            MissionMatchCount[1] = 15;
            MissionMatchSprite[2] = ObjectColorList[1, 2];
            MissionMatchCount[2] = 15;
            MissionMatchSprite[3] = 13;
            MissionMatchCount[3] = 8;
            iColorSet = 1;
            Mouse = true;
            // Both flags are set here too, like every branch from level 351 to this one.
            Spider = true;
        }
        //BUG修正用 このレベルじゃない時にバグになるので
        else
        {
            // エラーログ(エラー吐き出し)
            GalsafenDebug.Log("! Invalid Level in MissionObj :" + LevelNum);
            //とりあえず以下のようにエラーを保障するようにする
            MissionObjectNum = 1;
            // Reached for any LevelNum that no branch tests, such as 0, a negative number or
            // anything above 440. GameType keeps its reset text "InvalidGameType" and both flags
            // stay false. Only slot 0 is filled, from row 0 with a count of 30, so the level still
            // has one goal. Slots 1 to 3 keep the zeros from the top of the method.
            MissionMatchSprite[0] = ObjectColorList[0, 0];
            // 30 is used here only as a placeholder goal, so an unknown level is never left with
            // an empty slot 0.
            MissionMatchCount[0] = 30;
            // The fallback sets iColorSet to 0, so an unknown level always gets a definite colour
            // set.
            iColorSet = 0;
        }
    }
}
