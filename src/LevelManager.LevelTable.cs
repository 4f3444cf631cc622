/*
 * Fills the built-in level table: SetupLevelInfo replaces cLevelInfo with an empty Dictionary<int,
 * LevelInfo>, then runs one block per level in ascending order, 400, 401 and then 441 through 600,
 * which adds 162 keys. Each block writes the same ten fields into the one tempLevelInfo variable
 * and adds it under its own iLevel. Nothing here parses the nine layout rows or the
 * comma-separated goal and special strings; they are stored exactly as written. Because
 * Dictionary.Add throws on a repeated key, every iLevel written in this method must be distinct.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class LevelManager : MonoSingleton<LevelManager> {

	/// <summary>
	/// Takes no input, returns nothing, and changes only cLevelInfo. A second call gives the same
	/// 162 keys and does not throw, because the dictionary is replaced before anything is added.
	/// </summary>
	private void SetupLevelInfo() {

		// Replacing the dictionary rather than adding to the old one is what lets a repeat call
		// work: with the earlier table still in place, the first Add for key 400 would throw
		// ArgumentException.
		cLevelInfo = new Dictionary<int, LevelInfo> ();

		// The only working variable. Every block below assigns iLevel, iBoardSize, iColorSet,
		// iMoveCount, iFreeItem, isMouseOn, isSpiderOn, sLevelObjectList, sBaseObj and
		// sSpecialObj, in that order, before its Add.
		LevelInfo tempLevelInfo;

		// Each block assigns all ten fields it uses, so no block's data depends on LevelInfo's
		// default values.
		tempLevelInfo = new LevelInfo();
		// Add is passed tempLevelInfo.iLevel as its key, so the key and the stored level number
		// always agree.
		tempLevelInfo.iLevel = 400;
		// The value is 9 in every block of this method, which matches the nine row strings; for
		// example 'X...X..BX' below has length 9.
		tempLevelInfo.iBoardSize = 9;
		// Colour sets in this method span 0 to 6. Set 0 appears only at levels 441 and 451; the
		// other values recur throughout.
		tempLevelInfo.iColorSet = 3;
		// Move limits here take only four values: 25 for 401 and 441–460, 30 for 400 and 461–480,
		// 45 for 481–490, 499 and 500, and 35 for 491–498 and 501–600.
		tempLevelInfo.iMoveCount = 30;
		// The value is 2 in every block of this method.
		tempLevelInfo.iFreeItem = 2;
		// Both flags are true in every block of this method, so no level set up here turns either
		// one off.
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		// Nine strings, indexed 0 to 8; the notes below count rows and columns from zero. This
		// layout uses '.', 'X', 'B', 'C' and 'I'. Worked count: 15 'X', 6 'B', 4 'C', 2 'I' and 54
		// '.', totalling 81 = 9 × 9. Row 7, 'X..CXB..X', has 'X' at columns 0, 4 and 8.
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X...X..BX",
			"...BXC...",
			"...CXB...",
			"....X....",
			"..X..X...",
			"I..X..X.I",
			"...BXC...",
			"X..CXB..X",
			"B...X...."
		};
		// Four comma-separated tokens. Only the first carries a number (30); the rest are bare
		// letters. Across this method the numbers attached to 'S' are 15, 20, 30 and 40, and an
		// 'O' token appears only at levels 400 and 401.
		tempLevelInfo.sBaseObj = "S30,S,S,O";
		// Three single-letter tokens. Later blocks use tokens such as 'T2', 'T3', 'T4' and 'T5',
		// so a token is not always one character long.
		tempLevelInfo.sSpecialObj = "B,I,D";
		// Dictionary.Add throws ArgumentException when the key already exists. A copied block
		// whose iLevel was not changed would end the method there, and every later level would be
		// left out of the table.
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Same board size as 400, but 25 moves and colour set 6. Every row of this layout reads
		// the same reversed (row 3 is 'XXXB.BXXX'), and row 4 is all '.'.
		tempLevelInfo.iLevel = 401;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..DX.XD..",
			"...XDX...",
			"..BX.XB..",
			"XXXB.BXXX",
			".........",
			"....I....",
			"...IDI...",
			"....I....",
			"...I.I..."
		};
		// Four tokens like level 400's, but two numbered 'S15' entries take the place of the
		// single 'S30'.
		tempLevelInfo.sBaseObj = "S15,S15,S,O";
		// Two tokens; 'T2' joins a letter and a number, which none of level 400's special tokens
		// do.
		tempLevelInfo.sSpecialObj = "T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// After 401 the keys start again at 441 and then run without gaps to 600. This block uses
		// colour set 0.
		tempLevelInfo.iLevel = 441;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 0;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		// The first layout in this method with 'W'. Every layout here that contains 'W' is paired
		// with the special string 'W,B,D', and every 'W,B,D' block has 'W' in its layout. Row 2,
		// '..I.B.IC.', is not a mirror image of itself.
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"..I...I..",
			"..I.B.IC.",
			"..IXWXI..",
			"WXBWBWBXW",
			"CCI.W.I.C",
			"..IIXII..",
			"B...X...B",
			"....X...."
		};
		// Two tokens, one numbered 'S15' and one bare 'S'. The same pair is used for most blocks
		// from 441 to 490.
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Every row of this layout reads the same reversed, for example row 4
		// 'XBCXIXCBX' and row 8 'WB.I.I.BW'.
		tempLevelInfo.iLevel = 442;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".X.....X.",
			".B.....B.",
			"WDIIXIIDW",
			"XBCXIXCBX",
			".I..X..I.",
			".X.....X.",
			".BXWIWXB.",
			"WB.I.I.BW"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. The layout is a left-right mirror image in all nine rows; row 7,
		// 'WXIWBWIXW', has 'W' at columns 0, 3, 5 and 8.
		tempLevelInfo.iLevel = 443;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..C...C..",
			"..B...B..",
			"X.......X",
			"BXIX.XIXB",
			"I.......I",
			"CB..I..BC",
			"I.IIWII.I",
			"WXIWBWIXW",
			"..W.B.W.."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. The layout is mirror-symmetric. Row 0, '.X.W.W.X.', comes back unchanged
		// as row 0 of levels 454 and 464.
		tempLevelInfo.iLevel = 444;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".X.W.W.X.",
			".B.....B.",
			"BCB.X.BCB",
			"IBI...IBI",
			".I.....I.",
			"WCW...WCW",
			".XIIXIIX.",
			"..IX.XI..",
			".WB.I.BW."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. This layout is not mirrored: row 0, 'B......IC', starts with 'B' and ends
		// with 'C'.
		tempLevelInfo.iLevel = 445;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"B......IC",
			"..X...X..",
			".I.I.I.I.",
			".C.B.C.B.",
			".WX...XW.",
			"WBW...WBW",
			".WI.I.IW.",
			"XII.C.IIX",
			"I...I...B"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Levels 446, 447 and 448 share 'T2,T2,D', and none of their layouts
		// contains 'W'; this one uses only 'X', 'C', 'I' and 'B' besides '.'.
		tempLevelInfo.iLevel = 446;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".I.....I.",
			"X.C...C.X",
			".XI...IX.",
			"I.I...I.I",
			"XI.I.I.IX",
			"C.I...I.C",
			".IX...X.I",
			"BIB.I.BIB"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		// Three tokens with 'T2' written twice. The string keeps both copies, so it counts three
		// entries, not two.
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4 and a mirror-symmetric layout. Row 6, '.IIIIIII.', holds seven 'I' in a
		// run, and row 7 has 'D' at columns 0 and 8.
		tempLevelInfo.iLevel = 447;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C.......C",
			"X...I...X",
			".IX...XI.",
			"I.......I",
			"I.I...I.I",
			"X.X.I.X.X",
			".IIIIIII.",
			"D.X...X.D",
			"B.I...I.B"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 3, 'CI.....II', is not its own reverse, so this layout is not
		// mirrored.
		tempLevelInfo.iLevel = 448;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.......X",
			"B.......B",
			".C.....C.",
			"CI.....II",
			"X.BI.IB.X",
			".X.I.I.X.",
			"I.XI.CX.I",
			"..B.I.B..",
			"I.I.I.I.I"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. The exact goal string 'S15,S15', two numbered tokens and no bare 'S', is
		// used only at 449, 450, 459, 460, 469 and 470.
		tempLevelInfo.iLevel = 449;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		// Row 8, 'IBIBIBIBI', alternates two letters across all nine columns: 5 'I' and 4 'B'.
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....I....",
			"X.B.X.B.X",
			"I.B.X.BCI",
			"I.X.X.X.I",
			"....I....",
			"I..IXC..I",
			".CX.X.XI.",
			"I.I.C.I.I",
			"IBIBIBIBI"
		};
		tempLevelInfo.sBaseObj = "S15,S15";
		tempLevelInfo.sSpecialObj = "T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 6, 'XIIBBBIIX', puts three 'B' in columns 3 to 5.
		tempLevelInfo.iLevel = 450;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"..X...X..",
			".........",
			"IIIBIBIIC",
			"BCXIBIXCB",
			"....X....",
			"XIIBBBIIX",
			".C.I.I.I.",
			"IIX.I.XII"
		};
		tempLevelInfo.sBaseObj = "S15,S15";
		tempLevelInfo.sSpecialObj = "T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Levels 451–460 repeat the colour sets of 441–450 in the same order (0, 5, 3, 2, 6, 1, 4,
		// 5, 6, 3), along with the same move limit and the same goal and special strings; only the
		// layouts differ.
		tempLevelInfo.iLevel = 451;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 0;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..I...I..",
			".CC...IC.",
			"..I.B.I..",
			"WXBXWXBXW",
			"CCIWBWI.C",
			"..C.W.C..",
			"...IXI..B",
			"B...X....",
			"....X...."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5, as at 442. Row 3, 'XBCCXCIBX', reversed gives 'XBICXCCBX', so this layout
		// is not mirrored.
		tempLevelInfo.iLevel = 452;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".X.....X.",
			".B.....B.",
			"WD.....DW",
			"XBCCXCIBX",
			".ICXIXCC.",
			".X..X..X.",
			".........",
			".B.WIW.B.",
			"WBXI.IXBW"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Every row reads the same reversed; row 6, 'I.ICWCI.I', centres a 'W'
		// between two 'C'.
		tempLevelInfo.iLevel = 453;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..C...C..",
			"..B...B..",
			"X.......X",
			"B.CX.XC.B",
			"I.......I",
			"CBX.I.XBC",
			"I.ICWCI.I",
			"W.IWBWI.W",
			"X.W.B.W.X"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Rows 0 and 8, '.X.W.W.X.' and '.WB.I.BW.', are identical to those of level
		// 444, while the rows between them differ.
		tempLevelInfo.iLevel = 454;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".X.W.W.X.",
			".B.....B.",
			"BC..X..CB",
			"IBC...CBI",
			"BC.....CB",
			"WCW...WCW",
			"IX.IXI.XI",
			"I..X.X..I",
			".WB.I.BW."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 0, 'B......IC', and rows 4 and 5, '.WX...XW.' and 'WBW...WBW', match
		// level 445 exactly.
		tempLevelInfo.iLevel = 455;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"B......IC",
			"....C....",
			".I.CIC.I.",
			".C.BCC.B.",
			".WX...XW.",
			"WBW...WBW",
			".WI.I.CW.",
			"XII...IIX",
			"I..X.X..B"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1 with 'T2,T2,D'. Rows 5, 6 and 7 are the same strings as in level 446.
		tempLevelInfo.iLevel = 456;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".C.....C.",
			"X.C...C.X",
			"..IB.BI..",
			"IBC...CBI",
			"XI.I.I.IX",
			"C.I...I.C",
			".IX...X.I",
			"BIBXIXBIB"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4 and a mirror-symmetric layout. Row 7, 'D.X...X.D', is identical to row 7 of
		// level 447.
		tempLevelInfo.iLevel = 457;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C.......C",
			"X...I...X",
			".IXI.IXI.",
			"C.......C",
			"I.C...C.I",
			"X...I...X",
			".II.I.II.",
			"D.X...X.D",
			"B.IX.XI.B"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Rows 0, 1 and 7 match level 448's: 'X.......X', 'B.......B' and
		// '..B.I.B..'.
		tempLevelInfo.iLevel = 458;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.......X",
			"B.......B",
			".C.B.B.C.",
			"CII.B.IIC",
			"XCB.B.BCX",
			".XB...BX.",
			"I..C.C..B",
			"..B.I.B..",
			"I.IXIXI.I"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6 with 'S15,S15'. Rows 0, 1 and 3 are the same as in level 449.
		tempLevelInfo.iLevel = 459;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....I....",
			"X.B.X.B.X",
			"C.B.X.BCC",
			"I.X.X.X.I",
			".B..C..B.",
			"CB.IXC.BI",
			".C..X..I.",
			"II.BCB.II",
			"IBIXIXIBI"
		};
		tempLevelInfo.sBaseObj = "S15,S15";
		tempLevelInfo.sSpecialObj = "T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Rows 0 to 2 and row 4, 'BCXIBIXCB', match level 450's layout.
		tempLevelInfo.iLevel = 460;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 25;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"..X...X..",
			".........",
			"CCIBIBICC",
			"BCXIBIXCB",
			"....X....",
			".CI.B.IC.",
			".IBI.IBI.",
			"IIXXIXXII"
		};
		tempLevelInfo.sBaseObj = "S15,S15";
		tempLevelInfo.sSpecialObj = "T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// The move limit is 30 from here through 480, with the board still 9. This is the first
		// layout in the method to use 'P'.
		tempLevelInfo.iLevel = 461;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		// Rows 7 and 8 are the same string, '....X....', so column 4 holds 'X' in rows 6, 7 and 8.
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"I.......I",
			"PC.....CP",
			"IC..P.I.I",
			"WX.XWX.XW",
			"CPIWPWIPC",
			"..C.W.C..",
			"...IXC...",
			"....X....",
			"....X...."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Rows 0 and 1 both have 'P' at columns 0 and 8.
		tempLevelInfo.iLevel = 462;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"PX.....XP",
			"P.......P",
			"WD.....DW",
			"X.PCXCP.X",
			"CICXIXCCI",
			".X..X..X.",
			".........",
			"...WIW...",
			"WPXI.IXPW"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. The layout is a left-right mirror image; row 6, 'IPICWCIPI', is its own
		// reverse.
		tempLevelInfo.iLevel = 463;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".PC...CP.",
			".P.....P.",
			"X.......X",
			"P.CX.XC.P",
			"I.......I",
			"C.X.I.X.C",
			"IPICWCIPI",
			"W.IW.WI.W",
			"X.W...W.X"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. A mirrored layout whose row 0, '.X.W.W.X.', also opens levels 444 and 454.
		tempLevelInfo.iLevel = 464;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".X.W.W.X.",
			".........",
			".CP.X.PC.",
			"IPC...CPI",
			"PC.....CP",
			"WCW...WCW",
			"IX.IXI.XI",
			"IP.X.X.PI",
			".WP.I.PW."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 0, '.......IC', is not its own reverse; rows 4 to 7 keep 'W' and 'X'
		// at mirrored columns.
		tempLevelInfo.iLevel = 465;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".......IC",
			".CP.C.P..",
			".IPCICPI.",
			".CP.CCP..",
			".WX...XW.",
			"W.W...W.W",
			".WI...IW.",
			"XII...IIX",
			"...X.X..."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6 with 'T2,T2,D', like 446–448. Every row of the layout is mirror-symmetric.
		tempLevelInfo.iLevel = 466;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".C.....C.",
			"X.CP.PC.X",
			"I.I.P.I.I",
			"I.C...C.I",
			"XP.....PX",
			"CII.P.IIC",
			"PIX...XIP",
			".I.XIX.I."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1 with 'T2,T2,D'. Row 8, 'PPIXPXIPP', has 'P' at columns 0, 1, 4, 7 and 8,
		// and every row reads the same reversed.
		tempLevelInfo.iLevel = 467;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C...P...C",
			"X.I.I.I.X",
			".I.....I.",
			"CX.....XC",
			"I.C.P.C.I",
			"X..I.I..X",
			".IX.P.XI.",
			"D.......D",
			"PPIXPXIPP"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. All nine rows are palindromes; row 8, 'IIIXIXIII', has six 'I' and two
		// 'X'.
		tempLevelInfo.iLevel = 468;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.......X",
			".P.....P.",
			"PCP...PCP",
			"IIC...CII",
			"XC.....CX",
			"PXP...PXP",
			"CP.....PC",
			"..P.I.P..",
			"IIIXIXIII"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3 with 'S15,S15'. Row 2, 'C...X..CC', is not mirrored, because of the extra
		// 'C' at column 7.
		tempLevelInfo.iLevel = 469;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....I....",
			"XP..X..PX",
			"C...X..CC",
			"I.X.X.X.I",
			".P.ICC.P.",
			"C...X...I",
			"PC..X..IP",
			"IPP.C.PPI",
			"IIIXIXIII"
		};
		tempLevelInfo.sBaseObj = "S15,S15";
		tempLevelInfo.sSpecialObj = "T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4 with 'S15,S15'. The mirrored layout puts 'X' in column 4 of rows 5, 6 and
		// 7.
		tempLevelInfo.iLevel = 470;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"..X...X..",
			".P..P..P.",
			"..IPIPI..",
			"CCXI.IXCC",
			".C..X..C.",
			"PC..X..CP",
			"III.X.III",
			"IIXPIPXII"
		};
		tempLevelInfo.sBaseObj = "S15,S15";
		tempLevelInfo.sSpecialObj = "T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5 with 'W,B,D'. The layout holds six 'W': one in row 2, two in row 3, two in
		// row 4 and one in row 6.
		tempLevelInfo.iLevel = 471;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"I..C.C..I",
			".PX.P.XP.",
			"I.C.W.C.I",
			"WX.....XW",
			"CPW...WPC",
			"..I.I.I..",
			"....W....",
			"IPCIPIDPI",
			"..X.X.X.."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 2, 'WD.....DW', is the same string as row 2 of levels 452 and 462.
		tempLevelInfo.iLevel = 472;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".X.....X.",
			".........",
			"WD.....DW",
			"X..CXC..X",
			"CIC.I.CCI",
			"PX..X..XP",
			".P.X.X.P.",
			"..PWIWP..",
			"WPXI.IXPW"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Rows 1 and 3 are the same string, 'CP.....PC'.
		tempLevelInfo.iLevel = 473;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"WPI...IPW",
			"CP.....PC",
			"X.PX.XP.X",
			"CP.....PC",
			"I.......I",
			"C.X...X.C",
			"I..CICI..",
			"W.I.W.I.W",
			"X.W...W.X"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. The special strings of 474–480 (W,B,D; W,B,D; T2,T2,D; T3,T3,D; T3,T3,B;
		// B,T3,D; I,B,T3,D) come back in the same order at 484–490.
		tempLevelInfo.iLevel = 474;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"PX.W.W.XP",
			"CP.....PC",
			"W.P.X.P.W",
			"IC.X.X.CI",
			"CX.....XC",
			"WC.....CW",
			"IPXI.IXPI",
			"I.......I",
			".WP.I.PW."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. The mirrored layout holds eight 'W', four of them in row 5, 'WWI...IWW'.
		tempLevelInfo.iLevel = 475;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..C.C.C..",
			"....I....",
			"XIPCICPIX",
			"PCP.C.PCP",
			"PWX...XWP",
			"WWI...IWW",
			"PWIX.XIWP",
			"..I.I.I..",
			"I..I.I..I"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4 with 'T2,T2,D'. Every row is a palindrome; row 2, 'XICP.PCIX', has 'X' at
		// both ends.
		tempLevelInfo.iLevel = 476;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...I.I...",
			".CP...PC.",
			"XICP.PCIX",
			"IP.....PI",
			"I.CP.PC.I",
			"XI.....IX",
			"C.I...I.C",
			".IX...XI.",
			"...XIX..."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. This is the first block with 'T3', written twice in 'T3,T3,D'. The layout
		// is mirror-symmetric.
		tempLevelInfo.iLevel = 477;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C.I...I.C",
			"X...I...X",
			".I.....I.",
			"CX.P.P.XC",
			"I.C.P.C.I",
			"XI.....IX",
			".IX.P.XI.",
			"D.PP.PP.D",
			"P.IX.XI.P"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. The special string 'T3,T3,B' ends in 'B' rather than 'D'; only level 488
		// shares it.
		tempLevelInfo.iLevel = 478;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.......X",
			"IP....CPI",
			"PCP...PCP",
			".I.....I.",
			"XCI.I.ICX",
			".X.I.I.X.",
			"C.I.I.I.C",
			".I.....I.",
			"IIIXIXIII"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T3,T3,B";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Rows 0 to 4 and row 8 of this layout reappear unchanged at level 489.
		tempLevelInfo.iLevel = 479;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..X.I.X..",
			"X...X...X",
			"C......CC",
			"I.X...X.I",
			"..PICCP..",
			"C...X...I",
			".C.PXP.I.",
			"IPP.C.PPI",
			"IIIXIXIII"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Rows 4 and 8, 'CCX...XCC' and '..XPXPX..', reappear at level 490.
		tempLevelInfo.iLevel = 480;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 30;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....P....",
			"..X...X..",
			".P..P..P.",
			".C.P.PC..",
			"CCX...XCC",
			".C..X..C.",
			"P..X.X..P",
			"IX.....XI",
			"..XPXPX.."
		};
		// Two bare 'S' tokens with no number at all. The same string is used only at 480, 490 and
		// 500.
		tempLevelInfo.sBaseObj = "S,S";
		// Four tokens, the longest special string so far in this method.
		tempLevelInfo.sSpecialObj = "I,B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. The move limit of 45 begins here and holds through 490. The special string
		// 'B,I' has only two tokens.
		tempLevelInfo.iLevel = 481;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		// Symmetric both left-right and top-bottom: rows 0 and 8, 1 and 7, 2 and 6, 3 and 5 are
		// equal pairs. Worked count: 24 'P', 12 'I', one 'X' at row 4, column 4, and 44 '.'.
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"PP.PPP.PP",
			"P...I...P",
			"...I.I...",
			"P.I...I.P",
			"PI..X..IP",
			"P.I...I.P",
			"...I.I...",
			"P...I...P",
			"PP.PPP.PP"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "B,I";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. The layout uses only 'P' and 'C' and is symmetric on both axes; rows 0 and
		// 8 are both '.PPP.PPP.'.
		tempLevelInfo.iLevel = 482;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".PPP.PPP.",
			"P.......P",
			"P.C...C.P",
			"P...P...P",
			"...P.P...",
			"P...P...P",
			"P.C...C.P",
			"P.......P",
			".PPP.PPP."
		};
		// Three tokens, one numbered. The same string is used at 482 and 483.
		tempLevelInfo.sBaseObj = "S15,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Another layout built only from 'P' and 'C', symmetric on both axes; row 4,
		// '.C.C.C.C.', alternates.
		tempLevelInfo.iLevel = 483;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P.PP.PP.P",
			".P..C..P.",
			"P.P...P.P",
			"P...C...P",
			".C.C.C.C.",
			"P...C...P",
			"P.P...P.P",
			".P..C..P.",
			"P.PP.PP.P"
		};
		tempLevelInfo.sBaseObj = "S15,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5 with 'W,B,D'. Rows 0 and 5, 'PX.W.W.XP' and 'WC.....CW', match level 474's.
		tempLevelInfo.iLevel = 484;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"PX.W.W.XP",
			"CP..X..PC",
			"W.P...P.W",
			"ICX...XCI",
			"CX.I.I.XC",
			"WC.....CW",
			"IPX...XPI",
			"I.......I",
			"W.P.I.P.W"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Rows 0, 4, 6, 7 and 8 are the same strings as level 475's.
		tempLevelInfo.iLevel = 485;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..C.C.C..",
			"I.P...P.I",
			"XI.C.C.IX",
			"PCPWCWPCP",
			"PWX...XWP",
			"W.I...I.W",
			"PWIX.XIWP",
			"..I.I.I..",
			"I..I.I..I"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1 with 'T2,T2,D'. Rows 0 to 2 repeat level 476's, but row 4, 'I.CP.PC..',
		// breaks the mirror.
		tempLevelInfo.iLevel = 486;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...I.I...",
			".CP...PC.",
			"XICP.PCIX",
			"IP..I..PI",
			"I.CP.PC..",
			"X......IX",
			"C.I...I.C",
			".IX...XI.",
			"..X.I.X.."
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T2,T2,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3 with 'T3,T3,D'. Mirror-symmetric; row 7, 'DP.P.P.PD', has 'D' at both ends.
		tempLevelInfo.iLevel = 487;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C.I...I.C",
			"X...I...X",
			".I..P..I.",
			"CX.P.P.XC",
			"I.C...C.I",
			"X.I...I.X",
			".IX...XI.",
			"DP.P.P.PD",
			"P.IXPXI.P"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2 with 'T3,T3,B', the only other use of that string after 478. Row 1,
		// 'I.....C.I', is not mirrored.
		tempLevelInfo.iLevel = 488;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.......X",
			"I.....C.I",
			"PC..I..CP",
			"I.......I",
			"XCI...ICX",
			".X.III.X.",
			"CPIP.PIPC",
			".I.....I.",
			"IIIX.XIII"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "T3,T3,B";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Rows 0 to 4 and row 8 copy level 479; only rows 5 to 7 differ.
		tempLevelInfo.iLevel = 489;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..X.I.X..",
			"X...X...X",
			"C......CC",
			"I.X...X.I",
			"..PICCP..",
			"C..PXP..I",
			"PC..X..IP",
			"IP..C..PI",
			"IIIXIXIII"
		};
		tempLevelInfo.sBaseObj = "S15,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1, with the same 'S,S' and 'I,B,T3,D' strings as 480. Rows 4 and 8 repeat
		// that level's rows.
		tempLevelInfo.iLevel = 490;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....P....",
			"..X.X.X..",
			"C.P.P.P.C",
			"...P.P...",
			"CCX...XCC",
			".C.....C.",
			"P..X.X..P",
			"IX.....XI",
			"..XPXPX.."
		};
		tempLevelInfo.sBaseObj = "S,S";
		tempLevelInfo.sSpecialObj = "I,B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. The move limit drops to 35 for 491–498. 'S20' appears for the first time
		// in a goal string.
		tempLevelInfo.iLevel = 491;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...PCP...",
			"C...P...C",
			".........",
			"P...W...P",
			"CP.....PC",
			"P.W...W.P",
			".X..X..X.",
			"....W....",
			"W...X...W"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Rows 0 and 2 are the same string, 'CP.....PC'.
		tempLevelInfo.iLevel = 492;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"CP.....PC",
			"PW..X..WP",
			"CP.....PC",
			"P...X...P",
			"W.I...I.W",
			".........",
			"I..I.X..I",
			"..XC.CX..",
			"..WXWIW.."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 4, '.CW...WI.', holds 'C' on the left and 'I' on the right.
		tempLevelInfo.iLevel = 493;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"W...W...W",
			"..C.P.C..",
			"X..PCP..X",
			"....P....",
			".CW...WI.",
			"..I...C..",
			"X.......X",
			"CPW.C.WPC",
			"P...W...P"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. There is no 'W' in this layout, in step with the special string 'B,T3,D'.
		// Every row is mirror-symmetric.
		tempLevelInfo.iLevel = 494;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".P.....P.",
			"..P...P..",
			"C..P.P..C",
			"C...X...C",
			".X..X..X.",
			".IX...XI.",
			".X..P..X.",
			"..C...C..",
			"P.......P"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5 with 'B,T3,D'. Row 1, 'P.P.P.P.P', alternates five 'P' with '.'.
		tempLevelInfo.iLevel = 495;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".I.C.I.C.",
			"P.P.P.P.P",
			"P...P...P",
			".C..X..C.",
			"X..I.I..X",
			"...X.X...",
			".X.....X.",
			".C..C..C.",
			"...IPI..."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 0 has 'P' at columns 0, 3 and 6, and row 1 has it at 2, 5 and 8.
		tempLevelInfo.iLevel = 496;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P..P..P..",
			"..P..P..P",
			"C...C...C",
			"X.I...I.X",
			"I...C...I",
			"X...X...X",
			"..C...C..",
			".P..P..P.",
			"X.......X"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 1, '....I.C.I', is row 0 reversed.
		tempLevelInfo.iLevel = 497;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"I.C.I....",
			"....I.C.I",
			"C.P...P.C",
			"X.X...X.X",
			"XP..P..PX",
			"C..X.X..C",
			"..P...P..",
			".X.....X.",
			"....X...."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4 with 'W,B,D'. The layout holds seven 'W': two in row 0, three in row 4 and
		// two in row 5.
		tempLevelInfo.iLevel = 498;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"WP..X..PW",
			"X...P...X",
			"C..XCX..C",
			"P...X...P",
			"W...W...W",
			".W..P..W.",
			"CP..X..PC",
			"X...C...X",
			".X.X.X.X."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. The move limit goes back to 45 here and at 500, while the goal string
		// stays 'S20,S'.
		tempLevelInfo.iLevel = 499;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.......X",
			"X...X...X",
			"C.P.C.P.C",
			"I.X...X.I",
			"...ICI...",
			"C.P...P.I",
			"PI..X..IP",
			".P..C..P.",
			"I.IX.XI.I"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3 and 45 moves. 'I,B,T4,D' is the only special string in this method with
		// 'T4'. The layout is mirror-symmetric.
		tempLevelInfo.iLevel = 500;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 45;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P...P...P",
			"..X...X..",
			"C.P.C.P.C",
			"....P....",
			"CI.....IC",
			".C..C..C.",
			"P..X.X..P",
			"IX..C..XI",
			"..X.X.X.."
		};
		tempLevelInfo.sBaseObj = "S,S";
		tempLevelInfo.sSpecialObj = "I,B,T4,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1 and 35 moves, which hold through 600. Levels 501–510 all use 'S20,S20,S'
		// and 'B,T3'. This layout is mirror-symmetric.
		tempLevelInfo.iLevel = 501;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C.C...C.C",
			"...C.C...",
			".I.....I.",
			".P.....P.",
			"....P....",
			"....P....",
			".P.....P.",
			".P.P.P.P.",
			"...X.X..."
		};
		// Three tokens: two numbered 'S20' and a bare 'S'.
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Rows 0, 5 and 7 are all '.', and every row is a palindrome.
		tempLevelInfo.iLevel = 502;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"CIC...CIC",
			".P.....P.",
			"....P....",
			"...CPC...",
			".........",
			".P..P..P.",
			".........",
			"P..IPI..P"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 1, 'DI.D.D.ID', holds four 'D', at columns 0, 3, 5 and 8.
		tempLevelInfo.iLevel = 503;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"DI.D.D.ID",
			"IC.....CI",
			".........",
			".........",
			"P.......P",
			"IIP...PII",
			".PIIPIIP.",
			"....P...."
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Rows 5 and 7 are all '.', and row 8, 'I.PP.PP.I', is mirrored.
		tempLevelInfo.iLevel = 504;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...I.I...",
			"...C.C...",
			"D..P.P..D",
			".D.....D.",
			".P..P..P.",
			".........",
			"...C.C...",
			".........",
			"I.PP.PP.I"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Rows 0, 2 and 4 are all '.'; row 6, '.PCI.ICP.', is a palindrome.
		tempLevelInfo.iLevel = 505;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"..P...P..",
			".........",
			".P.C.C.P.",
			".........",
			"..C...C..",
			".PCI.ICP.",
			"IC.....CI",
			"XP..X..PX"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 5, 'CCDP.PDCC', has 'D' at columns 2 and 6, and rows 6 and 7 are
		// identical.
		tempLevelInfo.iLevel = 506;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P.......P",
			"..P...P..",
			".........",
			"...P.P...",
			"...D.D...",
			"CCDP.PDCC",
			"...I.I...",
			"...I.I...",
			"X..P.P..X"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. The mirrored layout holds six 'D', two each in rows 3, 6 and 7.
		tempLevelInfo.iLevel = 507;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P..X.X..P",
			".........",
			"X..PPP..X",
			"D.......D",
			".........",
			".CI.P.IC.",
			"D.......D",
			"P.D...D.P",
			"II.XPX.II"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Eight 'D', two in each of rows 1, 2, 6 and 7, all at mirrored columns.
		tempLevelInfo.iLevel = 508;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".PCD.DCP.",
			".DI...ID.",
			".........",
			"P...P...P",
			".........",
			".D.....D.",
			".PDC.CDP.",
			".I.....I."
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Rows 0 and 1 are empty, and row 3, '....P...P', is row 2 reversed.
		tempLevelInfo.iLevel = 509;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".........",
			"P...P....",
			"....P...P",
			".D.....D.",
			".PC...CP.",
			".C.....C.",
			"DI.....ID",
			".PI...IP."
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 7, 'XD.....DX', puts 'X' and 'D' at both ends; every row is mirrored.
		tempLevelInfo.iLevel = 510;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"....P....",
			".P.....P.",
			"...P.P...",
			"..C...C..",
			".C.....C.",
			".P..P..P.",
			"XD.....DX",
			".X.....X."
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,T3";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Levels 511–520 use the special string 'I,T5', the only place 'T5' appears.
		// Rows 1, 3, 4 and 7 are all '.'.
		tempLevelInfo.iLevel = 511;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"XI.X.X.IX",
			".........",
			"....P....",
			".........",
			".........",
			".P..P..P.",
			"CC.C.C.CC",
			".........",
			"XIP...PIX"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Rows 6 and 7 are empty, and rows 0 and 1 are both '....P....'.
		tempLevelInfo.iLevel = 512;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....P....",
			"....P....",
			"XIX...XIX",
			".X.I.I.X.",
			"...C.C...",
			"C.C...C.C",
			".........",
			".........",
			"X..PPP..X"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 2, 'IXC...CXI', and row 7, '.XC...CX.', mirror around column 4.
		tempLevelInfo.iLevel = 513;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"X...P...X",
			"IXC...CXI",
			".P.....P.",
			"....P....",
			"...I.I...",
			".C.....C.",
			".XC...CX.",
			"...P.P..."
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Ten 'X', two each in rows 0, 1, 3, 5 and 8, always at mirrored columns.
		tempLevelInfo.iLevel = 514;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.......X",
			"X..I.I..X",
			"..C...C..",
			"..X...X..",
			"..P.I.P..",
			"...X.X...",
			".C..I..C.",
			"C.......C",
			"X.P.P.P.X"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 5 is empty; 'X' sits at columns 0 and 8 of row 0 and at column 4 of
		// row 8.
		tempLevelInfo.iLevel = 515;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X...P...X",
			"..C...C..",
			"...C.C...",
			"..X...X..",
			"P.......P",
			".........",
			".C.X.X.C.",
			"..I...I..",
			"P...X...P"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Eight 'C': three in row 2, four in row 3, '.CPC.CPC.', and one in row 4.
		tempLevelInfo.iLevel = 516;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".X.....X.",
			".........",
			"..C.C.C..",
			".CPC.CPC.",
			"....C....",
			"...I.I...",
			".P.....P.",
			".........",
			"X.P.X.P.X"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Row 8, '.XIXPXIX.', places 'P' at the centre between two 'X'.
		tempLevelInfo.iLevel = 517;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....P....",
			"..C...C..",
			"C.......C",
			"..X.P.X..",
			"..C...C..",
			"X.......X",
			"I.P...P.I",
			".........",
			".XIXPXIX."
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Rows 1 and 6 are empty; row 0, 'X..X.X..X', holds four 'X'.
		tempLevelInfo.iLevel = 518;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X..X.X..X",
			".........",
			".I.....I.",
			"...C.C...",
			".P.....P.",
			"..C...C..",
			".........",
			"..I...I..",
			"P.XIPIX.P"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Not mirrored: row 6, '...I.C...', is row 2 reversed, so 'C' and 'I' swap
		// sides.
		tempLevelInfo.iLevel = 519;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.X...X.X",
			".........",
			"...C.I...",
			".I.....C.",
			"....P....",
			"..C...I..",
			"...I.C...",
			".........",
			"XPPXPXPPX"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 4, '.C.....I.', is row 3 reversed; row 8, 'X..PPP..X', has three 'P'
		// in the middle.
		tempLevelInfo.iLevel = 520;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".X.....X.",
			".........",
			"C...P...C",
			".I.....C.",
			".C.....I.",
			"....P....",
			"..XC.CX..",
			"X.......X",
			"X..PPP..X"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,T5";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Levels 521–530 use 'S40,S,S' and 'B,I,D'; 40 is the largest number
		// attached to 'S' in this method.
		tempLevelInfo.iLevel = 521;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...X.X...",
			"C.......C",
			"..C...C..",
			"....P....",
			".........",
			".........",
			".P..P..P.",
			".C.....C.",
			"XI.P.P.IX"
		};
		// Three tokens, one numbered 'S40' followed by two bare 'S'.
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Every row is mirrored; row 5, '..C.P.C..', has a 'P' between two 'C'.
		tempLevelInfo.iLevel = 522;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..X...X..",
			".C..P..C.",
			"X.......X",
			"...C.C...",
			".P.....P.",
			"..C.P.C..",
			"C.......C",
			".I.....I.",
			"X...P...X"
		};
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 4 is empty; row 2, 'X.I.X.I.X', alternates 'X' and 'I'.
		tempLevelInfo.iLevel = 523;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..I...I..",
			"C.......C",
			"X.I.X.I.X",
			"CX.....XC",
			".........",
			".C.P.P.C.",
			"....X....",
			".........",
			"P...P...P"
		};
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Not mirrored: six 'C' and two 'I' are scattered over rows 1 to 6.
		tempLevelInfo.iLevel = 524;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".XP...PX.",
			"...C.....",
			"C....C...",
			"..I....C.",
			"....C....",
			"......I..",
			"........C",
			".........",
			"PX.P.P.XP"
		};
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 8, 'XIPPPPPIX', holds five 'P' in a run; rows 4, 5 and 7 are empty.
		tempLevelInfo.iLevel = 525;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..C...C..",
			".X.....X.",
			"....P....",
			"..C...C..",
			".........",
			".........",
			"..C...C..",
			".........",
			"XIPPPPPIX"
		};
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Rows 2 and 5 are the same string, and so are rows 3 and 6.
		tempLevelInfo.iLevel = 526;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P.P...P.P",
			".........",
			"...C.I...",
			"..I...C..",
			"C.......C",
			"...C.I...",
			"..I...C..",
			".........",
			"PX.X.X.XP"
		};
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Column 4 holds 'P' in rows 4 and 6; every row is mirrored.
		tempLevelInfo.iLevel = 527;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..X...X..",
			"...C.C...",
			"C.......C",
			"..P...P..",
			"....P....",
			".C.....C.",
			"....P....",
			"..I...I..",
			"PX.....XP"
		};
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Row 0, 'I.C.C.C.I', has three 'C'; row 8, 'XP.P.P.PX', has four 'P'.
		tempLevelInfo.iLevel = 528;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"I.C.C.C.I",
			".X..C..X.",
			".........",
			".C.....C.",
			"....P....",
			".........",
			"....P....",
			"..X...X..",
			"XP.P.P.PX"
		};
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 0, 'C..I.I..C', is mirrored, as is every other row.
		tempLevelInfo.iLevel = 529;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C..I.I..C",
			".X.....X.",
			"..C.P.C..",
			".........",
			".C.....C.",
			"...X.X...",
			".P..P..P.",
			".........",
			"X.P...P.X"
		};
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 8, 'PXPXPXPXP', alternates five 'P' with four 'X'; rows 0, 2, 4 and 6
		// are not mirrored.
		tempLevelInfo.iLevel = 530;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"......C..",
			"..X...X..",
			".C...I..C",
			".........",
			"I..C..C..",
			".........",
			".C.......",
			"....P....",
			"PXPXPXPXP"
		};
		tempLevelInfo.sBaseObj = "S40,S,S";
		tempLevelInfo.sSpecialObj = "B,I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Levels 531–540 use 'S20,S' with 'W,B,D', and each layout has 'W'. This one
		// holds twelve 'W', four in row 4.
		tempLevelInfo.iLevel = 531;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"PW..P..C.",
			"CP.......",
			"PW.C.WPW.",
			".....PCP.",
			".WPW.WPW.",
			".PCP.....",
			".WPW...WP",
			".......PC",
			"....P..WP"
		};
		// Two tokens, one numbered 'S20', shared by 531–540.
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Every row is mirrored; row 0, '....W....', and row 8, '..P.W.P..', keep
		// 'W' at column 4.
		tempLevelInfo.iLevel = 532;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....W....",
			".W.....W.",
			"...C.C...",
			"PC.P.P.CP",
			"WP.....PW",
			"P.P...P.P",
			".C.P.P.C.",
			".PW...WP.",
			"..P.W.P.."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 5, '...WCW...', centres a 'C' between two 'W'.
		tempLevelInfo.iLevel = 533;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...PCP...",
			".P.W.W.P.",
			"...CPC...",
			".P.....P.",
			"W.PC.CP.W",
			"...WCW...",
			".WP...PW.",
			"...P.P...",
			".P..P..P."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Rows 1 and 4 are both 'P.......P'.
		tempLevelInfo.iLevel = 534;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".WP.C.PW.",
			"P.......P",
			"CP.....PC",
			"..W.P.W..",
			"P.......P",
			".W.....W.",
			".CW.C.WC.",
			".P..P..P.",
			"P..P.P..P"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 8, 'XPPPPPPPX', has seven 'P' between two 'X'; row 4, '.CCW..CC.', is
		// not mirrored.
		tempLevelInfo.iLevel = 535;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".WPC.CPW.",
			"...P.P...",
			"W.......W",
			".CCW..CC.",
			".....W...",
			"...W.....",
			"P...PW..P",
			"XPPPPPPPX"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 5, '.P.P.P.P.', alternates four 'P'; every row is a palindrome.
		tempLevelInfo.iLevel = 536;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C.W...W.C",
			"W..C.C..W",
			".C.....C.",
			"..WP.PW..",
			"..P...P..",
			".P.P.P.P.",
			"P.......P",
			"..P...P..",
			"X.W...W.X"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 3, 'W..CWC..W', holds three 'W' and two 'C'.
		tempLevelInfo.iLevel = 537;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X...W...X",
			".C.....C.",
			"..P...P..",
			"W..CWC..W",
			"P..P.P..P",
			".WC...CW.",
			"..P.P.P..",
			".........",
			"P.W.P.W.P"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 3, 'W.W.P.W.W', has four 'W' around a central 'P'.
		tempLevelInfo.iLevel = 538;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.W...W.X",
			".........",
			".PC...CP.",
			"W.W.P.W.W",
			"..PC.CP..",
			"P.......P",
			"..C...C..",
			"..P...P..",
			"P..WPW..P"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Column 4 holds 'P' in rows 2, 3, 4, 6, 7 and 8.
		tempLevelInfo.iLevel = 539;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.......X",
			"WC..C..CW",
			".W..P..W.",
			"..C.P.C..",
			"W.P.P.P.W",
			"...PCP...",
			".P..P..P.",
			"....P....",
			".W..P..W."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Rows 4 and 6 are both '...CPC...', and rows 3 and 5 are both '...PIP...'.
		tempLevelInfo.iLevel = 540;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"W.......W",
			"....I....",
			".W.CPC.W.",
			"...PIP...",
			"...CPC...",
			"...PIP...",
			"...CPC...",
			"W..PPP..W",
			"XW..P..WX"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "W,B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Levels 541–550 use 'S20,S' with 'T3,T3,D'. Rows 0, 2, 6 and 7 are empty.
		tempLevelInfo.iLevel = 541;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".C.X.X.C.",
			".........",
			"....P....",
			".P.....P.",
			"ICIPXPICI",
			".........",
			".........",
			".XP...PX."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 3, 'CI.P.P.IC', is mirrored, as are all rows.
		tempLevelInfo.iLevel = 542;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"X.......X",
			".........",
			"CI.P.P.IC",
			"....X....",
			".C.....C.",
			"...P.P...",
			".........",
			".PX...XP."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 8, '.PX...XP.', matches row 8 of level 542.
		tempLevelInfo.iLevel = 543;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....P....",
			"X.......X",
			"..CP.PC..",
			"C.......C",
			".........",
			".I..P..I.",
			".........",
			"....X....",
			".PX...XP."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Five rows are empty, and row 5, 'XPXIPIXPX', is a palindrome.
		tempLevelInfo.iLevel = 544;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".........",
			"..C...C..",
			"C.......C",
			".........",
			"XPXIPIXPX",
			".........",
			".........",
			".PXIPIXP."
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 8, 'PXIPIPIXP', alternates 'P' and 'I' between 'X'.
		tempLevelInfo.iLevel = 545;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"....I....",
			".C.....C.",
			".........",
			"..X...X..",
			"XP..C..PX",
			".........",
			"....C....",
			"PXIPIPIXP"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 3, 'X.X...X.X', has four 'X'.
		tempLevelInfo.iLevel = 546;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....I....",
			"....C....",
			".C.....C.",
			"X.X...X.X",
			"....I....",
			"...P.P...",
			".........",
			".I..C..I.",
			"P.XPXPX.P"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Rows 0, 1 and 7 are the same strings as level 546's, but row 8 ends in 'X'
		// rather than 'P'.
		tempLevelInfo.iLevel = 547;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....I....",
			"....C....",
			"C.......C",
			"..X...X..",
			".P..I..P.",
			".........",
			"..P...P..",
			".I..C..I.",
			"X.XPXPX.X"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 8, 'XIXPIPXIX', is a palindrome with three 'X' on each side.
		tempLevelInfo.iLevel = 548;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"..C...C..",
			"C...I...C",
			".........",
			"P..X.X..P",
			".........",
			".P.....P.",
			"....X....",
			"XIXPIPXIX"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 8, 'XIPPPPPIX', is identical to row 8 of level 525.
		tempLevelInfo.iLevel = 549;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"C.X...X.C",
			".........",
			"...C.C...",
			".X.X.X.X.",
			".........",
			".........",
			".I.P.P.I.",
			"XIPPPPPIX"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Row 7, '.PP...PP.', and row 8, 'XIIXPXIIX', are mirrored.
		tempLevelInfo.iLevel = 550;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".P..P..P.",
			"C.......C",
			"..X...X..",
			"...C.C...",
			"P.......P",
			"....P....",
			".........",
			".PP...PP.",
			"XIIXPXIIX"
		};
		tempLevelInfo.sBaseObj = "S20,S";
		tempLevelInfo.sSpecialObj = "T3,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Levels 551–560 use 'S20,S20,S' with 'T3,D'. In 551–559 row 8 is always
		// 'PIPIPIPIP'.
		tempLevelInfo.iLevel = 551;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".X.....X.",
			".........",
			"..X...X..",
			".........",
			".........",
			"...C.C...",
			"CPIPIPIPC",
			"PIPIPIPIP"
		};
		// Three tokens, two numbered 'S20' and one bare 'S', the same goal as 501–520.
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 5, '..I.I.I..', and row 6, '.P.P.P.P.', alternate letters with '.'.
		tempLevelInfo.iLevel = 552;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"...C.C...",
			"C..X.X..C",
			"X.......X",
			"...P.P...",
			"..I.I.I..",
			".P.P.P.P.",
			".........",
			"PIPIPIPIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 5, 'X..III..X', has three 'I' in the middle.
		tempLevelInfo.iLevel = 553;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"...C.C...",
			".C.X.X.C.",
			".........",
			".PP.P.PP.",
			"X..III..X",
			"....P....",
			".........",
			"PIPIPIPIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Rows 0 to 2 match level 553's.
		tempLevelInfo.iLevel = 554;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"...C.C...",
			".C.X.X.C.",
			"..I.I.I..",
			"XP.P.P.PX",
			".........",
			"..P...P..",
			".........",
			"PIPIPIPIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 1, '.C.....I.', is not mirrored, so this layout is not left-right
		// symmetric.
		tempLevelInfo.iLevel = 555;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".X.....X.",
			".C.....I.",
			".I..P..C.",
			".X.CIC.X.",
			"....P....",
			".........",
			".P.P.P.P.",
			".........",
			"PIPIPIPIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Rows 1 and 5 are both '....C....'.
		tempLevelInfo.iLevel = 556;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..X...X..",
			"....C....",
			".C.....C.",
			"PX.C.C.XP",
			"..P.I.P..",
			"....C....",
			".P.....P.",
			".........",
			"PIPIPIPIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Row 3, 'PX..I..XP', centres an 'I'.
		tempLevelInfo.iLevel = 557;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".C.....C.",
			"....C....",
			"C.......C",
			"PX..I..XP",
			"..P...P..",
			".X..C..X.",
			"...P.P...",
			".........",
			"PIPIPIPIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Rows 6 and 7 are empty; row 3, '..PXCXP..', is a palindrome.
		tempLevelInfo.iLevel = 558;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"....C....",
			"..C...C..",
			"C.......C",
			"..PXCXP..",
			"P.......P",
			".XP.I.PX.",
			".........",
			".........",
			"PIPIPIPIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 7, '.P.X.X.P.', is mirrored.
		tempLevelInfo.iLevel = 559;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...C.C...",
			".........",
			"C...I...C",
			"..C...C..",
			"PX.P.P.XP",
			".........",
			".........",
			".P.X.X.P.",
			"PIPIPIPIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Unlike 551–559, row 8 here is 'IPPIPIPPI'.
		tempLevelInfo.iLevel = 560;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".C.....C.",
			".X.....X.",
			"C...P...C",
			"..C.I.C..",
			"P...P...P",
			"...X.X...",
			".X.....X.",
			".........",
			"IPPIPIPPI"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Levels 561–570 use 'S20,S,S' with 'B,T3,D'.
		tempLevelInfo.iLevel = 561;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			".C.I.I.C.",
			"....P....",
			"..C...C..",
			"....I....",
			".C..P..C.",
			".........",
			".........",
			"XPIPIPIPX"
		};
		// Three tokens: numbered 'S20' and two bare 'S'.
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 8, 'XPIPPPIPX', has five 'P'.
		tempLevelInfo.iLevel = 562;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".I.....I.",
			"....P....",
			"...C.C...",
			"C.P...P.C",
			"....I....",
			".C.P.P.C.",
			".........",
			"....I....",
			"XPIPPPIPX"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 8, 'XPIPXPIPX', has 'X' at columns 0, 4 and 8.
		tempLevelInfo.iLevel = 563;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".I.....I.",
			"...C.C...",
			"C..P.P..C",
			".X.....X.",
			"..C...C..",
			".........",
			".........",
			"..P.I.P..",
			"XPIPXPIPX"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 8, 'XPPPXPPPX', holds six 'P'.
		tempLevelInfo.iLevel = 564;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...P.P...",
			"...C.C...",
			"C..I.I..C",
			".........",
			".X..I..X.",
			".C.P.P.C.",
			"....I....",
			"..I...I..",
			"XPPPXPPPX"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Rows 3 and 5 are both '.I.....I.'.
		tempLevelInfo.iLevel = 565;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P...C...P",
			"..C...C..",
			"C...C...C",
			".I.....I.",
			"X..P.P..X",
			".I.....I.",
			"..I...I..",
			".........",
			"PXPPXPPXP"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 8 repeats level 565's 'PXPPXPPXP', but rows 1 and 4 break the mirror.
		tempLevelInfo.iLevel = 566;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".P..C..P.",
			"..CP.PI..",
			"I...I...I",
			"..X...X..",
			"...I.C...",
			"C.......C",
			"..C...I..",
			".........",
			"PXPPXPPXP"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Same row 8 as 565 and 566; row 3, '..II.CI..', is not mirrored.
		tempLevelInfo.iLevel = 567;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P.......P",
			"..C...I..",
			"I...X...C",
			"..II.CI..",
			".C.....I.",
			"...PXP...",
			".........",
			".C.....C.",
			"PXPPXPPXP"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 8, 'PXPIXIPXP', is a palindrome.
		tempLevelInfo.iLevel = 568;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...C.C...",
			"X.......X",
			"C..I.I..C",
			".I.....I.",
			".........",
			"..P...P..",
			".........",
			".C.P.P.C.",
			"PXPIXIPXP"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Row 7, '.P.I.I.P.', is mirrored.
		tempLevelInfo.iLevel = 569;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C.......C",
			"..X.I.X..",
			"...C.C...",
			".........",
			"....I....",
			"...P.P...",
			".C.....C.",
			".P.I.I.P.",
			"PXIPXPIXP"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 7, '.CXI.IXC.', and row 8, 'PPIPXPIPP', are palindromes.
		tempLevelInfo.iLevel = 570;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..C.X.C..",
			".........",
			".C.....C.",
			"..X...X..",
			".P.....P.",
			"I...X...I",
			".........",
			".CXI.IXC.",
			"PPIPXPIPP"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "B,T3,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Levels 571–580 use 'S20,S20,S' with the two-token special string 'B,D'.
		tempLevelInfo.iLevel = 571;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"..P.I.P..",
			"C.......C",
			".........",
			"..C...C..",
			"CP..I..PC",
			"X.......X",
			".........",
			"PXPXIXPXP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Rows 0 and 1 are not mirrored; row 8, 'XPPXIXPPX', is.
		tempLevelInfo.iLevel = 572;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..P...C..",
			"C.C...P.C",
			".........",
			".........",
			"I.C...C.I",
			"XP.....PX",
			".........",
			"....I....",
			"XPPXIXPPX"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 8, 'XIXPPPXIX', is a palindrome.
		tempLevelInfo.iLevel = 573;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P.......P",
			"...C.C...",
			".........",
			".C.....C.",
			".XP...PX.",
			"I.......I",
			".........",
			"C..IPI..C",
			"XIXPPPXIX"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Rows 0, 5 and 7 start and end with 'C'; row 8, 'XIPXIPXPX', is not
		// mirrored.
		tempLevelInfo.iLevel = 574;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C.......C",
			"..PI.IP..",
			".X.....X.",
			".........",
			"..P...P..",
			"C.......C",
			".........",
			"C..IPI..C",
			"XIPXIPXPX"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 4, '.CX...XI.', and row 5, 'I.......C', place different letters at
		// mirrored columns.
		tempLevelInfo.iLevel = 575;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C.......C",
			"....I....",
			"I..P.P..I",
			".........",
			".CX...XI.",
			"I.......C",
			"..P...P..",
			"...C.C...",
			"PXXPIPXXP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 8, 'PIXIIIXIP', is a palindrome with five 'I'.
		tempLevelInfo.iLevel = 576;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..C...C..",
			"..P...P..",
			"C...I...C",
			".........",
			"XC.X.X.CX",
			".........",
			".P.....P.",
			"...P.P...",
			"PIXIIIXIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 8, 'PXIIXIIXP', is the same string as row 8 of level 578.
		tempLevelInfo.iLevel = 577;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"...C.I...",
			"C.......C",
			"..P.C.P..",
			"X.......X",
			"..XI.CX..",
			".P.....P.",
			"....C....",
			"..P...P..",
			"PXIIXIIXP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Every row is mirrored; row 5 is 'P..P.P..P'.
		tempLevelInfo.iLevel = 578;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"..C...C..",
			"X.P.I.P.X",
			".........",
			".C.I.I.C.",
			"P..P.P..P",
			"..X...X..",
			"..C...C..",
			"PXIIXIIXP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Row 8, 'PIXIXIXIP', alternates 'I' and 'X' between 'P'.
		tempLevelInfo.iLevel = 579;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C...I...C",
			"...I.I...",
			".C.....C.",
			"...C.C...",
			"..P...P..",
			"X.......X",
			".P.X.X.P.",
			"..IP.PI..",
			"PIXIXIXIP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 3, 'X..I.C..X', is not mirrored.
		tempLevelInfo.iLevel = 580;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..C...C..",
			"P.......P",
			".........",
			"X..I.C..X",
			".C.....C.",
			".PX...XP.",
			"...P.P...",
			"P.I.C.I.P",
			"XIPIXIPIX"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "B,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Levels 581–590 use 'S20,S,S' with 'I,D'. Row 4 centres 'CPI', row 5
		// centres 'IPC'.
		tempLevelInfo.iLevel = 581;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".CX...XC.",
			"...P.P...",
			".C.....C.",
			".P.....P.",
			"I..CPI..I",
			"...IPC...",
			"..P...P..",
			".X.....X.",
			"PI.X.X.IP"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 7, '.X.X.X.X.', alternates four 'X'.
		tempLevelInfo.iLevel = 582;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".C.P.P.C.",
			"..X...X..",
			"I.C...C.I",
			"...P.P...",
			".P.....P.",
			"C..I.I..C",
			"..P...P..",
			".X.X.X.X.",
			"PI.....IP"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 0, '.C.P.P.C.', is the same string as row 0 of level 582.
		tempLevelInfo.iLevel = 583;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".C.P.P.C.",
			".X.....X.",
			"C.......C",
			"..I...I..",
			".P..C..P.",
			"...P.P...",
			".X..C..X.",
			"...P.P...",
			"PIXI.IXIP"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Rows 7 and 8 both start and end with 'I'.
		tempLevelInfo.iLevel = 584;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.......X",
			"..C.P.C..",
			"C.P...P.C",
			".........",
			".C.P.P.C.",
			".P.....P.",
			".X.....X.",
			"IXP...PXI",
			"IP.IXI.PI"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Row 8, 'X.IPXPI.X', is a palindrome.
		tempLevelInfo.iLevel = 585;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X.C...C.X",
			"C.......C",
			"...P.P...",
			".P.....P.",
			".CP...PC.",
			"....P....",
			"X..I.I..X",
			"I.P...P.I",
			"X.IPXPI.X"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 0, '.CX...XC.', is identical to row 0 of level 581.
		tempLevelInfo.iLevel = 586;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".CX...XC.",
			"....P....",
			".PC...CP.",
			".........",
			"C..P.P..C",
			"PX.....XP",
			"I..IXI..I",
			"...P.P...",
			"XPI...IPX"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Rows 0 and 7 both centre 'PCP'.
		tempLevelInfo.iLevel = 587;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"X..PCP..X",
			".........",
			"..C...C..",
			"XP..I..PX",
			".........",
			"P.PI.IP.P",
			"C...P...C",
			"...PCP...",
			"XPIXIXIPX"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 8, 'XIXPIPXIX', is mirrored.
		tempLevelInfo.iLevel = 588;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".X..C..X.",
			".C.....C.",
			"..P...P..",
			"P...I...P",
			"CX.....XC",
			"..I.P.I..",
			".P.P.P.P.",
			"P...C...P",
			"XIXPIPXIX"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Row 0 is empty; row 8, 'IPXPIPXPI', is a palindrome.
		tempLevelInfo.iLevel = 589;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".........",
			"..C...C..",
			"..P.C.P..",
			"CX.....XC",
			"PX..I..XP",
			"..P...P..",
			"P..IPI..P",
			"..X.C.X..",
			"IPXPIPXPI"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Rows 1 and 6 are both 'C.......C'.
		tempLevelInfo.iLevel = 590;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..X.I.X..",
			"C.......C",
			"..C...C..",
			"..P...P..",
			"P.X.X.X.P",
			".P.....P.",
			"C.......C",
			"XPIXPXIPX",
			"I.PPIPP.I"
		};
		tempLevelInfo.sBaseObj = "S20,S,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Levels 591–600 use 'S20,S20,S' with 'I,D'. Row 7, '.....C...', is row 1
		// reversed.
		tempLevelInfo.iLevel = 591;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C...P...C",
			"...C.....",
			"..X..CX..",
			"..CP.P.C.",
			"P...X...P",
			".C.P.PI..",
			"..XI..X..",
			".....C...",
			"I...P...I"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. The layout keeps 180-degree symmetry: row 8 is row 0 reversed, row 6 is
		// row 2 reversed, row 5 is row 3 reversed, and row 4, '.X.PXP.X.', reads the same either
		// way.
		tempLevelInfo.iLevel = 592;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"P.I..I..P",
			"....X....",
			"...C....C",
			"C...P.C..",
			".X.PXP.X.",
			"..C.P...C",
			"C....C...",
			"....X....",
			"P..I..I.P"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 5, '....C.P.C', is row 3 reversed.
		tempLevelInfo.iLevel = 593;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"PI..I...P",
			"..X.....C",
			".....P.X.",
			"C.P.C....",
			"...CXC...",
			"....C.P.C",
			"CX.P.....",
			"......X..",
			"P..I...IP"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Rows 7, 6 and 5 are rows 1, 2 and 3 reversed, while rows 0 and 8 differ.
		tempLevelInfo.iLevel = 594;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C...I...C",
			".PX..X.P.",
			"....C..X.",
			".X..P.P..",
			"C..CXC..C",
			"..P.P..X.",
			".X..C....",
			".P.X..XP.",
			"I...I...I"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 1. Rows 1 and 7 are both '.PX...XP.', and row 5 is row 3 reversed.
		tempLevelInfo.iLevel = 595;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 1;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C..I....C",
			".PX...XP.",
			".X..C..X.",
			"C..P.P...",
			"..C...C..",
			"...P.P..C",
			".X..C..X.",
			".PX...XP.",
			"I..I....I"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 3. Row 8, '...X.X.C.', is row 0 reversed.
		tempLevelInfo.iLevel = 596;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 3;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			".C.X.X...",
			"...I....C",
			"..P..CP..",
			"X.C.P..CX",
			"...P.P...",
			"XC..P.C.X",
			"..PI..P..",
			"I....C...",
			"...X.X.C."
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 5. Row 5, '..P......', is row 3 reversed.
		tempLevelInfo.iLevel = 597;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 5;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"..X...XC.",
			"CP..I..P.",
			"X.CP..C.X",
			"......P..",
			".C..P..C.",
			"..P......",
			"X.C..PC.X",
			".P..I..PI",
			".IX...X.."
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 6. Row 6, '...PXC...', is row 2 reversed.
		tempLevelInfo.iLevel = 598;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 6;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C...X...C",
			".P...C.P.",
			"...CXP...",
			".CP...C..",
			"X.X.P.X.X",
			"..I...PC.",
			"...PXC...",
			".P.I...P.",
			"I...X...I"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 4. Row 4, 'X.X.X.X.X', holds five 'X', out of nine 'X' in the whole layout.
		tempLevelInfo.iLevel = 599;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 4;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C..CXC..C",
			".P..X..P.",
			"...P..P..",
			"C.P.P...C",
			"X.X.X.X.X",
			"C...P.P.C",
			"..P..P...",
			".P..X..P.",
			"I..IXI..I"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

		// Colour set 2. Row 5 is row 3 reversed, and rows 2 and 6 are both '..P...P..'.
		tempLevelInfo.iLevel = 600;
		tempLevelInfo.iBoardSize = 9;
		tempLevelInfo.iColorSet = 2;
		tempLevelInfo.iMoveCount = 35;
		tempLevelInfo.iFreeItem = 2;
		tempLevelInfo.isMouseOn = true;
		tempLevelInfo.isSpiderOn = true;
		tempLevelInfo.sLevelObjectList = new string[9]
		{
			"C......PC",
			"P.C.X.C..",
			"..P...P..",
			"C.XP.P.C.",
			".X..X..X.",
			".C.P.PX.C",
			"..P...P..",
			"P...X...P",
			"IX.I.I.XI"
		};
		tempLevelInfo.sBaseObj = "S20,S20,S";
		tempLevelInfo.sSpecialObj = "I,D";
		// The last Add. With it the table holds 162 keys: 400, 401 and 441 through 600.
		cLevelInfo.Add(tempLevelInfo.iLevel, tempLevelInfo);

	}

}
