/*
 * Works out which objects sit on the board for the current LevelNum and returns them as an int[,].
 * Saved entries in cLevelInfo are checked first and win over everything else. Failing that, a long
 * chain of equality tests picks a built-in layout. That layout is either an int[,] literal,
 * returned as written with one type, row, column triple per inner brace, or an array of text rows
 * passed to LevelObjectCoverter, whose int[,] result is returned unchanged. Numbers at or below 4
 * give null, and numbers with no branch are logged through GalsafenDebug before also giving null;
 * nothing is written to shared state.
 */
using UnityEngine;

public partial class LevelManager : MonoSingleton<LevelManager>
{
	/// <summary>
	/// Reads LevelNum and cLevelInfo but changes neither, so calling it twice for the same level
	/// gives equal results. Every branch builds its array from a literal on each call, so a caller
	/// that edits the returned array does not change what the next call returns. The tests run
	/// strictly top to bottom, so level 440 is compared against every number from 5 to 439 before
	/// its own branch is reached.
	/// </summary>
	int[,] LevelObject()
	{
		// This check comes before everything else, so a saved entry replaces the built-in layout
		// for any number. That includes levels 1 to 4, which would otherwise give null, and
		// numbers above 440, which would otherwise be logged. A saved sLevelObjectList goes
		// through the same LevelObjectCoverter as the inline text grids further down, so it has to
		// be in a form that method accepts.
		if (cLevelInfo.ContainsKey(LevelNum))
			return LevelObjectCoverter(cLevelInfo[LevelNum].sLevelObjectList);
		// Zero and negative numbers also land here, so they return null without reaching the log
		// call at the end. A caller that receives null therefore cannot tell, from the return
		// value alone, an early level from a number that matched nothing.
		if (LevelNum <= 4) return null;
		// This is the first built-in text grid. It has eight strings of eight characters, and the
		// only letter besides '.' is 'B'. Two B's sit in string 3, at characters 3 and 5, and two
		// in string 4, at characters 2 and 4.
		if (LevelNum == 5)
		{
			string[] str = new string[]{
			    "........",
			    "........",
			    "........",
			    "...B.B..",
			    "..B.B...",
			    "........",
			    "........",
			    "........"
			  };
			// How a character becomes an entry is decided entirely inside LevelObjectCoverter.
			// This branch only chooses which strings that method receives, and it passes the
			// int[,] back unchanged.
			return LevelObjectCoverter(str);
		}
		// Same eight-by-eight text form as level 5, with six B's. They are at characters 1, 3 and
		// 6 of string 3 and at characters 1, 4 and 6 of string 4.
		if (LevelNum == 6)
		{
			string[] str = new string[]{
			    "........",
			    "........",
			    "........",
			    ".B.B..B.",
			    ".B..B.B.",
			    "........",
			    "........",
			    "........"
			  };
			// A grid branch and a literal branch both end by returning an int[,], so whatever
			// calls this method cannot tell which form a level was written in.
			return LevelObjectCoverter(str);
		}
		// This is the first literal list. Each inner brace is one entry of type, row and column,
		// so this 6-by-3 array places six type-0 entries; {0,1,4}, for example, is type 0 at row
		// 1, column 4. Levels 7 to 17 use type 0 only.
		if (LevelNum == 7)
		{
			// For every literal in this method, GetLength(1) of the result is 3 and GetLength(0)
			// is the number of inner braces; here that is 6.
			return new int[,]{
        {0,1,4},{0,3,3},{0,3,4},{0,4,3},{0,4,4},{0,6,3}
      };
		}
		// Eight type-0 entries, two in each of rows 2, 3, 4 and 5, with columns alternating
		// between the pairs 3,5 and 2,4.
		if (LevelNum == 8)
		{
			return new int[,]{
        {0,2,3},{0,2,5},{0,3,2},{0,3,4},{0,4,3},{0,4,5},{0,5,2},{0,5,4}
      };
		}
		// The eight cells reflect onto each other under row r to 7 minus r and under column c to 7
		// minus c; {0,1,1}, for example, pairs with {0,6,1} and {0,1,6}. Row and column indices in
		// these lists stay between 0 and 7 until level 273, the first list that uses index 8.
		if (LevelNum == 9)
		{
			return new int[,]{
        {0,1,1},{0,1,6},{0,2,2},{0,2,5},{0,5,2},{0,5,5},{0,6,1},{0,6,6}
      };
		}
		// The same eight cells as level 9 plus the centre block {3,3}, {3,4}, {4,3} and {4,4}.
		// That gives 12 entries, so GetLength(0) of the result is 12.
		if (LevelNum == 10)
		{
			return new int[,]{
        {0,1,1},{0,1,6},{0,2,2},{0,2,5},{0,3,3},{0,3,4},{0,4,3},{0,4,4},
        {0,5,2},{0,5,5},{0,6,1},{0,6,6}
      };
		}
		// Three 2-by-2 blocks of type 0 along the anti-diagonal: rows 1–2 at columns 5–6, rows 3–4
		// at columns 3–4, and rows 5–6 at columns 1–2. That makes 12 entries.
		if (LevelNum == 11)
		{
			return new int[,]{
        {0,1,5},{0,1,6},{0,2,5},{0,2,6},{0,3,3},{0,3,4},{0,4,3},{0,4,4},
        {0,5,1},{0,5,2},{0,6,1},{0,6,2}
      };
		}
		// Keeps level 11's centre block but moves the outer blocks outward. {0,6},{0,7} and
		// {7,0},{7,1} sit on the edge rows, while {2,5},{2,6} and {5,1},{5,2} stay close to the
		// centre.
		if (LevelNum == 12)
		{
			return new int[,]{
        {0,0,6},{0,0,7},{0,2,5},{0,2,6},{0,3,3},{0,3,4},{0,4,3},{0,4,4},
        {0,5,1},{0,5,2},{0,7,0},{0,7,1}
      };
		}
		// 16 entries: a pair of cells in each corner of rows 0 and 7, the centre 2-by-2 block, and
		// the four cells {2,2}, {2,5}, {5,2} and {5,5}. Level 81 later reuses exactly these 16
		// type-0 cells.
		if (LevelNum == 13)
		{
			return new int[,]{
        {0,0,0},{0,0,1},{0,0,6},{0,0,7},{0,2,2},{0,2,5},{0,3,3},{0,3,4},
        {0,4,3},{0,4,4},{0,5,2},{0,5,5},{0,7,0},{0,7,1},{0,7,6},{0,7,7}
      };
		}
		// 16 entries, and every cell (r,c) has a partner at (7−r, 7−c). For example, {0,0,4} pairs
		// with {0,7,3} and {0,3,2} pairs with {0,4,5}, so a half turn of the indices leaves the
		// set unchanged.
		if (LevelNum == 14)
		{
			return new int[,]{
        {0,0,0},{0,0,4},{0,0,7},{0,1,4},{0,2,3},{0,3,2},{0,3,3},{0,3,4},
        {0,4,3},{0,4,4},{0,4,5},{0,5,4},{0,6,3},{0,7,0},{0,7,3},{0,7,7}
      };
		}
		// Twelve cells form a plus-shaped block over rows 2 to 5 (2, 4, 4 and 2 cells per row),
		// and the four corners {0,0}, {0,7}, {7,0} and {7,7} are added, giving 16 entries.
		if (LevelNum == 15)
		{
			return new int[,]{
        {0,0,0},{0,0,7},{0,2,3},{0,2,4},{0,3,2},{0,3,3},{0,3,4},{0,3,5},
        {0,4,2},{0,4,3},{0,4,4},{0,4,5},{0,5,3},{0,5,4},{0,7,0},{0,7,7}
      };
		}
		// Twenty type-0 entries, symmetric under both row r to 7 minus r and column c to 7 minus
		// c. Level 152 later reuses exactly these 20 cells as its type-0 set.
		if (LevelNum == 16)
		{
			return new int[,]{
        {0,0,0},{0,0,7},{0,1,1},{0,1,3},{0,1,4},{0,1,6},{0,2,2},{0,2,5},
        {0,3,1},{0,3,6},{0,4,1},{0,4,6},{0,5,2},{0,5,5},{0,6,1},{0,6,3},
        {0,6,4},{0,6,6},{0,7,0},{0,7,7}
      };
		}
		// Twenty type-0 entries: four cells on each of rows 0, 1, 6 and 7, plus the centre 2-by-2
		// block. This is the last list here that holds type 0 alone.
		if (LevelNum == 17)
		{
			return new int[,]{
        {0,0,0},{0,0,2},{0,0,5},{0,0,7},{0,1,1},{0,1,3},{0,1,4},{0,1,6},
        {0,3,3},{0,3,4},{0,4,3},{0,4,4},{0,6,1},{0,6,3},{0,6,4},{0,6,6},
        {0,7,0},{0,7,2},{0,7,5},{0,7,7}
      };
		}
		// This is the first literal with type 1. The first 12 entries are type 1 and the last 8
		// are type 0, filling column 0 from row 0 to row 7, for 20 in total. Grouping entries by
		// type, as here, is a habit of the data; nothing in this method reads the order.
		if (LevelNum == 18)
		{
			return new int[,]{
        {1,0,1},{1,0,4},{1,1,5},{1,1,7},{1,2,6},{1,3,7},{1,4,7},{1,5,6},
        {1,6,5},{1,6,7},{1,7,1},{1,7,4},{0,0,0},{0,1,0},{0,2,0},{0,3,0},
        {0,4,0},{0,5,0},{0,6,0},{0,7,0}
      };
		}
		// Four type-1 entries, all in column 7 at rows 0, 2, 5 and 7. The 16 type-0 entries
		// include every row of column 2, so GetLength(0) is 4 + 16 = 20.
		if (LevelNum == 19)
		{
			return new int[,]{
        {1,0,7},{1,2,7},{1,5,7},{1,7,7},{0,0,2},{0,0,6},{0,1,2},{0,2,0},
        {0,2,2},{0,2,6},{0,3,0},{0,3,2},{0,4,0},{0,4,2},{0,5,0},{0,5,2},
        {0,5,6},{0,6,2},{0,7,2},{0,7,6}
      };
		}
		// Six type-1 entries, all in columns 5 to 7, followed by 20 type-0 entries spread over
		// columns 0 to 4. That is 26 rows in the result.
		if (LevelNum == 20)
		{
			return new int[,]{
        {1,0,5},{1,0,7},{1,1,6},{1,6,6},{1,7,5},{1,7,7},{0,0,4},{0,1,3},
        {0,1,4},{0,2,0},{0,2,3},{0,2,4},{0,3,0},{0,3,1},{0,3,2},{0,3,3},
        {0,4,0},{0,4,1},{0,4,2},{0,4,3},{0,5,0},{0,5,3},{0,5,4},{0,6,3},
        {0,6,4},{0,7,4}
      };
		}
		// Six type-1 entries in columns 3 and 6 followed by 16 type-0 entries, 22 in all. The
		// type-0 cells reflect under row r to 7 minus r; for example, {0,1,5} pairs with {0,6,5}.
		if (LevelNum == 21)
		{
			return new int[,]{
        {1,0,3},{1,0,6},{1,2,6},{1,5,6},{1,7,3},{1,7,6},{0,0,0},{0,1,0},
        {0,1,1},{0,1,5},{0,1,6},{0,2,5},{0,3,2},{0,3,3},{0,4,2},{0,4,3},
        {0,5,5},{0,6,0},{0,6,1},{0,6,5},{0,6,6},{0,7,0}
      };
		}
		// Twelve type-1 and twelve type-0 entries, 24 rows in all. The type-1 set includes an L of
		// three cells in the top-left and bottom-left corners and single cells at {0,7} and {7,7}.
		if (LevelNum == 22)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,7},{1,2,4},{1,2,5},{1,3,2},{1,4,2},{1,5,4},
        {1,5,5},{1,7,0},{1,7,1},{1,7,7},{0,0,6},{0,1,0},{0,1,7},{0,2,0},
        {0,2,2},{0,2,3},{0,5,0},{0,5,2},{0,5,3},{0,6,0},{0,6,7},{0,7,6}
      };
		}
		// 32 entries, 16 of each type. Type 1 takes the corner L's plus a diagonal run through
		// {2,5}, {3,4}, {4,4} and {5,5}, and type 0 takes most of rows 0 and 7 plus two blocks in
		// columns 1–2.
		if (LevelNum == 23)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,6},{1,0,7},{1,1,0},{1,1,7},{1,2,5},{1,3,4},
        {1,4,4},{1,5,5},{1,6,0},{1,6,7},{1,7,0},{1,7,1},{1,7,6},{1,7,7},
        {0,0,2},{0,0,3},{0,0,4},{0,0,5},{0,1,1},{0,1,2},{0,3,1},{0,3,2},
        {0,4,1},{0,4,2},{0,6,1},{0,6,2},{0,7,2},{0,7,3},{0,7,4},{0,7,5}
      };
		}
		// Ten type-1 entries, including all of column 0 except rows 2 to 5 and the column-3 cells
		// at rows 1, 2, 5 and 6. They are followed by 18 type-0 entries, 28 in total.
		if (LevelNum == 24)
		{
			return new int[,]{
        {1,0,0},{1,0,7},{1,1,0},{1,1,3},{1,2,3},{1,5,3},{1,6,0},{1,6,3},
        {1,7,0},{1,7,7},{0,0,1},{0,0,2},{0,0,3},{0,0,6},{0,2,5},{0,3,2},
        {0,3,3},{0,3,4},{0,3,5},{0,4,2},{0,4,3},{0,4,4},{0,4,5},{0,5,5},
        {0,7,1},{0,7,2},{0,7,3},{0,7,6}
      };
		}
		if (LevelNum == 25)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,7},{1,1,0},{1,2,3},{1,3,2},{1,3,5},{1,4,2},
        {1,4,5},{1,5,4},{1,6,0},{1,7,0},{1,7,1},{1,7,7},{0,0,2},{0,1,2},
        {0,1,4},{0,2,4},{0,3,3},{0,3,4},{0,3,6},{0,4,3},{0,4,4},{0,4,6},
        {0,5,3},{0,6,2},{0,6,3},{0,7,2}
      };
		}
		// The twelve type-1 entries form an L of three cells in each corner, such as {0,0}, {0,1}
		// and {1,0}. The sixteen type-0 entries form four 2-by-2 blocks at the middle of each
		// edge, 28 rows in all. Level 76 later uses these same twelve corner cells with type 3.
		if (LevelNum == 26)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,6},{1,0,7},{1,1,0},{1,1,7},{1,6,0},{1,6,7},
        {1,7,0},{1,7,1},{1,7,6},{1,7,7},{0,0,3},{0,0,4},{0,1,3},{0,1,4},
        {0,3,0},{0,3,1},{0,3,6},{0,3,7},{0,4,0},{0,4,1},{0,4,6},{0,4,7},
        {0,6,3},{0,6,4},{0,7,3},{0,7,4}
      };
		}
		if (LevelNum == 27)
		{
			return new int[,]{
        {1,0,1},{1,0,6},{1,1,0},{1,1,7},{1,2,3},{1,2,4},{1,5,3},{1,5,4},
        {1,6,0},{1,6,7},{1,7,1},{1,7,6},{0,0,3},{0,0,4},{0,3,0},{0,3,3},
        {0,3,4},{0,3,7},{0,4,0},{0,4,3},{0,4,4},{0,4,7},{0,7,3},{0,7,4}
      };
		}
		// Eight type-1 entries: the four corners and {2,2}, {2,5}, {5,2} and {5,5}. The sixteen
		// type-0 entries fill columns 2 and 5 at rows 0, 1, 6 and 7, plus a 2-by-4 block across
		// rows 3–4 and columns 2–5, 24 in total.
		if (LevelNum == 28)
		{
			return new int[,]{
        {1,0,0},{1,0,7},{1,2,2},{1,2,5},{1,5,2},{1,5,5},{1,7,0},{1,7,7},
        {0,0,2},{0,0,5},{0,1,2},{0,1,5},{0,3,2},{0,3,3},{0,3,4},{0,3,5},
        {0,4,2},{0,4,3},{0,4,4},{0,4,5},{0,6,2},{0,6,5},{0,7,2},{0,7,5}
      };
		}
		// Eight type-1 entries in columns 0, 3, 4 and 5, then ten type-0 entries. The type-0 set
		// is all of column 1 from row 0 to 7 plus {1,3} and {6,3}, giving 18 rows.
		if (LevelNum == 29)
		{
			return new int[,]{
        {1,0,3},{1,1,5},{1,2,5},{1,3,4},{1,4,4},{1,5,5},{1,6,5},{1,7,3},
        {0,0,1},{0,1,1},{0,1,3},{0,2,1},{0,3,1},{0,4,1},{0,5,1},{0,6,1},
        {0,6,3},{0,7,1}
      };
		}
		// Thirteen type-1 and eighteen type-0 entries make an odd total of 31. Row 0 holds type 1
		// at columns 0, 1, 5 and 7, while row 7 holds it at 0, 1, 3, 5 and 7, so the list is not
		// symmetric top to bottom.
		if (LevelNum == 30)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,5},{1,0,7},{1,2,0},{1,2,7},{1,5,0},{1,5,7},
        {1,7,0},{1,7,1},{1,7,3},{1,7,5},{1,7,7},{0,0,2},{0,0,3},{0,0,4},
        {0,1,1},{0,1,2},{0,1,4},{0,2,2},{0,2,3},{0,3,2},{0,4,2},{0,4,3},
        {0,5,2},{0,6,1},{0,6,2},{0,6,3},{0,6,4},{0,7,2},{0,7,4}
      };
		}
		// The twelve type-0 entries are exactly level 10's twelve cells. Eight type-1 entries come
		// before them, two at each corner area and four next to rows 1, 2, 5 and 6, for 20 in
		// total.
		if (LevelNum == 31)
		{
			return new int[,]{
        {1,0,6},{1,0,7},{1,1,2},{1,2,1},{1,5,1},{1,6,2},{1,7,6},{1,7,7},
        {0,1,1},{0,1,6},{0,2,2},{0,2,5},{0,3,3},{0,3,4},{0,4,3},{0,4,4},
        {0,5,2},{0,5,5},{0,6,1},{0,6,6}
      };
		}
		// Ten type-1 entries scattered around the edges, then six type-0 entries in a ring around
		// the centre: {2,4}, {3,3}, {3,5}, {4,2}, {4,4} and {5,3}. GetLength(0) is 16.
		if (LevelNum == 32)
		{
			return new int[,]{
        {1,0,2},{1,1,3},{1,3,0},{1,3,2},{1,3,6},{1,4,1},{1,4,5},{1,4,7},
        {1,6,4},{1,7,5},{0,2,4},{0,3,3},{0,3,5},{0,4,2},{0,4,4},{0,5,3}
      };
		}
		// Type 1 fills all eight cells of rows 0 and 7 and most of columns 0 and 7, skipping
		// column 7 at rows 2 and 5. That is 26 entries, plus four type-0 entries, for 30. Level 65
		// repeats all 30 entries and adds eight more.
		if (LevelNum == 33)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,2},{1,0,3},{1,0,4},{1,0,5},{1,0,6},{1,0,7},
        {1,1,0},{1,1,7},{1,2,0},{1,3,0},{1,3,7},{1,4,0},{1,4,7},{1,5,0},
        {1,6,0},{1,6,7},{1,7,0},{1,7,1},{1,7,2},{1,7,3},{1,7,4},{1,7,5},
        {1,7,6},{1,7,7},{0,1,4},{0,3,3},{0,4,4},{0,6,3}
      };
		}
		// Type 1 fills column 0 for every row and adds edge cells elsewhere, 18 entries. Four
		// type-0 entries follow at {1,3}, {1,5}, {6,3} and {6,5}, 22 in total.
		if (LevelNum == 34)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,5},{1,0,7},{1,1,0},{1,2,0},{1,2,7},{1,3,0},
        {1,3,6},{1,4,0},{1,4,6},{1,5,0},{1,5,7},{1,6,0},{1,7,0},{1,7,1},
        {1,7,5},{1,7,7},{0,1,3},{0,1,5},{0,6,3},{0,6,5}
      };
		}
		// Text grid whose last string is eight X's. X also sits at characters 0 and 7 of strings 3
		// to 6, and the first string is all '.'. Each string reads the same left to right as right
		// to left.
		if (LevelNum == 35)
		{
			string[] str = new string[]{
			    "........",
			    "I......I",
			    "I......I",
			    "XBI..IBX",
			    "XB....BX",
			    "X......X",
			    "X......X",
			    "XXXXXXXX"
			  };
			return LevelObjectCoverter(str);
		}
		// This is the first literal with type 2. Its six type-2 entries come last, after ten
		// type-1 and six type-0 entries, for 22 in total. Type 2 sits in pairs near the corners:
		// {0,1},{0,2}, {7,1},{7,2}, and the single cells {1,5} and {6,5}.
		if (LevelNum == 36)
		{
			return new int[,]{
        {1,0,3},{1,0,4},{1,0,5},{1,0,6},{1,2,4},{1,5,4},{1,7,3},{1,7,4},
        {1,7,5},{1,7,6},{0,1,3},{0,2,2},{0,2,5},{0,5,2},{0,5,5},{0,6,3},
        {2,0,1},{2,0,2},{2,1,5},{2,6,5},{2,7,1},{2,7,2}
      };
		}
		// Twelve type-1, six type-0 and eight type-2 entries, 26 in total. The type-2 entries
		// include two three-cell runs, row 2 and row 5 at columns 3 to 5.
		if (LevelNum == 37)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,6},{1,0,7},{1,1,0},{1,3,2},{1,4,2},{1,6,0},
        {1,7,0},{1,7,1},{1,7,6},{1,7,7},{0,1,3},{0,1,5},{0,3,3},{0,4,3},
        {0,6,3},{0,6,5},{2,1,7},{2,2,3},{2,2,4},{2,2,5},{2,5,3},{2,5,4},
        {2,5,5},{2,6,7}
      };
		}
		// Type 1 fills rows 0 and 7 completely, 16 cells, plus six more near the edges and in
		// column 3, for 22. Six type-0 and four type-2 entries follow, so the result has 32 rows.
		if (LevelNum == 38)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,2},{1,0,3},{1,0,4},{1,0,5},{1,0,6},{1,0,7},
        {1,1,0},{1,1,7},{1,2,3},{1,5,3},{1,6,0},{1,6,7},{1,7,0},{1,7,1},
        {1,7,2},{1,7,3},{1,7,4},{1,7,5},{1,7,6},{1,7,7},{0,1,3},{0,1,5},
        {0,3,1},{0,4,1},{0,6,3},{0,6,5},{2,2,2},{2,3,4},{2,4,4},{2,5,2}
      };
		}
		// String k reversed equals string 7 minus k; for example, "XX....BX" reversed is the last
		// string, "XB....XX". Strings 3 and 4 are all '.'.
		if (LevelNum == 39)
		{
			string[] str = new string[]{
			    "XX....BX",
			    "X....BIX",
			    "XX...IBX",
			    "........",
			    "........",
			    "XBI...XX",
			    "XIB....X",
			    "XB....XX"
			  };
			return LevelObjectCoverter(str);
		}
		// The first and last strings are both "XX....XX", and string 1 reversed equals string 6.
		// The other strings pair less neatly, so the grid is not symmetric as a whole.
		if (LevelNum == 40)
		{
			string[] str = new string[]{
			    "XX....XX",
			    "X..B..IX",
			    ".B....IB",
			    "...X...I",
			    "I...X...",
			    ".I.....B",
			    "XI..B..X",
			    "XX....XX"
			  };
			return LevelObjectCoverter(str);
		}
		// Type 1 takes the pairs at each end of rows 0 and 7, 8 entries, and type 0 takes the
		// centre 2-by-2 block. Twelve type-2 entries ring that block along rows 2 and 5 and
		// columns 2 and 5, for 24 in total.
		if (LevelNum == 41)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,6},{1,0,7},{1,7,0},{1,7,1},{1,7,6},{1,7,7},
        {0,3,3},{0,3,4},{0,4,3},{0,4,4},{2,2,2},{2,2,3},{2,2,4},{2,2,5},
        {2,3,2},{2,3,5},{2,4,2},{2,4,5},{2,5,2},{2,5,3},{2,5,4},{2,5,5}
      };
		}
		// Each 'B' has an 'I' directly before and after it in its own string. The B's move between
		// characters 4 and 3 from string 2 to string 5, and X appears in strings 1, 2, 5 and 6.
		if (LevelNum == 42)
		{
			string[] str = new string[]{
			    "........",
			    "..X.....",
			    "...IBIX.",
			    "..IBI...",
			    "...IBI..",
			    ".XIBI...",
			    ".....X..",
			    "........"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 43)
		{
			string[] str = new string[]{
			    "X......X",
			    ".I....I.",
			    "IBI..IBI",
			    ".I....I.",
			    ".I....I.",
			    "IBI..IBI",
			    ".I....I.",
			    "X......X"
			  };
			return LevelObjectCoverter(str);
		}
		// Eight type-1 corner pairs and four type-0 entries at {1,3}, {1,4}, {6,3} and {6,4}.
		// Fourteen type-2 entries fill columns 2 and 5 near the top and bottom and two three-cell
		// runs in rows 2 and 5, 26 in total.
		if (LevelNum == 44)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,6},{1,0,7},{1,7,0},{1,7,1},{1,7,6},{1,7,7},
        {0,1,3},{0,1,4},{0,6,3},{0,6,4},{2,0,2},{2,0,5},{2,1,2},{2,1,5},
        {2,2,2},{2,2,3},{2,2,4},{2,5,3},{2,5,4},{2,5,5},{2,6,2},{2,6,5},
        {2,7,2},{2,7,5}
      };
		}
		if (LevelNum == 45)
		{
			string[] str = new string[]{
			    "I......I",
			    "BI....IB",
			    "I......I",
			    "...X....",
			    "....X...",
			    "I......I",
			    "BI....IB",
			    "I......I"
			  };
			return LevelObjectCoverter(str);
		}
		// String k equals string 7 minus k, and every string reads the same in both directions.
		// The grid is therefore unchanged if its strings or its characters are reversed.
		if (LevelNum == 46)
		{
			string[] str = new string[]{
			    "X......X",
			    "II....II",
			    ".BX..XB.",
			    "........",
			    "........",
			    ".BX..XB.",
			    "II....II",
			    "X......X"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 47)
		{
			string[] str = new string[]{
			    "....X...",
			    "B..X...B",
			    "........",
			    ".I.I.I.I",
			    "I.I.I.I.",
			    "........",
			    "B...X..B",
			    "...X...."
			  };
			return LevelObjectCoverter(str);
		}
		// The first four strings are all '.', so every letter in this grid comes from strings 4 to
		// 7. The B's are at characters 2 and 5 of string 6 and characters 1 and 6 of string 7.
		if (LevelNum == 48)
		{
			string[] str = new string[]{
			    "........",
			    "........",
			    "........",
			    "........",
			    "...II...",
			    "..I..I..",
			    ".IB..BI.",
			    "IB....BI"
			  };
			return LevelObjectCoverter(str);
		}
		// There is no type 1 here. Twenty-four type-2 entries, all in columns 0 to 4, are followed
		// by four type-0 entries at {1,0}, {1,3}, {6,0} and {6,3}, so GetLength(0) is 28.
		if (LevelNum == 49)
		{
			return new int[,]{
        {2,0,0},{2,0,1},{2,0,2},{2,0,3},{2,0,4},{2,1,1},{2,1,2},{2,1,4},
        {2,2,0},{2,2,3},{2,2,4},{2,3,4},{2,4,4},{2,5,0},{2,5,3},{2,5,4},
        {2,6,1},{2,6,2},{2,6,4},{2,7,0},{2,7,1},{2,7,2},{2,7,3},{2,7,4},
        {0,1,0},{0,1,3},{0,6,0},{0,6,3}
      };
		}
		// Six type-1, thirteen type-2 and four type-0 entries, 23 in total. Type 1 runs down the
		// right side at {0,3}, {2,5}, {3,4}, {4,4}, {5,5} and {7,3}.
		if (LevelNum == 50)
		{
			return new int[,]{
        {1,0,3},{1,2,5},{1,3,4},{1,4,4},{1,5,5},{1,7,3},{2,0,0},{2,0,2},
        {2,1,1},{2,1,3},{2,2,1},{2,2,2},{2,2,3},{2,5,1},{2,5,2},{2,5,3},
        {2,6,1},{2,6,3},{2,7,0},{0,1,0},{0,1,2},{0,6,0},{0,6,2}
      };
		}
		// Four type-1 entries, all in column 0 at rows 0, 3, 4 and 7. Ten type-2 entries include
		// the centre 2-by-2 block, and eight type-0 entries include column 7 at rows 0, 2, 5 and
		// 7, for 22.
		if (LevelNum == 51)
		{
			return new int[,]{
        {1,0,0},{1,3,0},{1,4,0},{1,7,0},{2,1,0},{2,1,4},{2,1,7},{2,3,3},
        {2,3,4},{2,4,3},{2,4,4},{2,6,0},{2,6,3},{2,6,7},{0,0,7},{0,1,3},
        {0,2,3},{0,2,7},{0,5,4},{0,5,7},{0,6,4},{0,7,7}
      };
		}
		// Type 1 covers column 0 for every row plus six more cells, 14 entries. Six type-2 entries
		// include the block at rows 3–4 and columns 2–3, and eight type-0 entries sit in columns 4
		// and 5, 28 in total.
		if (LevelNum == 52)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,2},{1,1,0},{1,1,3},{1,2,0},{1,3,0},{1,4,0},
        {1,5,0},{1,6,0},{1,6,3},{1,7,0},{1,7,1},{1,7,2},{2,1,4},{2,3,2},
        {2,3,3},{2,4,2},{2,4,3},{2,6,4},{0,0,4},{0,0,5},{0,1,5},{0,2,4},
        {0,5,4},{0,6,5},{0,7,4},{0,7,5}
      };
		}
		if (LevelNum == 53)
		{
			return new int[,]{
        {1,0,1},{1,0,3},{1,0,5},{1,0,6},{1,1,5},{1,6,5},{1,7,1},{1,7,3},
        {1,7,5},{1,7,6},{2,1,1},{2,1,3},{2,3,0},{2,4,0},{2,6,1},{2,6,3},
        {0,0,2},{0,0,4},{0,1,2},{0,1,4},{0,2,4},{0,5,2},{0,6,2},{0,6,4},
        {0,7,2},{0,7,4}
      };
		}
		if (LevelNum == 54)
		{
			return new int[,]{
        {1,0,5},{1,0,7},{1,2,7},{1,3,1},{1,4,1},{1,5,7},{1,7,5},{1,7,7},
        {2,1,2},{2,2,1},{2,5,1},{2,6,2},{0,0,2},{0,0,3},{0,1,3},{0,2,2},
        {0,2,3},{0,5,2},{0,5,3},{0,6,3},{0,7,2},{0,7,3}
      };
		}
		if (LevelNum == 55)
		{
			return new int[,]{
        {1,0,3},{1,0,4},{1,0,7},{1,7,3},{1,7,4},{1,7,7},{2,1,1},{2,2,0},
        {2,2,2},{2,3,1},{2,4,1},{2,5,0},{2,5,2},{2,6,1},{0,1,2},{0,1,3},
        {0,3,2},{0,3,3},{0,4,2},{0,4,3},{0,6,2},{0,6,3}
      };
		}
		if (LevelNum == 56)
		{
			return new int[,]{
        {1,0,6},{1,0,7},{1,3,2},{1,4,2},{1,7,6},{1,7,7},{2,2,4},{2,3,0},
        {2,3,1},{2,3,3},{2,4,0},{2,4,1},{2,4,3},{2,5,4},{0,0,3},{0,0,4},
        {0,1,3},{0,1,4},{0,2,3},{0,5,3},{0,6,3},{0,6,4},{0,7,3},{0,7,4}
      };
		}
		// In strings 1 to 6, characters 3 and 4 alternate "BI" and "IB", and strings 0 and 7 hold
		// "II" there. This gives a two-wide checkerboard column of B and I.
		if (LevelNum == 57)
		{
			string[] str = new string[]{
			    "...II...",
			    "I..BI...",
			    "I..IB...",
			    "I..BI..I",
			    "I..IB..I",
			    "...BI..I",
			    "...IB..I",
			    "...II..."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 58)
		{
			return new int[,]{
        {1,0,0},{1,0,7},{1,3,7},{1,4,7},{1,7,0},{1,7,7},{2,2,2},{2,3,1},
        {2,3,3},{2,3,4},{2,4,1},{2,4,2},{2,4,4},{2,5,3},{0,0,2},{0,0,3},
        {0,2,3},{0,3,2},{0,4,3},{0,5,2},{0,7,2},{0,7,3}
      };
		}
		// Four type-1, eight type-2 and fifteen type-0 entries, an odd total of 27. Within the
		// type-0 group, {0,1,5} comes before {0,1,4}, so entries here are not sorted by column.
		if (LevelNum == 59)
		{
			return new int[,]{
        {1,0,6},{1,1,0},{1,6,7},{1,7,1},{2,2,4},{2,3,3},{2,3,4},{2,4,2},
        {2,4,3},{2,4,4},{2,4,5},{2,5,3},{0,0,1},{0,1,5},{0,1,4},{0,2,3},
        {0,2,5},{0,3,2},{0,3,5},{0,4,1},{0,4,6},{0,5,2},{0,5,4},{0,5,5},
        {0,6,0},{0,6,3},{0,7,6}
      };
		}
		// Characters 3 and 4 of strings 5, 6 and 7 are all 'B', a two-by-three block, and the I's
		// and X's in the lower strings sit on both sides of it. Strings 0 and 1 are empty.
		if (LevelNum == 60)
		{
			string[] str = new string[]{
			    "........",
			    "........",
			    "X......X",
			    ".X....X.",
			    "..IIII..",
			    "...BB...",
			    "..IBBI..",
			    ".IXBBXI."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 61)
		{
			string[] str = new string[]{
			    "...II...",
			    "...BB...",
			    "........",
			    "........",
			    "IX.II.XI",
			    "........",
			    "BBI..IBB",
			    "XX....XX"
			  };
			return LevelObjectCoverter(str);
		}
		// Strings 4 to 7 alternate "IB....BI" and "BI....IB", so the two left and two right
		// characters form small checkerboards. String 0 holds X at characters 0, 3, 4 and 7.
		if (LevelNum == 62)
		{
			string[] str = new string[]{
			    "X..XX..X",
			    "........",
			    "........",
			    "........",
			    "IB....BI",
			    "BI....IB",
			    "IB....BI",
			    "BI....IB"
			  };
			return LevelObjectCoverter(str);
		}
		// There is no type 1 here: eight type-2 entries near the corners and sixteen type-0
		// entries around them, 24 rows in all.
		if (LevelNum == 63)
		{
			return new int[,]{
        {2,0,0},{2,0,7},{2,1,2},{2,1,5},{2,6,2},{2,6,5},{2,7,0},{2,7,7},
        {0,0,1},{0,0,2},{0,0,5},{0,0,6},{0,1,1},{0,1,6},{0,2,2},{0,2,5},
        {0,5,2},{0,5,5},{0,6,1},{0,6,6},{0,7,1},{0,7,2},{0,7,5},{0,7,6}
      };
		}
		if (LevelNum == 64)
		{
			return new int[,]{
        {1,0,2},{1,3,0},{1,4,7},{1,7,5},{2,2,5},{2,3,1},{2,3,4},{2,3,7},
        {2,4,0},{2,4,3},{2,4,6},{2,5,2},{0,2,4},{0,3,3},{0,3,5},{0,3,6},
        {0,4,1},{0,4,2},{0,4,4},{0,5,3}
      };
		}
		// The first 30 entries match level 33 exactly. Eight type-2 entries are added as two
		// 2-by-2 blocks, rows 1–2 at columns 1–2 and rows 5–6 at columns 5–6, giving 38.
		if (LevelNum == 65)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,2},{1,0,3},{1,0,4},{1,0,5},{1,0,6},{1,0,7},
        {1,1,0},{1,1,7},{1,2,0},{1,3,0},{1,3,7},{1,4,0},{1,4,7},{1,5,0},
        {1,6,0},{1,6,7},{1,7,0},{1,7,1},{1,7,2},{1,7,3},{1,7,4},{1,7,5},
        {1,7,6},{1,7,7},{0,1,4},{0,3,3},{0,4,4},{0,6,3},{2,1,1},{2,1,2},
        {2,2,1},{2,2,2},{2,5,5},{2,5,6},{2,6,5},{2,6,6}
      };
		}
		if (LevelNum == 66)
		{
			return new int[,]{
        {1,0,0},{1,0,4},{1,0,7},{1,2,7},{1,5,7},{1,7,0},{1,7,4},{1,7,7},
        {0,2,3},{0,3,3},{0,4,3},{0,5,3},{2,0,2},{2,1,0},{2,1,1},{2,1,3},
        {2,6,0},{2,6,1},{2,6,3},{2,7,2}
      };
		}
		// The last string, "XII..IIX", is the only one with four I's. B appears only at characters
		// 0 and 7 of strings 5 and 6.
		if (LevelNum == 67)
		{
			string[] str = new string[]{
			    "........",
			    "I......I",
			    "X......X",
			    "I......I",
			    "........",
			    "B......B",
			    "BX....XB",
			    "XII..IIX"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 68)
		{
			return new int[,]{
        {1,0,0},{1,0,4},{1,0,5},{1,0,6},{1,1,2},{1,6,2},{1,7,0},{1,7,4},
        {1,7,5},{1,7,6},{0,0,2},{0,2,3},{0,2,4},{0,5,3},{0,5,4},{0,7,2},
        {2,1,0},{2,1,3},{2,1,4},{2,2,0},{2,5,0},{2,6,0},{2,6,3},{2,6,4}
      };
		}
		// This is the first literal with type 3. It has only eight entries: type 1 at {2,1},
		// {2,6}, {5,1} and {5,6}, and type 3 at {2,2}, {2,5}, {5,2} and {5,5}, so each type-3 cell
		// is next to a type-1 cell in the same row.
		if (LevelNum == 69)
		{
			return new int[,]{
        {1,2,1},{1,2,6},{1,5,1},{1,5,6},{3,2,2},{3,2,5},{3,5,2},{3,5,5}
      };
		}
		// Eight type-1 entries in columns 3, 6 and 7, then four type-3 entries, all in column 5 at
		// rows 0, 1, 6 and 7. That makes 12 rows.
		if (LevelNum == 70)
		{
			return new int[,]{
        {1,0,3},{1,0,7},{1,1,3},{1,1,6},{1,6,3},{1,6,6},{1,7,3},{1,7,7},
        {3,0,5},{3,1,5},{3,6,5},{3,7,5}
      };
		}
		// The type-3 cells are the same four as in level 69. The eight type-1 entries sit in
		// columns 1, 2, 5 and 6 around them, 12 entries in total.
		if (LevelNum == 71)
		{
			return new int[,]{
        {1,1,1},{1,2,1},{1,3,2},{1,3,5},{1,4,2},{1,4,5},{1,5,6},{1,6,6},
        {3,2,2},{3,2,5},{3,5,2},{3,5,5}
      };
		}
		// Four type-3 entries at {2,2}, {3,5}, {4,2} and {5,5}, the same cells level 140 uses
		// later. Ten type-1 entries come before them, 14 in all.
		if (LevelNum == 72)
		{
			return new int[,]{
        {1,1,2},{1,2,1},{1,2,6},{1,3,2},{1,3,6},{1,4,1},{1,4,5},{1,5,1},
        {1,5,6},{1,6,5},{3,2,2},{3,3,5},{3,4,2},{3,5,5}
      };
		}
		// Eight type-1, four type-0 and six type-3 entries, 18 in all. The type-0 entries are the
		// centre 2-by-2 block, and type 3 surrounds it at {2,3}, {2,4}, {3,2}, {4,5}, {5,3} and
		// {5,4}.
		if (LevelNum == 73)
		{
			return new int[,]{
        {1,2,2},{1,2,5},{1,3,1},{1,3,5},{1,4,2},{1,4,6},{1,5,2},{1,5,5},
        {0,3,3},{0,3,4},{0,4,3},{0,4,4},{3,2,3},{3,2,4},{3,3,2},{3,4,5},
        {3,5,3},{3,5,4}
      };
		}
		// All four numbered types used so far appear here: 4 type-1, 6 type-0, 6 type-3 and 4
		// type-2 entries, for 20.
		if (LevelNum == 74)
		{
			return new int[,]{
        {1,0,6},{1,1,2},{1,6,6},{1,7,2},{0,1,1},{0,1,5},{0,3,5},{0,4,1},
        {0,6,1},{0,6,5},{3,2,1},{3,2,5},{3,3,1},{3,4,5},{3,5,1},{3,5,5},
        {2,1,6},{2,2,6},{2,5,2},{2,6,2}
      };
		}
		if (LevelNum == 75)
		{
			return new int[,]{
        {1,0,0},{1,0,2},{1,1,6},{1,2,4},{1,5,4},{1,6,6},{1,7,0},{1,7,2},
        {1,7,4},{0,0,1},{0,1,0},{0,1,2},{0,6,0},{0,6,2},{0,7,1},{3,2,3},
        {3,3,4},{3,4,4},{3,5,3},{2,1,5},{2,2,5},{2,5,5},{2,6,5}
      };
		}
		// The twelve type-3 cells are the same corner L's that level 26 lists as type 1. Eight
		// type-0 and four type-2 entries complete a 24-row array.
		if (LevelNum == 76)
		{
			return new int[,]{
        {0,1,2},{0,1,6},{0,2,1},{0,2,5},{0,5,2},{0,5,6},{0,6,1},{0,6,5},
        {3,0,0},{3,0,1},{3,0,6},{3,0,7},{3,1,0},{3,1,7},{3,6,0},{3,6,7},
        {3,7,0},{3,7,1},{3,7,6},{3,7,7},{2,0,2},{2,1,1},{2,6,6},{2,7,5}
      };
		}
		if (LevelNum == 77)
		{
			return new int[,]{
        {0,1,0},{0,1,7},{0,2,1},{0,2,6},{0,5,1},{0,5,6},{0,6,0},{0,6,7},
        {3,1,1},{3,1,6},{3,2,0},{3,2,7},{3,3,2},{3,3,5},{3,4,2},{3,4,5},
        {3,5,0},{3,5,7},{3,6,1},{3,6,6},{2,0,6},{2,3,7},{2,4,0},{2,7,1}
      };
		}
		// Twelve type-0, sixteen type-3 and six type-2 entries, 34 in all. Type 3 fills columns
		// 4–5 at rows 0–2 and 5–7 and extends to columns 6–7 along rows 2 and 5.
		if (LevelNum == 78)
		{
			return new int[,]{
        {0,0,0},{0,0,1},{0,0,7},{0,1,6},{0,2,3},{0,3,3},{0,4,3},{0,5,3},
        {0,6,6},{0,7,0},{0,7,1},{0,7,7},{3,0,4},{3,0,5},{3,1,4},{3,1,5},
        {3,2,4},{3,2,5},{3,2,6},{3,2,7},{3,5,4},{3,5,5},{3,5,6},{3,5,7},
        {3,6,4},{3,6,5},{3,7,4},{3,7,5},{2,0,6},{2,1,1},{2,1,7},{2,6,1},
        {2,6,7},{2,7,6}
      };
		}
		if (LevelNum == 79)
		{
			return new int[,]{
        {0,0,6},{0,0,7},{0,1,6},{0,1,7},{0,2,7},{0,3,5},{0,4,2},{0,5,0},
        {0,6,0},{0,6,1},{0,7,0},{0,7,1},{3,0,3},{3,0,4},{3,1,3},{3,1,4},
        {3,3,0},{3,3,1},{3,3,6},{3,3,7},{3,4,0},{3,4,1},{3,4,6},{3,4,7},
        {3,6,3},{3,6,4},{3,7,3},{3,7,4},{2,0,5},{2,1,5},{2,2,5},{2,2,6},
        {2,5,1},{2,5,2},{2,6,2},{2,7,2}
      };
		}
		// The type-0 cells are exactly level 12's twelve. The sixteen type-3 cells reappear
		// unchanged in level 148, which replaces this list's six type-2 entries with four type-4
		// ones.
		if (LevelNum == 80)
		{
			return new int[,]{
        {0,0,6},{0,0,7},{0,2,5},{0,2,6},{0,3,3},{0,3,4},{0,4,3},{0,4,4},
        {0,5,1},{0,5,2},{0,7,0},{0,7,1},{3,0,4},{3,0,5},{3,1,4},{3,1,5},
        {3,3,1},{3,3,2},{3,3,5},{3,3,6},{3,4,1},{3,4,2},{3,4,5},{3,4,6},
        {3,6,2},{3,6,3},{3,7,2},{3,7,3},{2,1,6},{2,1,7},{2,2,7},{2,5,0},
        {2,6,0},{2,6,1}
      };
		}
		// The type-0 set is level 13's sixteen cells. Sixteen type-3 entries fill the gaps around
		// the centre, and six type-2 entries sit near two corners, 38 in total.
		if (LevelNum == 81)
		{
			return new int[,]{
        {0,0,0},{0,0,1},{0,0,6},{0,0,7},{0,2,2},{0,2,5},{0,3,3},{0,3,4},
        {0,4,3},{0,4,4},{0,5,2},{0,5,5},{0,7,0},{0,7,1},{0,7,6},{0,7,7},
        {3,1,3},{3,1,4},{3,2,3},{3,2,4},{3,3,1},{3,3,2},{3,3,5},{3,3,6},
        {3,4,1},{3,4,2},{3,4,5},{3,4,6},{3,5,3},{3,5,4},{3,6,3},{3,6,4},
        {2,1,1},{2,1,2},{2,2,1},{2,5,6},{2,6,5},{2,6,6}
      };
		}
		if (LevelNum == 82)
		{
			return new int[,]{
        {0,0,0},{0,0,2},{0,0,7},{0,1,2},{0,1,7},{0,2,2},{0,3,0},{0,3,1},
        {0,4,0},{0,4,1},{0,5,2},{0,6,2},{0,6,7},{0,7,0},{0,7,2},{0,7,7},
        {3,0,1},{3,0,5},{3,0,6},{3,1,0},{3,1,4},{3,1,5},{3,2,0},{3,2,1},
        {3,5,0},{3,5,1},{3,6,0},{3,6,4},{3,6,5},{3,7,1},{3,7,5},{3,7,6},
        {2,0,3},{2,1,1},{2,3,2},{2,4,2},{2,6,1},{2,7,3}
      };
		}
		if (LevelNum == 83)
		{
			return new int[,]{
        {0,0,7},{0,3,0},{0,3,1},{0,3,2},{0,3,3},{0,3,4},{0,3,5},{0,3,6},
        {0,4,0},{0,4,1},{0,4,2},{0,4,3},{0,4,4},{0,4,5},{0,4,6},{0,7,7},
        {3,0,0},{3,0,6},{3,1,0},{3,1,3},{3,1,5},{3,2,0},{3,2,3},{3,2,5},
        {3,5,0},{3,5,3},{3,5,5},{3,6,0},{3,6,3},{3,6,5},{3,7,0},{3,7,6},
        {2,0,5},{2,1,7},{2,3,7},{2,4,7},{2,6,7},{2,7,5}
      };
		}
		// Twenty type-0, sixteen type-3 and two type-2 entries make 38 rows. The two type-2
		// entries, {2,2} and {5,2}, are the only ones of that type.
		if (LevelNum == 84)
		{
			return new int[,]{
        {0,0,0},{0,0,1},{0,0,5},{0,0,6},{0,0,7},{0,1,0},{0,1,1},{0,1,2},
        {0,3,1},{0,3,6},{0,4,1},{0,4,6},{0,6,0},{0,6,1},{0,6,2},{0,7,0},
        {0,7,1},{0,7,5},{0,7,6},{0,7,7},{3,0,2},{3,0,3},{3,2,0},{3,2,1},
        {3,3,0},{3,3,2},{3,3,3},{3,3,7},{3,4,0},{3,4,2},{3,4,3},{3,4,7},
        {3,5,0},{3,5,1},{3,7,2},{3,7,3},{2,2,2},{2,5,2}
      };
		}
		// Forty-two entries: twenty type-0, twenty type-3 and just two type-2, at {1,7} and {6,7}.
		if (LevelNum == 85)
		{
			return new int[,]{
        {0,0,0},{0,0,7},{0,1,0},{0,1,1},{0,1,2},{0,1,6},{0,2,0},{0,2,3},
        {0,3,1},{0,3,6},{0,4,1},{0,4,6},{0,5,0},{0,5,3},{0,6,0},{0,6,1},
        {0,6,2},{0,6,6},{0,7,0},{0,7,7},{3,0,1},{3,0,2},{3,0,6},{3,2,1},
        {3,2,2},{3,2,6},{3,3,0},{3,3,2},{3,3,3},{3,3,7},{3,4,0},{3,4,2},
        {3,4,3},{3,4,7},{3,5,1},{3,5,2},{3,5,6},{3,7,1},{3,7,2},{3,7,6},
        {2,1,7},{2,6,7}
      };
		}
		if (LevelNum == 86)
		{
			return new int[,]{
        {0,0,6},{0,0,7},{0,1,3},{0,6,3},{0,7,6},{0,7,7},{1,0,0},{1,0,1},
        {1,0,2},{1,1,4},{1,2,0},{1,3,0},{1,3,7},{1,4,0},{1,4,7},{1,5,0},
        {1,6,4},{1,7,0},{1,7,1},{1,7,2},{3,0,3},{3,0,4},{3,7,3},{3,7,4},
        {2,1,0},{2,2,4},{2,5,4},{2,6,0}
      };
		}
		if (LevelNum == 87)
		{
			return new int[,]{
        {0,2,0},{0,2,1},{0,2,2},{0,3,0},{0,4,0},{0,5,0},{0,5,1},{0,5,2},
        {1,0,0},{1,0,1},{1,0,3},{1,0,5},{1,2,7},{1,3,6},{1,4,6},{1,5,7},
        {1,7,0},{1,7,1},{1,7,3},{1,7,5},{3,0,2},{3,0,6},{3,1,7},{3,6,7},
        {3,7,2},{3,7,6},{2,0,7},{2,1,3},{2,6,3},{2,7,7}
      };
		}
		if (LevelNum == 88)
		{
			return new int[,]{
        {0,1,1},{0,2,2},{0,3,1},{0,3,2},{0,4,1},{0,4,2},{0,5,2},{0,6,1},
        {1,0,0},{1,0,3},{1,1,0},{1,2,0},{1,2,5},{1,3,0},{1,4,0},{1,5,0},
        {1,5,5},{1,6,0},{1,7,0},{1,7,3},{3,0,4},{3,1,3},{3,1,5},{3,6,3},
        {3,6,5},{3,7,4},{2,0,2},{2,0,5},{2,1,4},{2,2,3},{2,5,3},{2,6,4},
        {2,7,2},{2,7,5}
      };
		}
		if (LevelNum == 89)
		{
			return new int[,]{
        {0,0,4},{0,1,4},{0,2,2},{0,2,3},{0,3,2},{0,4,2},{0,5,2},{0,5,3},
        {0,6,4},{0,7,4},{1,0,0},{1,0,2},{1,1,3},{1,2,0},{1,5,0},{1,6,3},
        {1,7,0},{1,7,2},{3,0,3},{3,1,0},{3,1,2},{3,6,0},{3,6,2},{3,7,3},
        {2,0,1},{2,0,7},{2,1,1},{2,2,1},{2,3,5},{2,4,5},{2,5,1},{2,6,1},
        {2,7,1},{2,7,7}
      };
		}
		if (LevelNum == 90)
		{
			return new int[,]{
        {0,0,2},{0,1,3},{0,3,0},{0,4,0},{0,6,3},{0,7,2},{1,0,0},{1,0,1},
        {1,1,0},{1,2,1},{1,5,1},{1,6,0},{1,7,0},{1,7,1},{3,1,1},{3,2,0},
        {3,3,1},{3,3,2},{3,4,1},{3,4,2},{3,5,0},{3,6,1},{2,0,3},{2,1,4},
        {2,2,2},{2,2,3},{2,3,3},{2,4,3},{2,5,2},{2,5,3},{2,6,4},{2,7,3}
      };
		}
		if (LevelNum == 91)
		{
			return new int[,]{
        {1,0,1},{1,0,2},{1,0,6},{1,0,7},{1,1,7},{1,2,4},{1,5,4},{1,6,7},
        {1,7,1},{1,7,2},{1,7,6},{1,7,7},{0,1,0},{0,2,0},{0,5,0},{0,6,0},
        {2,0,0},{2,1,1},{2,2,1},{2,3,3},{2,3,4},{2,4,3},{2,4,4},{2,5,1},
        {2,6,1},{2,7,0}
      };
		}
		if (LevelNum == 92)
		{
			return new int[,]{
        {1,0,1},{1,0,2},{1,7,1},{1,7,2},{2,0,0},{2,1,0},{2,1,1},{2,1,2},
        {2,2,2},{2,3,0},{2,3,3},{2,4,0},{2,4,3},{2,5,2},{2,6,0},{2,6,1},
        {2,6,2},{2,7,0},{0,3,2},{0,4,2}
      };
		}
		if (LevelNum == 93)
		{
			return new int[,]{
        {1,0,3},{1,0,6},{1,0,7},{1,1,7},{1,3,4},{1,4,4},{1,6,7},{1,7,3},
        {1,7,6},{1,7,7},{0,0,2},{0,1,0},{0,1,3},{0,2,0},{0,3,1},{0,4,1},
        {0,5,0},{0,6,0},{0,6,3},{0,7,2},{2,0,0},{2,3,0},{2,3,3},{2,4,0},
        {2,4,3},{2,7,0}
      };
		}
		if (LevelNum == 94)
		{
			return new int[,]{
        {1,0,2},{1,0,3},{1,3,7},{1,4,7},{1,7,2},{1,7,3},{0,1,4},{0,1,5},
        {0,6,4},{0,6,5},{2,2,2},{2,2,4},{2,3,0},{2,3,2},{2,3,4},{2,4,0},
        {2,4,2},{2,4,4},{2,5,2},{2,5,4}
      };
		}
		if (LevelNum == 95)
		{
			return new int[,]{
        {1,3,2},{1,4,2},{0,1,2},{0,2,2},{0,5,2},{0,6,2},{2,0,3},{2,0,4},
        {2,1,1},{2,1,3},{2,2,1},{2,3,0},{2,4,0},{2,5,1},{2,6,1},{2,6,3},
        {2,7,3},{2,7,4}
      };
		}
		if (LevelNum == 96)
		{
			return new int[,]{
        {1,0,6},{1,1,1},{1,1,5},{1,6,1},{1,6,5},{1,7,6},{0,0,1},{0,0,2},
        {0,3,1},{0,3,2},{0,4,1},{0,4,2},{0,7,1},{0,7,2},{2,2,0},{2,2,2},
        {2,3,0},{2,3,3},{2,4,0},{2,4,3},{2,5,0},{2,5,2}
      };
		}
		if (LevelNum == 97)
		{
			string[] str = new string[]{
			    "X......X",
			    "X......X",
			    ".X....X.",
			    ".B....B.",
			    ".B....B.",
			    ".XIIIIX.",
			    "X......X",
			    "X......X"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 98)
		{
			return new int[,]{
        {1,0,6},{1,1,7},{1,2,6},{1,3,7},{1,4,6},{1,5,7},{1,6,6},{1,7,7},
        {0,1,2},{0,2,1},{0,5,1},{0,6,2},{2,0,0},{2,1,0},{2,3,1},{2,4,1},
        {2,6,0},{2,7,0}
      };
		}
		if (LevelNum == 99)
		{
			string[] str = new string[]{
			    "........",
			    "..X..X..",
			    "........",
			    "........",
			    "IIBBBBII",
			    "........",
			    "........",
			    "BBIIIIBB"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 100)
		{
			return new int[,]{
        {1,3,6},{1,4,6},{0,0,1},{0,1,1},{0,2,6},{0,3,1},{0,4,1},{0,5,6},
        {0,6,1},{0,7,1},{2,0,2},{2,1,2},{2,2,0},{2,2,1},{2,5,0},{2,5,1},
        {2,6,2},{2,7,2}
      };
		}
		if (LevelNum == 101)
		{
			return new int[,]{
        {1,0,0},{1,0,5},{1,3,7},{1,4,7},{1,7,0},{1,7,5},{3,0,1},{3,0,7},
        {3,2,7},{3,5,7},{3,7,1},{3,7,7},{0,1,1},{0,1,3},{0,2,1},{0,3,2},
        {0,4,2},{0,5,1},{0,6,1},{0,6,3},{2,1,4},{2,2,3},{2,5,3},{2,6,4}
      };
		}
		if (LevelNum == 102)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,7},{1,2,7},{1,5,7},{1,7,0},{1,7,1},{1,7,7},
        {3,0,6},{3,1,1},{3,2,6},{3,5,6},{3,6,1},{3,7,6},{0,1,3},{0,1,5},
        {0,6,3},{0,6,5},{2,0,2},{2,0,3},{2,1,2},{2,6,2},{2,7,2},{2,7,3}
      };
		}
		if (LevelNum == 103)
		{
			return new int[,]{
        {1,0,5},{1,1,0},{1,2,5},{1,5,5},{1,6,0},{1,7,5},{3,0,7},{3,1,3},
        {3,2,7},{3,5,7},{3,6,3},{3,7,7},{0,1,2},{0,1,5},{0,6,2},{0,6,5},
        {2,0,2},{2,0,3},{2,1,1},{2,6,1},{2,7,2},{2,7,3}
      };
		}
		if (LevelNum == 104)
		{
			return new int[,]{
        {1,0,4},{1,1,1},{1,6,1},{1,7,4},{3,0,1},{3,1,0},{3,2,2},{3,5,2},
        {3,6,0},{3,7,1},{0,1,2},{0,2,1},{0,2,5},{0,5,1},{0,5,5},{0,6,2},
        {2,0,2},{2,2,4},{2,5,4},{2,7,2}
      };
		}
		if (LevelNum == 105)
		{
			return new int[,]{
        {1,1,7},{1,6,7},{3,1,1},{3,2,0},{3,3,2},{3,4,2},{3,5,0},{3,6,1},
        {0,1,2},{0,1,4},{0,3,0},{0,4,0},{0,6,2},{0,6,4},{2,0,0},{2,0,1},
        {2,0,6},{2,0,7},{2,2,3},{2,2,4},{2,5,3},{2,5,4},{2,7,0},{2,7,1},
        {2,7,6},{2,7,7}
      };
		}
		if (LevelNum == 106)
		{
			return new int[,]{
        {1,0,6},{1,0,7},{1,2,5},{1,5,5},{1,7,6},{1,7,7},{3,0,2},{3,1,1},
        {3,2,2},{3,5,1},{3,6,2},{3,7,1},{0,1,3},{0,1,5},{0,3,1},{0,4,2},
        {0,6,3},{0,6,5},{2,0,1},{2,1,2},{2,2,0},{2,2,1},{2,3,2},{2,3,3},
        {2,4,0},{2,4,1},{2,5,2},{2,5,3},{2,6,1},{2,7,2}
      };
		}
		if (LevelNum == 107)
		{
			return new int[,]{
        {1,0,6},{1,0,7},{1,7,6},{1,7,7},{3,0,3},{3,0,4},{3,0,5},{3,7,3},
        {3,7,4},{3,7,5},{0,1,2},{0,1,3},{0,3,1},{0,4,1},{0,6,2},{0,6,3},
        {2,0,1},{2,1,0},{2,1,4},{2,1,5},{2,2,3},{2,3,0},{2,5,0},{2,5,3},
        {2,6,0},{2,6,4},{2,6,5},{2,7,1}
      };
		}
		if (LevelNum == 108)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,0,7},{1,1,7},{1,3,5},{1,4,5},{1,6,7},{1,7,0},
        {1,7,1},{1,7,7},{3,2,4},{3,2,5},{3,2,6},{3,5,4},{3,5,5},{3,5,6},
        {0,1,0},{0,1,3},{0,3,3},{0,5,3},{0,6,0},{0,7,3},{2,0,3},{2,1,2},
        {2,2,3},{2,3,2},{2,4,3},{2,5,2},{2,6,3},{2,7,2}
      };
		}
		// This is the first literal with type 4: six entries at {0,2}, {0,6}, {3,4}, {4,4}, {7,2}
		// and {7,6}. Type 2 fills all of column 5 from row 0 to 7, and with two type-1 and four
		// type-0 entries the total is 20.
		if (LevelNum == 109)
		{
			return new int[,]{
        {1,3,0},{1,4,0},{0,1,0},{0,1,4},{0,6,0},{0,6,4},{2,0,5},{2,1,5},
        {2,2,5},{2,3,5},{2,4,5},{2,5,5},{2,6,5},{2,7,5},{4,0,2},{4,0,6},
        {4,3,4},{4,4,4},{4,7,2},{4,7,6}
      };
		}
		// The six type-4 entries form a diamond around the centre: {2,4}, {3,3}, {3,5}, {4,3},
		// {4,5} and {5,4}. Four type-0 and ten type-2 entries complete 20 rows.
		if (LevelNum == 110)
		{
			return new int[,]{
        {0,1,2},{0,1,5},{0,6,2},{0,6,5},{2,0,6},{2,1,6},{2,2,6},{2,3,0},
        {2,3,4},{2,4,0},{2,4,4},{2,5,6},{2,6,6},{2,7,6},{4,2,4},{4,3,3},
        {4,3,5},{4,4,3},{4,4,5},{4,5,4}
      };
		}
		// Six type-4 entries, all in column 6 at rows 0, 2, 3, 4, 5 and 7. Four type-0 and
		// fourteen type-2 entries come first, 24 in total.
		if (LevelNum == 111)
		{
			return new int[,]{
        {0,1,0},{0,1,1},{0,6,0},{0,6,1},{2,0,2},{2,0,5},{2,1,2},{2,1,5},
        {2,1,6},{2,2,1},{2,3,1},{2,4,1},{2,5,1},{2,6,2},{2,6,5},{2,6,6},
        {2,7,2},{2,7,5},{4,0,6},{4,2,6},{4,3,6},{4,4,6},{4,5,6},{4,7,6}
      };
		}
		if (LevelNum == 112)
		{
			return new int[,]{
        {0,1,2},{0,1,4},{0,6,2},{0,6,4},{2,3,2},{2,3,5},{2,3,6},{2,3,7},
        {2,4,2},{2,4,5},{2,4,6},{2,4,7},{4,0,5},{4,1,3},{4,1,5},{4,2,5},
        {4,5,5},{4,6,3},{4,6,5},{4,7,5}
      };
		}
		if (LevelNum == 113)
		{
			return new int[,]{
        {0,1,0},{0,1,2},{0,6,0},{0,6,2},{2,0,1},{2,1,1},{2,2,2},{2,2,3},
        {2,3,2},{2,3,3},{2,4,2},{2,4,3},{2,5,2},{2,5,3},{2,6,1},{2,7,1},
        {4,0,5},{4,1,5},{4,2,1},{4,2,5},{4,5,1},{4,5,5},{4,6,5},{4,7,5}
      };
		}
		if (LevelNum == 114)
		{
			return new int[,]{
        {1,0,0},{1,7,0},{0,3,0},{0,3,3},{0,4,0},{0,4,3},{2,0,1},{2,1,1},
        {2,3,1},{2,3,2},{2,4,1},{2,4,2},{2,6,1},{2,7,1},{4,0,3},{4,1,3},
        {4,2,3},{4,3,4},{4,4,4},{4,5,3},{4,6,3},{4,7,3}
      };
		}
		if (LevelNum == 115)
		{
			return new int[,]{
        {1,0,5},{1,3,0},{1,3,7},{1,4,0},{1,4,7},{1,7,5},{0,0,1},{0,0,7},
        {0,7,1},{0,7,7},{2,0,0},{2,1,0},{2,1,3},{2,2,3},{2,5,3},{2,6,0},
        {2,6,3},{2,7,0},{4,0,2},{4,0,4},{4,2,1},{4,3,2},{4,4,2},{4,5,1},
        {4,7,2},{4,7,4}
      };
		}
		if (LevelNum == 116)
		{
			return new int[,]{
        {0,1,1},{0,1,6},{0,6,1},{0,6,6},{2,1,0},{2,2,5},{2,5,5},{2,6,0},
        {4,1,2},{4,1,5},{4,2,1},{4,2,6},{4,3,1},{4,3,6},{4,4,1},{4,4,6},
        {4,5,1},{4,5,6},{4,6,2},{4,6,5}
      };
		}
		if (LevelNum == 117)
		{
			return new int[,]{
        {0,1,0},{0,1,3},{0,6,0},{0,6,3},{2,1,1},{2,1,2},{2,2,0},{2,2,3},
        {2,5,0},{2,5,3},{2,6,1},{2,6,2},{4,0,1},{4,0,2},{4,2,4},{4,3,4},
        {4,4,4},{4,5,4},{4,7,1},{4,7,2}
      };
		}
		if (LevelNum == 118)
		{
			return new int[,]{
        {1,0,1},{1,1,0},{1,6,0},{1,7,1},{0,1,2},{0,1,5},{0,6,2},{0,6,5},
        {2,1,3},{2,2,4},{2,5,4},{2,6,3},{4,0,4},{4,1,1},{4,2,3},{4,5,3},
        {4,6,1},{4,7,4}
      };
		}
		// There are no type-0 entries here. The six type-1, ten type-2, six type-3 and six type-4
		// entries make 28 rows.
		if (LevelNum == 119)
		{
			return new int[,]{
        {1,0,0},{1,0,7},{1,3,7},{1,4,7},{1,7,0},{1,7,7},{2,0,2},{2,1,0},
        {2,1,2},{2,1,7},{2,2,2},{2,5,2},{2,6,0},{2,6,2},{2,6,7},{2,7,2},
        {3,0,6},{3,2,5},{3,2,7},{3,4,3},{3,6,5},{3,7,6},{4,0,1},{4,1,1},
        {4,2,1},{4,5,1},{4,6,1},{4,7,1}
      };
		}
		// No type 0 here either: eight type-1, six type-2, six type-3 and six type-4 entries, 26
		// in total.
		if (LevelNum == 120)
		{
			return new int[,]{
        {1,0,0},{1,0,5},{1,1,4},{1,2,5},{1,5,5},{1,6,4},{1,7,0},{1,7,5},
        {2,1,5},{2,3,3},{2,3,4},{2,4,3},{2,4,4},{2,6,5},{3,0,6},{3,1,2},
        {3,2,7},{3,6,3},{3,7,1},{3,7,6},{4,0,2},{4,1,1},{4,2,2},{4,5,2},
        {4,6,1},{4,7,2}
      };
		}
		if (LevelNum == 121)
		{
			return new int[,]{
        {1,0,5},{1,0,6},{1,1,5},{1,6,5},{1,7,5},{1,7,6},{2,2,1},{2,2,5},
        {2,3,0},{2,4,0},{2,5,1},{2,5,5},{3,0,7},{3,1,2},{3,2,7},{3,4,3},
        {3,6,0},{3,7,7},{4,0,2},{4,1,1},{4,2,2},{4,5,2},{4,6,1},{4,7,2}
      };
		}
		// This is the first text grid to use 'W' and 'D'. It keeps the eight-string,
		// eight-character form of the earlier grids.
		if (LevelNum == 122)
		{
			string[] str = new string[]{
			    "X.W....X",
			    "X......X",
			    "..D..D..",
			    ".WX..X..",
			    ".IX.WXI.",
			    "W.I..I.W",
			    "D......D",
			    "........"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 123)
		{
			return new int[,]{
        {1,3,2},{1,4,2},{2,1,2},{2,2,1},{2,2,6},{2,3,5},{2,4,5},{2,5,1},
        {2,5,6},{2,6,2},{3,0,6},{3,2,3},{3,3,1},{3,4,1},{3,5,3},{3,7,6},
        {4,0,7},{4,1,1},{4,2,5},{4,5,5},{4,6,1},{4,7,7}
      };
		}
		// Only types 2, 3 and 4 appear: eight, six and eight entries, 22 in all.
		if (LevelNum == 124)
		{
			return new int[,]{
        {2,2,5},{2,3,1},{2,3,2},{2,3,4},{2,4,1},{2,4,2},{2,4,4},{2,5,5},
        {3,0,6},{3,1,3},{3,3,0},{3,4,0},{3,6,3},{3,7,6},{4,1,1},{4,2,2},
        {4,2,4},{4,3,3},{4,4,3},{4,5,2},{4,5,4},{4,6,1}
      };
		}
		// Type 2 fills rows 0 and 7 completely, 16 entries. The seven type-4 entries zigzag across
		// rows 3 and 4 at columns 1, 3, 5, 7 and 2, 4, 6, so with six type-3 entries the total is
		// an odd 29.
		if (LevelNum == 125)
		{
			return new int[,]{
        {2,0,0},{2,0,1},{2,0,2},{2,0,3},{2,0,4},{2,0,5},{2,0,6},{2,0,7},
        {2,7,0},{2,7,1},{2,7,2},{2,7,3},{2,7,4},{2,7,5},{2,7,6},{2,7,7},
        {3,1,1},{3,2,3},{3,2,7},{3,5,2},{3,6,5},{3,5,7},{4,3,1},{4,3,3},
        {4,3,5},{4,3,7},{4,4,2},{4,4,4},{4,4,6}
      };
		}
		if (LevelNum == 126)
		{
			return new int[,]{
        {1,0,7},{1,2,0},{1,3,7},{1,4,7},{1,5,0},{1,7,7},{2,2,1},{2,3,0},
        {2,3,2},{2,3,3},{2,4,0},{2,4,2},{2,4,3},{2,5,1},{4,1,1},{4,2,2},
        {4,5,2},{4,6,1}
      };
		}
		if (LevelNum == 127)
		{
			return new int[,]{
        {1,0,0},{1,0,7},{1,2,7},{1,3,0},{1,4,0},{1,5,7},{1,7,0},{1,7,7},
        {2,2,3},{2,2,4},{2,3,2},{2,3,5},{2,4,2},{2,4,5},{2,5,3},{2,5,4},
        {4,1,1},{4,2,2},{4,5,2},{4,6,1}
      };
		}
		if (LevelNum == 128)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,1,7},{1,2,2},{1,5,2},{1,6,7},{1,7,0},{1,7,1},
        {2,0,5},{2,1,4},{2,1,5},{2,3,2},{2,4,2},{2,6,4},{2,6,5},{2,7,5},
        {4,1,2},{4,2,3},{4,5,3},{4,6,2}
      };
		}
		if (LevelNum == 129)
		{
			return new int[,]{
        {1,0,0},{1,0,1},{1,1,7},{1,6,7},{1,7,0},{1,7,1},{2,2,4},{2,3,2},
        {2,3,3},{2,3,4},{2,4,2},{2,4,3},{2,4,4},{2,5,4},{4,0,7},{4,1,2},
        {4,2,3},{4,2,7},{4,5,3},{4,5,7},{4,6,2},{4,7,7}
      };
		}
		if (LevelNum == 130)
		{
			return new int[,]{
        {1,0,0},{1,0,7},{1,3,0},{1,3,7},{1,4,0},{1,4,7},{1,7,0},{1,7,7},
        {2,2,0},{2,2,3},{2,2,4},{2,3,4},{2,4,4},{2,5,0},{2,5,3},{2,5,4},
        {4,0,1},{4,1,2},{4,6,2},{4,7,1}
      };
		}
		// Only types 1 and 2 appear. Each of the inner type-1 cells {2,2}, {2,5}, {5,2} and {5,5}
		// has type-2 neighbours one step toward the edge, in its column and in its row, 16 entries
		// in total.
		if (LevelNum == 131)
		{
			return new int[,]{
        {1,0,0},{1,0,7},{1,2,2},{1,2,5},{1,5,2},{1,5,5},{1,7,0},{1,7,7},
        {2,1,2},{2,1,5},{2,2,1},{2,2,6},{2,5,1},{2,5,6},{2,6,2},{2,6,5}
      };
		}
		if (LevelNum == 132)
		{
			return new int[,]{
        {1,0,4},{1,0,5},{1,1,4},{1,3,0},{1,4,7},{1,6,4},{1,7,4},{1,7,5},
        {2,2,5},{2,3,1},{2,3,4},{2,3,7},{2,4,0},{2,4,3},{2,4,6},{2,5,2}
      };
		}
		if (LevelNum == 133)
		{
			return new int[,]{
        {1,0,0},{1,3,7},{1,4,7},{1,7,0},{2,1,0},{2,1,1},{2,1,5},{2,1,6},
        {2,6,0},{2,6,1},{2,6,5},{2,6,6},{0,3,2},{0,3,3},{0,4,2},{0,4,3},
        {4,1,2},{4,2,3},{4,5,3},{4,6,2}
      };
		}
		if (LevelNum == 134)
		{
			return new int[,]{
        {1,0,0},{1,0,5},{1,2,7},{1,5,7},{1,7,0},{1,7,5},{2,0,2},{2,1,1},
        {2,1,4},{2,2,1},{2,5,1},{2,6,1},{2,6,4},{2,7,2},{0,1,2},{0,2,2},
        {0,5,2},{0,6,2},{4,0,1},{4,1,3},{4,1,6},{4,6,3},{4,6,6},{4,7,1}
      };
		}
		if (LevelNum == 135)
		{
			return new int[,]{
        {1,0,5},{1,1,4},{1,6,4},{1,7,5},{2,0,4},{2,0,6},{2,1,2},{2,1,6},
        {2,6,2},{2,6,6},{2,7,4},{2,7,6},{0,1,3},{0,1,5},{0,6,3},{0,6,5},
        {4,0,2},{4,0,3},{4,2,3},{4,5,3},{4,7,2},{4,7,3}
      };
		}
		if (LevelNum == 136)
		{
			return new int[,]{
        {1,1,0},{1,1,7},{1,6,0},{1,6,7},{2,0,0},{2,0,3},{2,1,3},{2,3,3},
        {2,4,3},{2,6,3},{2,7,0},{2,7,3},{0,0,2},{0,1,1},{0,2,5},{0,5,5},
        {0,6,1},{0,7,2},{4,0,1},{4,1,2},{4,1,4},{4,6,2},{4,6,4},{4,7,1}
      };
		}
		// Only types 0 and 3 appear: ten type-0 entries and four type-3 entries at {2,1}, {2,6},
		// {5,1} and {5,6}, 14 in all.
		if (LevelNum == 137)
		{
			return new int[,]{
        {0,1,2},{0,1,6},{0,2,2},{0,2,5},{0,3,6},{0,4,6},{0,5,2},{0,5,5},
        {0,6,2},{0,6,6},{3,2,1},{3,2,6},{3,5,1},{3,5,6}
      };
		}
		// The four type-3 cells are the same as level 69's. Ten type-0 entries fill the rest, 14
		// in all.
		if (LevelNum == 138)
		{
			return new int[,]{
        {0,1,2},{0,1,6},{0,2,1},{0,2,6},{0,3,1},{0,4,6},{0,5,1},{0,5,6},
        {0,6,1},{0,6,5},{3,2,2},{3,2,5},{3,5,2},{3,5,5}
      };
		}
		if (LevelNum == 139)
		{
			return new int[,]{
        {0,1,1},{0,2,1},{0,3,2},{0,3,6},{0,4,2},{0,4,5},{0,4,6},{0,6,5},
        {3,2,2},{3,2,5},{3,5,2},{3,5,5}
      };
		}
		if (LevelNum == 140)
		{
			return new int[,]{
        {0,1,2},{0,2,1},{0,2,5},{0,3,2},{0,3,6},{0,4,1},{0,4,5},{0,5,1},
        {0,5,6},{0,6,6},{3,2,2},{3,3,5},{3,4,2},{3,5,5}
      };
		}
		// Four type-0 entries, six type-3 entries and ten type-4 entries, 20 rows. This is the
		// first list since level 109 in which type 4 is the most common type.
		if (LevelNum == 141)
		{
			return new int[,]{
        {0,2,3},{0,2,4},{0,3,3},{0,3,4},{3,1,3},{3,1,4},{3,2,2},{3,3,5},
        {3,4,3},{3,4,4},{4,1,2},{4,1,6},{4,2,1},{4,2,5},{4,3,2},{4,3,6},
        {4,4,1},{4,4,2},{4,4,5},{4,5,6}
      };
		}
		if (LevelNum == 142)
		{
			return new int[,]{
        {0,1,3},{0,1,4},{0,3,4},{0,4,3},{0,6,3},{0,6,4},{3,2,3},{3,2,4},
        {3,5,3},{3,5,5},{3,6,2},{4,1,2},{4,2,1},{4,2,5},{4,3,2},{4,3,6},
        {4,4,1},{4,4,5},{4,5,1},{4,5,6},{4,6,6}
      };
		}
		if (LevelNum == 143)
		{
			return new int[,]{
        {0,1,2},{0,1,3},{0,1,4},{0,6,2},{0,6,3},{0,6,4},{1,0,3},{1,7,3},
        {3,0,1},{3,1,5},{3,6,1},{3,7,2},{4,0,6},{4,1,7},{4,3,6},{4,4,7},
        {4,6,6},{4,7,7}
      };
		}
		// Type 0 fills rows 2 and 5 across columns 2 to 5, twelve type-3 entries sit near the
		// corners, and five type-4 entries make an odd total of 25.
		if (LevelNum == 144)
		{
			return new int[,]{
        {0,2,2},{0,2,3},{0,2,4},{0,2,5},{0,5,2},{0,5,3},{0,5,4},{0,5,5},
        {3,1,1},{3,1,2},{3,1,5},{3,1,6},{3,2,1},{3,2,6},{3,5,1},{3,5,6},
        {3,6,1},{3,6,2},{3,6,5},{3,6,6},{4,1,3},{4,3,1},{4,3,5},{4,4,3},
        {4,6,4}
      };
		}
		if (LevelNum == 145)
		{
			return new int[,]{
        {0,1,0},{0,1,7},{0,2,1},{0,2,6},{0,5,1},{0,5,6},{0,6,0},{0,6,7},
        {3,1,1},{3,1,6},{3,2,0},{3,2,7},{3,3,3},{3,3,4},{3,4,3},{3,4,4},
        {3,5,0},{3,5,7},{3,6,1},{3,6,6},{4,0,1},{4,2,2},{4,2,5},{4,5,2},
        {4,5,5},{4,7,1}
      };
		}
		if (LevelNum == 146)
		{
			return new int[,]{
        {0,1,1},{0,1,6},{0,2,2},{0,2,5},{0,3,3},{0,3,4},{0,4,3},{0,4,4},
        {0,5,2},{0,5,5},{0,6,1},{0,6,6},{3,1,3},{3,1,4},{3,2,3},{3,2,4},
        {3,3,1},{3,3,2},{3,3,5},{3,3,6},{3,4,1},{3,4,2},{3,4,5},{3,4,6},
        {3,5,3},{3,5,4},{3,6,3},{3,6,4},{4,0,1},{4,0,7},{4,7,1},{4,7,7}
      };
		}
		if (LevelNum == 147)
		{
			return new int[,]{
        {0,1,5},{0,1,6},{0,2,5},{0,2,6},{0,3,3},{0,3,4},{0,4,3},{0,4,4},
        {0,5,1},{0,5,2},{0,6,1},{0,6,2},{3,1,3},{3,1,4},{3,2,3},{3,2,4},
        {3,3,1},{3,3,2},{3,3,5},{3,3,6},{3,4,1},{3,4,2},{3,4,5},{3,4,6},
        {3,5,3},{3,5,4},{3,6,3},{3,6,4},{4,0,7},{4,2,2},{4,5,5},{4,7,1}
      };
		}
		// The type-0 and type-3 entries are exactly level 80's, and the six type-2 entries there
		// are replaced by four type-4 entries, 32 in total.
		if (LevelNum == 148)
		{
			return new int[,]{
        {0,0,6},{0,0,7},{0,2,5},{0,2,6},{0,3,3},{0,3,4},{0,4,3},{0,4,4},
        {0,5,1},{0,5,2},{0,7,0},{0,7,1},{3,0,4},{3,0,5},{3,1,4},{3,1,5},
        {3,3,1},{3,3,2},{3,3,5},{3,3,6},{3,4,1},{3,4,2},{3,4,5},{3,4,6},
        {3,6,2},{3,6,3},{3,7,2},{3,7,3},{4,0,1},{4,2,4},{4,6,1},{4,7,7}
      };
		}
		// 36 entries: sixteen type-0, sixteen type-3 and four type-4. Level 217 later holds
		// exactly these 36 entries in the same order, so both levels get the same layout; editing
		// one literal does not change the other.
		if (LevelNum == 149)
		{
			return new int[,]{
        {0,0,0},{0,0,1},{0,0,6},{0,0,7},{0,2,1},{0,2,4},{0,3,2},{0,3,3},
        {0,4,2},{0,4,3},{0,5,1},{0,5,4},{0,7,0},{0,7,1},{0,7,6},{0,7,7},
        {3,1,1},{3,1,2},{3,2,0},{3,2,2},{3,2,3},{3,3,0},{3,3,1},{3,3,4},
        {3,4,0},{3,4,1},{3,4,4},{3,5,0},{3,5,2},{3,5,3},{3,6,1},{3,6,2},
        {4,0,5},{4,1,3},{4,6,3},{4,7,5}
      };
		}
		if (LevelNum == 150)
		{
			return new int[,]{
        {0,0,0},{0,0,2},{0,0,7},{0,1,2},{0,2,2},{0,3,0},{0,3,1},{0,3,2},
        {0,4,0},{0,4,1},{0,4,2},{0,5,2},{0,6,2},{0,7,0},{0,7,2},{0,7,7},
        {3,0,5},{3,0,6},{3,1,0},{3,1,1},{3,1,5},{3,1,6},{3,2,0},{3,2,1},
        {3,5,0},{3,5,1},{3,6,0},{3,6,1},{3,6,5},{3,6,6},{3,7,5},{3,7,6},
        {4,0,1},{4,1,7},{4,6,7},{4,7,1}
      };
		}
		if (LevelNum == 151)
		{
			return new int[,]{
        {0,0,0},{0,0,1},{0,0,7},{0,2,3},{0,3,2},{0,3,3},{0,3,4},{0,3,5},
        {0,4,2},{0,4,3},{0,4,4},{0,4,5},{0,5,3},{0,7,0},{0,7,1},{0,7,7},
        {3,1,0},{3,1,1},{3,1,2},{3,2,0},{3,2,1},{3,2,2},{3,3,0},{3,3,1},
        {3,4,0},{3,4,1},{3,5,0},{3,5,1},{3,5,2},{3,6,0},{3,6,1},{3,6,2}
      };
		}
		// The twenty type-0 cells are exactly level 16's. Sixteen type-3 entries fill columns 3–4
		// and rows 3–4 in a cross, 36 in all.
		if (LevelNum == 152)
		{
			return new int[,]{
        {0,0,0},{0,0,7},{0,1,1},{0,1,3},{0,1,4},{0,1,6},{0,2,2},{0,2,5},
        {0,3,1},{0,3,6},{0,4,1},{0,4,6},{0,5,2},{0,5,5},{0,6,1},{0,6,3},
        {0,6,4},{0,6,6},{0,7,0},{0,7,7},{3,0,3},{3,0,4},{3,2,3},{3,2,4},
        {3,3,0},{3,3,3},{3,3,4},{3,3,7},{3,4,0},{3,4,3},{3,4,4},{3,4,7},
        {3,5,3},{3,5,4},{3,7,3},{3,7,4}
      };
		}
		// 44 entries: twenty type-0 and twenty-four type-3. Type 3 fills columns 1 to 6 of rows 0
		// and 7 as well as a plus-shaped block in the centre.
		if (LevelNum == 153)
		{
			return new int[,]{
        {0,0,0},{0,0,7},{0,1,1},{0,1,2},{0,1,3},{0,1,4},{0,1,5},{0,1,6},
        {0,3,1},{0,3,6},{0,4,1},{0,4,6},{0,6,1},{0,6,2},{0,6,3},{0,6,4},
        {0,6,5},{0,6,6},{0,7,0},{0,7,7},{3,0,1},{3,0,2},{3,0,3},{3,0,4},
        {3,0,5},{3,0,6},{3,2,3},{3,2,4},{3,3,2},{3,3,3},{3,3,4},{3,3,5},
        {3,4,2},{3,4,3},{3,4,4},{3,4,5},{3,5,3},{3,5,4},{3,7,1},{3,7,2},
        {3,7,3},{3,7,4},{3,7,5},{3,7,6}
      };
		}
		// Twelve entries: six type-0 in rows 1 and 6 at columns 1 to 3, four type-3 at columns 3–4
		// of rows 0 and 7, and two type-4 entries at {2,4} and {5,4}.
		if (LevelNum == 154)
		{
			return new int[,]{
        {0,1,1},{0,1,2},{0,1,3},{0,6,1},{0,6,2},{0,6,3},{3,0,3},{3,0,4},
        {3,7,3},{3,7,4},{4,2,4},{4,5,4}
      };
		}
		if (LevelNum == 155)
		{
			return new int[,]{
        {0,2,2},{0,2,3},{0,2,4},{0,3,2},{0,4,2},{0,5,2},{0,5,3},{0,5,4},
        {3,0,2},{3,0,6},{3,1,7},{3,6,7},{3,7,2},{3,7,6},{4,2,5},{4,5,5}
      };
		}
		if (LevelNum == 156)
		{
			return new int[,]{
        {0,1,1},{0,2,2},{0,3,1},{0,3,2},{0,4,1},{0,4,2},{0,5,2},{0,6,1},
        {3,0,4},{3,1,3},{3,1,5},{3,6,3},{3,6,5},{3,7,4},{4,1,6},{4,6,6}
      };
		}
		if (LevelNum == 157)
		{
			return new int[,]{
        {0,0,6},{0,2,0},{0,2,4},{0,2,5},{0,3,4},{0,4,4},{0,5,0},{0,5,4},
        {0,5,5},{0,7,6},{3,0,5},{3,1,0},{3,1,2},{3,6,0},{3,6,2},{3,7,5},
        {4,3,5},{4,4,5}
      };
		}
		if (LevelNum == 158)
		{
			return new int[,]{
        {0,0,2},{0,1,3},{0,3,1},{0,4,1},{0,6,3},{0,7,2},{3,2,2},{3,3,3},
        {3,3,4},{3,3,5},{3,4,3},{3,4,4},{3,4,5},{3,5,2},{4,1,6},{4,6,6}
      };
		}
		if (LevelNum == 159)
		{
			return new int[,]{
        {0,0,0},{0,1,1},{0,6,1},{0,7,0},{1,2,4},{1,5,4},{2,0,2},{2,1,2},
        {2,3,3},{2,4,3},{2,6,2},{2,7,2},{4,1,6},{4,6,6}
      };
		}
		if (LevelNum == 160)
		{
			return new int[,]{
        {0,2,2},{0,2,3},{0,5,2},{0,5,3},{1,1,4},{1,6,4},{2,1,2},{2,2,1},
        {2,3,3},{2,4,3},{2,6,1},{2,6,2},{4,1,3},{4,6,3}
      };
		}
		if (LevelNum == 161)
		{
			return new int[,]{
        {0,0,2},{0,1,3},{0,3,1},{0,4,1},{0,6,3},{0,7,2},{1,0,6},{1,0,7},
        {1,1,6},{1,6,6},{1,7,6},{1,7,7},{2,1,1},{2,1,2},{2,2,1},{2,2,2},
        {2,5,1},{2,5,2},{2,6,1},{2,6,2},{4,2,5},{4,5,5}
      };
		}
		if (LevelNum == 162)
		{
			return new int[,]{
        {0,0,1},{0,1,0},{0,2,1},{0,3,0},{0,4,1},{0,5,0},{0,6,1},{0,7,0},
        {1,1,6},{1,2,6},{1,5,6},{1,6,6},{2,0,0},{2,0,2},{2,1,1},{2,2,0},
        {2,2,2},{2,3,1},{2,4,0},{2,4,2},{2,5,1},{2,6,0},{2,6,2},{2,7,1},
        {4,2,7},{4,5,7}
      };
		}
		if (LevelNum == 163)
		{
			return new int[,]{
        {0,0,5},{0,1,3},{0,1,4},{0,2,3},{0,5,3},{0,6,3},{0,6,4},{0,7,5},
        {2,0,1},{2,0,4},{2,0,6},{2,1,2},{2,1,5},{2,6,2},{2,6,5},{2,7,1},
        {2,7,4},{2,7,6},{4,1,6},{4,6,6}
      };
		}
		if (LevelNum == 164)
		{
			return new int[,]{
        {0,2,3},{0,2,4},{0,5,3},{0,5,4},{1,0,7},{1,1,1},{1,6,1},{1,7,7},
        {2,1,3},{2,1,4},{2,2,2},{2,2,5},{2,5,2},{2,5,5},{2,6,3},{2,6,4},
        {4,2,6},{4,5,6}
      };
		}
		if (LevelNum == 165)
		{
			return new int[,]{
        {0,1,3},{0,1,4},{0,2,3},{0,5,3},{0,6,3},{0,6,4},{1,0,4},{1,7,4},
        {2,0,2},{2,1,2},{2,2,1},{2,3,1},{2,4,2},{2,5,2},{2,6,1},{2,7,1},
        {4,0,7},{4,7,7}
      };
		}
		if (LevelNum == 166)
		{
			return new int[,]{
        {0,1,1},{0,2,0},{0,5,0},{0,6,1},{2,0,6},{2,1,7},{2,2,5},{2,2,6},
        {2,3,5},{2,4,5},{2,5,5},{2,5,6},{2,6,7},{2,7,6},{3,0,3},{3,2,3},
        {3,3,2},{3,4,2},{3,5,3},{3,7,3},{4,2,7},{4,5,7}
      };
		}
		if (LevelNum == 167)
		{
			return new int[,]{
        {0,0,2},{0,1,1},{0,6,1},{0,7,2},{1,0,3},{1,0,5},{1,0,6},{1,7,3},
        {1,7,5},{1,7,6},{2,2,1},{2,3,1},{2,4,1},{2,5,1},{4,1,6},{4,6,6}
      };
		}
		if (LevelNum == 168)
		{
			return new int[,]{
        {0,2,1},{0,2,3},{0,3,1},{0,3,3},{0,4,1},{0,4,3},{0,5,1},{0,5,3},
        {1,1,1},{1,6,1},{2,1,2},{2,1,3},{2,1,4},{2,1,5},{2,6,2},{2,6,3},
        {2,6,4},{2,6,5},{4,0,6},{4,7,6}
      };
		}
		if (LevelNum == 169)
		{
			return new int[,]{
        {0,2,0},{0,3,1},{0,4,1},{0,5,0},{2,1,4},{2,1,5},{2,1,6},{2,6,4},
        {2,6,5},{2,6,6},{3,1,3},{3,2,2},{3,5,2},{3,6,3},{4,1,7},{4,6,7}
      };
		}
		if (LevelNum == 170)
		{
			return new int[,]{
        {0,1,3},{0,1,5},{0,6,3},{0,6,5},{2,1,1},{2,3,3},{2,4,4},{2,6,6},
        {3,1,4},{3,2,3},{3,5,3},{3,6,4},{4,2,2},{4,5,5}
      };
		}
		if (LevelNum == 171)
		{
			return new int[,]{
        {0,2,2},{0,3,2},{0,4,2},{0,5,2},{2,2,0},{2,3,0},{2,4,0},{2,5,0},
        {3,1,2},{3,2,1},{3,5,1},{3,6,2},{4,1,3},{4,6,3}
      };
		}
		if (LevelNum == 172)
		{
			return new int[,]{
        {0,1,2},{0,2,1},{0,2,5},{0,5,1},{0,5,5},{0,6,2},{2,0,2},{2,1,3},
        {2,2,4},{2,5,4},{2,6,3},{2,7,2},{3,2,0},{3,2,2},{3,5,0},{3,5,2},
        {4,1,4},{4,6,4}
      };
		}
		if (LevelNum == 173)
		{
			return new int[,]{
        {0,1,2},{0,1,5},{0,3,1},{0,4,6},{0,6,2},{0,6,5},{2,1,1},{2,1,3},
        {2,1,6},{2,3,6},{2,4,1},{2,5,6},{2,6,1},{2,6,4},{4,1,4},{4,6,6}
      };
		}
		if (LevelNum == 174)
		{
			return new int[,]{
        {0,1,1},{0,2,2},{0,3,1},{0,4,2},{0,5,1},{0,6,2},{2,1,3},{2,3,3},
        {2,5,3},{2,7,3},{4,1,4},{4,6,4}
      };
		}
		if (LevelNum == 175)
		{
			return new int[,]{
        {0,1,2},{0,1,3},{0,3,1},{0,4,1},{0,6,2},{0,6,3},{1,0,6},{1,0,7},
        {1,7,6},{1,7,7},{2,0,1},{2,1,0},{2,1,4},{2,1,5},{2,2,3},{2,3,0},
        {2,5,0},{2,5,3},{2,6,0},{2,6,4},{2,6,5},{2,7,1},{3,0,3},{3,0,4},
        {3,0,5},{3,7,3},{3,7,4},{3,7,5},{4,2,4},{4,5,4}
      };
		}
		if (LevelNum == 176)
		{
			return new int[,]{
        {0,1,0},{0,1,2},{0,3,2},{0,5,2},{0,6,0},{0,7,2},{1,0,0},{1,0,7},
        {1,1,7},{1,6,7},{1,7,0},{1,7,7},{2,0,2},{2,1,1},{2,2,2},{2,3,1},
        {2,4,2},{2,5,1},{2,6,2},{2,7,1},{3,1,3},{3,6,3},{4,2,7},{4,5,7}
      };
		}
		if (LevelNum == 177)
		{
			return new int[,]{
        {0,1,0},{0,1,4},{0,6,0},{0,6,4},{1,3,0},{1,4,0},{2,0,3},{2,1,3},
        {2,2,5},{2,3,5},{2,4,5},{2,5,5},{2,6,3},{2,7,3},{4,1,5},{4,6,5}
      };
		}
		if (LevelNum == 178)
		{
			return new int[,]{
        {0,1,0},{0,1,3},{0,6,0},{0,6,3},{2,2,0},{2,2,1},{2,2,2},{2,3,0},
        {2,3,2},{2,4,0},{2,4,2},{2,5,0},{2,5,1},{2,5,2},{4,3,1},{4,4,1}
      };
		}
		if (LevelNum == 179)
		{
			return new int[,]{
        {0,1,0},{0,1,1},{0,6,0},{0,6,1},{2,0,4},{2,0,5},{2,0,6},{2,1,4},
        {2,2,1},{2,2,4},{2,2,5},{2,5,1},{2,5,4},{2,5,5},{2,6,4},{2,7,4},
        {2,7,5},{2,7,6},{4,1,5},{4,6,5}
      };
		}
		if (LevelNum == 180)
		{
			return new int[,]{
        {0,0,3},{0,2,3},{0,6,2},{0,6,4},{1,3,0},{1,4,0},{2,1,0},{2,1,1},
        {2,1,2},{2,1,4},{2,5,3},{2,6,0},{2,6,1},{2,7,3},{4,1,3},{4,6,3}
      };
		}
		if (LevelNum == 181)
		{
			return new int[,]{
        {0,0,5},{0,1,0},{0,6,0},{0,7,5},{1,0,0},{1,7,0},{2,1,1},{2,1,5},
        {2,2,2},{2,2,3},{2,2,4},{2,3,2},{2,4,2},{2,5,2},{2,5,3},{2,5,4},
        {2,6,1},{2,6,5},{4,2,1},{4,5,1}
      };
		}
		if (LevelNum == 182)
		{
			return new int[,]{
        {0,3,0},{0,3,3},{0,4,0},{0,4,3},{1,0,0},{1,7,0},{2,0,1},{2,1,1},
        {2,3,1},{2,3,2},{2,4,1},{2,4,2},{2,6,1},{2,7,1},{4,3,4},{4,4,4}
      };
		}
		if (LevelNum == 183)
		{
			return new int[,]{
        {0,0,1},{0,0,7},{0,7,1},{0,7,7},{1,0,5},{1,3,0},{1,4,0},{1,7,5},
        {2,0,0},{2,1,0},{2,1,3},{2,2,3},{2,5,3},{2,6,0},{2,6,3},{2,7,0},
        {4,0,4},{4,7,4}
      };
		}
		if (LevelNum == 184)
		{
			return new int[,]{
        {0,1,1},{0,1,6},{0,6,1},{0,6,6},{2,0,1},{2,2,6},{2,3,3},{2,3,4},
        {2,4,3},{2,4,4},{2,5,6},{2,7,1},{4,1,7},{4,6,7}
      };
		}
		// Eight type-2, four type-0 and two type-4 entries, 14 in all. The type-2 cells form a
		// ring: {1,3}, {1,4}, {2,2}, {2,5}, {5,2}, {5,5}, {6,3} and {6,4}.
		if (LevelNum == 185)
		{
			return new int[,]{
        {2,1,3},{2,1,4},{2,2,2},{2,2,5},{2,5,2},{2,5,5},{2,6,3},{2,6,4},
        {0,1,2},{0,1,5},{0,6,2},{0,6,5},{4,1,6},{4,6,6}
      };
		}
		// The four type-0 and two type-4 entries are the same as level 185's. Type 2 drops from
		// eight entries to four, keeping {1,3} and {6,3} and adding {2,4} and {5,4}, so the array
		// has 10 rows.
		if (LevelNum == 186)
		{
			return new int[,]{
        {2,1,3},{2,2,4},{2,5,4},{2,6,3},{0,1,2},{0,1,5},{0,6,2},{0,6,5},
        {4,1,6},{4,6,6}
      };
		}
		if (LevelNum == 187)
		{
			return new int[,]{
        {0,0,3},{0,1,1},{0,1,2},{0,6,1},{0,6,2},{0,7,3},{2,0,4},{2,1,0},
        {2,1,7},{2,3,3},{2,3,4},{2,4,3},{2,4,4},{2,6,0},{2,6,7},{2,7,4},
        {4,2,7},{4,5,7}
      };
		}
		if (LevelNum == 188)
		{
			return new int[,]{
        {0,1,1},{0,1,2},{0,2,1},{0,5,1},{0,6,1},{0,6,2},{2,1,5},{2,3,0},
        {2,3,1},{2,4,0},{2,4,1},{2,6,5},{3,0,6},{3,2,5},{3,2,7},{3,5,5},
        {3,5,7},{3,7,6},{4,1,6},{4,6,6}
      };
		}
		if (LevelNum == 189)
		{
			return new int[,]{
        {0,2,1},{0,2,2},{0,5,1},{0,5,2},{1,0,0},{1,0,1},{1,0,6},{1,7,0},
        {1,7,1},{1,7,6},{2,2,3},{2,2,5},{2,3,2},{2,4,2},{2,5,3},{2,5,5},
        {3,0,7},{3,1,7},{3,3,7},{3,4,7},{3,6,7},{3,7,7},{4,2,4},{4,5,4}
      };
		}
		if (LevelNum == 190)
		{
			return new int[,]{
        {0,0,1},{0,0,2},{0,0,3},{0,0,4},{0,2,0},{0,2,1},{0,5,0},{0,5,1},
        {0,7,1},{0,7,2},{0,7,3},{0,7,4},{2,1,3},{2,2,2},{2,5,2},{2,6,3},
        {3,0,7},{3,2,4},{3,2,7},{3,5,4},{3,5,7},{3,7,7},{4,1,4},{4,6,4}
      };
		}
		// Type 0 draws a C shape: columns 1 to 4 of rows 0 and 7 plus column 1 for rows 1 to 6, 14
		// entries. Level 259 reuses these 14 cells and the four type-4 entries, but has a
		// different type-2 set.
		if (LevelNum == 191)
		{
			return new int[,]{
        {0,0,1},{0,0,2},{0,0,3},{0,0,4},{0,1,1},{0,2,1},{0,3,1},{0,4,1},
        {0,5,1},{0,6,1},{0,7,1},{0,7,2},{0,7,3},{0,7,4},{2,0,0},{2,0,6},
        {2,1,3},{2,2,2},{2,5,2},{2,6,3},{2,7,0},{2,7,6},{4,1,2},{4,3,2},
        {4,4,2},{4,6,2}
      };
		}
		if (LevelNum == 192)
		{
			return new int[,]{
        {0,0,0},{0,2,1},{0,5,1},{0,7,0},{2,2,6},{2,3,0},{2,3,1},{2,3,5},
        {2,4,0},{2,4,1},{2,4,5},{2,5,6},{4,0,2},{4,1,1},{4,2,2},{4,2,5},
        {4,3,6},{4,4,6},{4,5,2},{4,5,5},{4,6,1},{4,7,2}
      };
		}
		// Type 2 fills column 0 for all eight rows and adds six edge cells, 14 entries. Six type-4
		// entries make a V at {1,1}, {2,2}, {3,3}, {4,3}, {5,2} and {6,1}; level 261 repeats that
		// V exactly.
		if (LevelNum == 193)
		{
			return new int[,]{
        {2,0,0},{2,0,6},{2,0,7},{2,1,0},{2,2,0},{2,3,0},{2,3,7},{2,4,0},
        {2,4,7},{2,5,0},{2,6,0},{2,7,0},{2,7,6},{2,7,7},{4,1,1},{4,2,2},
        {4,3,3},{4,4,3},{4,5,2},{4,6,1}
      };
		}
		// Eight type-2 entries around a centre 2-by-2 block of type 4, twelve in all, with no type
		// 0, 1 or 3.
		if (LevelNum == 194)
		{
			return new int[,]{
        {2,0,0},{2,2,3},{2,2,4},{2,3,5},{2,4,5},{2,5,3},{2,5,4},{2,7,0},
        {4,3,3},{4,3,4},{4,4,3},{4,4,4}
      };
		}
		if (LevelNum == 195)
		{
			return new int[,]{
        {0,0,4},{0,1,1},{0,1,5},{0,6,1},{0,6,5},{0,7,4},{2,1,2},{2,2,2},
        {2,2,3},{2,3,2},{2,4,2},{2,5,2},{2,5,3},{2,6,2},{4,0,2},{4,1,3},
        {4,6,3},{4,7,2}
      };
		}
		if (LevelNum == 196)
		{
			return new int[,]{
        {0,2,1},{0,3,2},{0,4,2},{0,5,1},{2,1,1},{2,1,6},{2,3,1},{2,3,7},
        {2,4,1},{2,4,7},{2,6,1},{2,6,6},{4,2,2},{4,3,3},{4,4,3},{4,5,2}
      };
		}
		if (LevelNum == 197)
		{
			return new int[,]{
        {0,0,1},{0,0,6},{0,1,1},{0,1,6},{0,2,7},{0,5,7},{0,6,1},{0,6,6},
        {0,7,1},{0,7,6},{2,2,1},{2,2,2},{2,3,0},{2,3,3},{2,4,0},{2,4,3},
        {2,5,1},{2,5,2},{4,3,1},{4,3,2},{4,4,1},{4,4,2}
      };
		}
		if (LevelNum == 198)
		{
			return new int[,]{
        {0,0,5},{0,1,5},{0,6,5},{0,7,5},{2,0,0},{2,1,0},{2,1,4},{2,2,1},
        {2,2,2},{2,3,0},{2,4,0},{2,5,1},{2,5,2},{2,6,0},{2,6,4},{2,7,0},
        {4,1,1},{4,2,6},{4,5,6},{4,6,1}
      };
		}
		if (LevelNum == 199)
		{
			return new int[,]{
        {0,5,6},{0,5,7},{0,6,6},{0,7,6},{0,7,7},{2,0,6},{2,0,7},{2,1,6},
        {2,2,0},{2,2,6},{2,2,7},{2,3,0},{2,4,0},{4,1,7},{4,6,7}
      };
		}
		if (LevelNum == 200)
		{
			return new int[,]{
        {0,1,1},{0,2,1},{0,4,1},{0,5,1},{2,2,5},{2,3,1},{2,3,4},{2,3,7},
        {2,4,0},{2,4,3},{2,4,6},{2,5,2},{4,2,6},{4,5,3}
      };
		}
		if (LevelNum == 201)
		{
			return new int[,]{
        {0,1,4},{0,3,3},{0,4,4},{0,6,3},{2,1,1},{2,1,2},{2,2,1},{2,2,2},
        {2,5,5},{2,5,6},{2,6,5},{2,6,6},{4,0,3},{4,3,1},{4,4,7},{4,7,3}
      };
		}
		if (LevelNum == 202)
		{
			return new int[,]{
        {0,1,0},{0,1,3},{0,6,0},{0,6,3},{2,0,3},{2,1,2},{2,1,4},{2,2,2},
        {2,5,2},{2,6,2},{2,6,4},{2,7,3},{4,2,3},{4,2,4},{4,5,3},{4,5,4}
      };
		}
		if (LevelNum == 203)
		{
			return new int[,]{
        {0,1,3},{0,1,5},{0,6,3},{0,6,5},{2,0,4},{2,0,6},{2,1,2},{2,1,6},
        {2,6,2},{2,6,6},{2,7,4},{2,7,6},{4,1,4},{4,2,6},{4,5,6},{4,6,4}
      };
		}
		if (LevelNum == 204)
		{
			return new int[,]{
        {0,1,1},{0,1,2},{0,3,1},{0,4,1},{0,6,1},{0,6,2},{2,1,0},{2,1,3},
        {2,2,0},{2,3,2},{2,4,2},{2,5,0},{2,6,0},{2,6,3},{4,2,1},{4,3,3},
        {4,4,3},{4,5,1}
      };
		}
		// Only types 0 and 3 appear: fourteen type-0 and ten type-3 entries, 24 in all. Levels
		// through 221 keep to types 0 and 3, with type 4 appearing in some of them.
		if (LevelNum == 205)
		{
			return new int[,]{
        {0,0,7},{0,1,0},{0,1,3},{0,1,6},{0,2,2},{0,2,5},{0,2,7},{0,5,2},
        {0,5,5},{0,5,7},{0,6,0},{0,6,3},{0,6,6},{0,7,7},{3,0,0},{3,1,5},
        {3,2,1},{3,2,3},{3,2,6},{3,5,1},{3,5,3},{3,5,6},{3,6,5},{3,7,0}
      };
		}
		if (LevelNum == 206)
		{
			return new int[,]{
        {0,0,1},{0,0,6},{0,1,2},{0,1,7},{0,2,1},{0,2,6},{0,3,0},{0,4,2},
        {0,4,7},{0,5,1},{0,5,6},{0,6,0},{0,6,5},{0,7,1},{0,7,6},{3,0,0},
        {3,1,1},{3,2,2},{3,2,5},{3,3,6},{3,4,1},{3,5,2},{3,5,5},{3,6,6},
        {3,7,7}
      };
		}
		if (LevelNum == 207)
		{
			return new int[,]{
        {0,0,2},{0,0,7},{0,1,1},{0,1,5},{0,2,6},{0,3,0},{0,3,2},{0,4,0},
        {0,4,2},{0,5,6},{0,6,1},{0,6,5},{0,7,2},{0,7,7},{3,0,0},{3,1,3},
        {3,1,6},{3,2,1},{3,2,4},{3,5,1},{3,5,4},{3,6,3},{3,6,6},{3,7,0}
      };
		}
		if (LevelNum == 208)
		{
			return new int[,]{
        {0,0,1},{0,0,7},{0,1,6},{0,2,0},{0,3,4},{0,4,4},{0,5,0},{0,6,6},
        {0,7,1},{0,7,7},{3,0,0},{3,1,4},{3,2,2},{3,2,7},{3,3,6},{3,4,6},
        {3,5,2},{3,5,7},{3,6,4},{3,7,0},{4,0,2},{4,0,6},{4,3,7},{4,4,7},
        {4,7,2},{4,7,6}
      };
		}
		if (LevelNum == 209)
		{
			return new int[,]{
        {0,0,7},{0,1,1},{0,2,2},{0,2,5},{0,5,2},{0,5,5},{0,6,1},{0,7,7},
        {3,1,3},{3,1,5},{3,2,4},{3,3,5},{3,4,3},{3,5,4},{3,6,3},{3,6,5},
        {4,1,2},{4,1,7},{4,2,6},{4,5,6},{4,6,2},{4,6,7}
      };
		}
		if (LevelNum == 210)
		{
			return new int[,]{
        {0,1,2},{0,2,1},{0,2,4},{0,2,6},{0,3,3},{0,5,2},{0,5,6},{0,6,1},
        {0,6,4},{0,7,3},{3,0,7},{3,1,3},{3,2,2},{3,2,5},{3,5,3},{3,5,5},
        {3,6,2},{3,7,7},{4,2,7},{4,3,4},{4,5,7},{4,6,5}
      };
		}
		if (LevelNum == 211)
		{
			return new int[,]{
        {0,1,1},{0,1,3},{0,2,2},{0,2,5},{0,5,2},{0,5,5},{0,6,1},{0,6,3},
        {1,0,2},{1,7,2},{3,0,0},{3,0,5},{3,2,4},{3,3,2},{3,4,2},{3,5,4},
        {3,7,0},{3,7,5},{4,0,6},{4,1,7},{4,2,6},{4,5,6},{4,6,7},{4,7,6}
      };
		}
		if (LevelNum == 212)
		{
			return new int[,]{
        {0,0,0},{0,0,7},{0,2,4},{0,3,3},{0,4,4},{0,5,3},{0,7,0},{0,7,7},
        {3,0,6},{3,1,2},{3,1,5},{3,2,1},{3,2,6},{3,3,2},{3,4,5},{3,5,2},
        {3,5,6},{3,6,1},{3,6,5},{3,7,2},{4,0,4},{4,1,3},{4,2,7},{4,5,7},
        {4,6,4},{4,7,3}
      };
		}
		if (LevelNum == 213)
		{
			return new int[,]{
        {0,1,0},{0,1,7},{0,2,6},{0,3,2},{0,4,2},{0,5,6},{0,6,0},{0,6,7},
        {3,1,1},{3,1,3},{3,2,0},{3,2,5},{3,2,7},{3,3,4},{3,4,4},{3,5,0},
        {3,5,5},{3,5,7},{3,6,1},{3,6,3},{4,0,7},{4,1,5},{4,2,2},{4,5,2},
        {4,6,5},{4,7,7}
      };
		}
		if (LevelNum == 214)
		{
			return new int[,]{
        {0,0,3},{0,1,1},{0,1,6},{0,2,2},{0,2,5},{0,3,4},{0,4,4},{0,5,2},
        {0,5,5},{0,6,1},{0,6,6},{0,7,3},{3,0,0},{3,0,2},{3,0,5},{3,1,4},
        {3,2,3},{3,2,7},{3,3,1},{3,3,6},{3,4,1},{3,4,6},{3,5,3},{3,5,7},
        {3,6,4},{3,7,0},{3,7,2},{3,7,5},{4,0,1},{4,0,7},{4,7,1},{4,7,7}
      };
		}
		if (LevelNum == 215)
		{
			return new int[,]{
        {0,0,0},{0,1,5},{0,2,2},{0,2,5},{0,2,6},{0,3,4},{0,4,3},{0,5,1},
        {0,5,2},{0,5,5},{0,6,2},{0,7,7},{3,0,2},{3,0,5},{3,1,1},{3,1,4},
        {3,2,3},{3,3,1},{3,3,5},{3,3,6},{3,4,1},{3,4,2},{3,4,6},{3,5,4},
        {3,6,3},{3,6,6},{3,7,2},{3,7,5},{4,1,6},{4,3,3},{4,4,4},{4,6,1}
      };
		}
		if (LevelNum == 216)
		{
			return new int[,]{
        {0,0,6},{0,0,7},{0,1,5},{0,2,2},{0,2,6},{0,3,4},{0,4,3},{0,5,1},
        {0,5,5},{0,6,2},{0,7,0},{0,7,1},{3,0,4},{3,0,5},{3,1,2},{3,1,7},
        {3,2,0},{3,3,1},{3,3,3},{3,3,5},{3,4,2},{3,4,4},{3,4,6},{3,5,7},
        {3,6,0},{3,6,5},{3,7,2},{3,7,3},{4,0,1},{4,2,4},{4,6,1},{4,7,7}
      };
		}
		// This list is entry for entry the same as level 149's, so these two levels always produce
		// the same layout unless one of the literals is edited.
		if (LevelNum == 217)
		{
			return new int[,]{
        {0,0,0},{0,0,1},{0,0,6},{0,0,7},{0,2,1},{0,2,4},{0,3,2},{0,3,3},
        {0,4,2},{0,4,3},{0,5,1},{0,5,4},{0,7,0},{0,7,1},{0,7,6},{0,7,7},
        {3,1,1},{3,1,2},{3,2,0},{3,2,2},{3,2,3},{3,3,0},{3,3,1},{3,3,4},
        {3,4,0},{3,4,1},{3,4,4},{3,5,0},{3,5,2},{3,5,3},{3,6,1},{3,6,2},
        {4,0,5},{4,1,3},{4,6,3},{4,7,5}
      };
		}
		if (LevelNum == 218)
		{
			return new int[,]{
        {0,0,0},{0,0,2},{0,0,7},{0,1,2},{0,2,1},{0,3,0},{0,3,2},{0,3,4},
        {0,4,0},{0,4,2},{0,4,4},{0,5,1},{0,6,2},{0,7,0},{0,7,2},{0,7,7},
        {3,0,3},{3,0,6},{3,1,1},{3,1,5},{3,2,0},{3,2,3},{3,2,7},{3,3,6},
        {3,4,6},{3,5,0},{3,5,3},{3,5,7},{3,6,1},{3,6,5},{3,7,3},{3,7,6},
        {4,0,1},{4,1,7},{4,6,7},{4,7,1}
      };
		}
		if (LevelNum == 219)
		{
			return new int[,]{
        {0,0,0},{0,0,1},{0,0,7},{0,1,4},{0,2,3},{0,3,2},{0,3,4},{0,3,5},
        {0,4,2},{0,4,4},{0,4,5},{0,5,3},{0,6,4},{0,7,0},{0,7,1},{0,7,7},
        {3,0,3},{3,0,5},{3,1,0},{3,1,7},{3,2,2},{3,2,6},{3,3,1},{3,3,3},
        {3,4,1},{3,4,3},{3,5,2},{3,5,6},{3,6,0},{3,6,7},{3,7,3},{3,7,5}
      };
		}
		if (LevelNum == 220)
		{
			return new int[,]{
        {0,0,0},{0,0,7},{0,1,1},{0,1,3},{0,1,4},{0,1,6},{0,3,1},{0,3,6},
        {0,4,1},{0,4,6},{0,6,1},{0,6,3},{0,6,4},{0,6,6},{0,7,0},{0,7,7},
        {3,0,3},{3,0,4},{3,1,2},{3,1,5},{3,2,1},{3,2,4},{3,3,0},{3,3,4},
        {3,4,0},{3,4,4},{3,5,1},{3,5,4},{3,6,2},{3,6,5},{3,7,3},{3,7,4}
      };
		}
		// Forty entries: sixteen type-0 and twenty-four type-3. Type 3 fills columns 1 to 6 of
		// rows 0 and 7.
		if (LevelNum == 221)
		{
			return new int[,]{
        {0,0,0},{0,0,7},{0,1,1},{0,1,3},{0,2,5},{0,2,7},{0,3,1},{0,3,6},
        {0,4,1},{0,4,6},{0,5,5},{0,5,7},{0,6,1},{0,6,3},{0,7,0},{0,7,7},
        {3,0,1},{3,0,2},{3,0,3},{3,0,4},{3,0,5},{3,0,6},{3,1,0},{3,2,1},
        {3,2,4},{3,2,6},{3,3,2},{3,3,5},{3,4,2},{3,4,5},{3,5,1},{3,5,4},
        {3,5,6},{3,6,0},{3,7,1},{3,7,2},{3,7,3},{3,7,4},{3,7,5},{3,7,6}
      };
		}
		if (LevelNum == 222)
		{
			return new int[,]{
        {0,1,1},{0,1,3},{0,2,2},{0,5,2},{0,6,1},{0,6,3},{2,0,2},{2,3,0},
        {2,4,0},{2,7,2},{3,0,3},{3,2,6},{3,3,3},{3,4,3},{3,5,6},{3,7,3},
        {4,1,4},{4,2,3},{4,5,3},{4,6,4}
      };
		}
		if (LevelNum == 223)
		{
			return new int[,]{
        {0,0,4},{0,2,2},{0,2,4},{0,3,2},{0,4,2},{0,5,2},{0,5,4},{0,7,4},
        {2,1,3},{2,6,3},{3,0,2},{3,0,6},{3,1,7},{3,6,7},{3,7,2},{3,7,6},
        {4,0,5},{4,2,5},{4,5,5},{4,7,5}
      };
		}
		if (LevelNum == 224)
		{
			return new int[,]{
        {0,1,1},{0,2,2},{0,2,5},{0,3,1},{0,4,1},{0,5,2},{0,5,5},{0,6,1},
        {2,0,0},{2,7,0},{3,0,4},{3,1,3},{3,1,5},{3,6,3},{3,6,5},{3,7,4},
        {4,1,6},{4,2,6},{4,5,6},{4,6,6}
      };
		}
		if (LevelNum == 225)
		{
			return new int[,]{
        {0,0,6},{0,1,5},{0,2,0},{0,2,3},{0,3,4},{0,4,4},{0,5,0},{0,5,3},
        {0,6,5},{0,7,6},{2,0,1},{2,3,1},{2,4,1},{2,7,1},{3,0,3},{3,0,5},
        {3,1,0},{3,2,2},{3,5,2},{3,6,0},{3,7,3},{3,7,5},{4,1,6},{4,3,5},
        {4,4,5},{4,6,6}
      };
		}
		if (LevelNum == 226)
		{
			return new int[,]{
        {0,0,2},{0,1,3},{0,3,1},{0,4,1},{0,6,3},{0,7,2},{2,1,1},{2,2,6},
        {2,5,6},{2,6,1},{3,1,4},{3,2,2},{3,3,3},{3,3,5},{3,4,3},{3,4,5},
        {3,5,2},{3,6,4},{4,1,6},{4,2,7},{4,5,7},{4,6,6}
      };
		}
		if (LevelNum == 227)
		{
			return new int[,]{
        {0,0,0},{0,1,1},{0,6,1},{0,7,0},{1,2,4},{1,5,4},{2,0,2},{2,1,3},
        {2,3,2},{2,4,2},{2,6,3},{2,7,2},{4,0,3},{4,1,6},{4,6,6},{4,7,3}
      };
		}
		if (LevelNum == 228)
		{
			return new int[,]{
        {0,1,0},{0,2,3},{0,5,3},{0,6,0},{1,1,4},{1,6,4},{2,0,3},{2,1,2},
        {2,2,6},{2,5,6},{2,6,2},{2,7,3},{4,1,3},{4,2,7},{4,5,7},{4,6,3}
      };
		}
		if (LevelNum == 229)
		{
			return new int[,]{
        {0,0,2},{0,1,3},{0,3,2},{0,4,2},{0,6,3},{0,7,2},{1,0,1},{1,0,7},
        {1,7,1},{1,7,7},{2,1,1},{2,2,0},{2,2,4},{2,3,3},{2,4,3},{2,5,0},
        {2,5,4},{2,6,1},{4,0,3},{4,2,5},{4,5,5},{4,7,3}
      };
		}
		if (LevelNum == 230)
		{
			return new int[,]{
        {0,0,1},{0,1,0},{0,2,1},{0,3,0},{0,4,1},{0,5,0},{0,6,1},{0,7,0},
        {2,0,0},{2,0,2},{2,1,1},{2,2,0},{2,2,2},{2,3,1},{2,4,0},{2,4,2},
        {2,5,1},{2,6,0},{2,6,2},{2,7,1},{4,2,3},{4,2,7},{4,5,7},{4,6,3}
      };
		}
		if (LevelNum == 231)
		{
			return new int[,]{
        {0,0,2},{0,1,4},{0,2,3},{0,2,5},{0,5,3},{0,5,5},{0,6,4},{0,7,2},
        {2,0,1},{2,0,4},{2,0,6},{2,1,2},{2,1,5},{2,6,2},{2,6,5},{2,7,1},
        {2,7,4},{2,7,6},{4,0,3},{4,1,6},{4,6,6},{4,7,3}
      };
		}
		if (LevelNum == 232)
		{
			return new int[,]{
        {0,0,5},{0,3,6},{0,4,6},{0,7,5},{1,0,7},{1,1,1},{1,6,1},{1,7,7},
        {2,0,2},{2,2,3},{2,2,5},{2,3,4},{2,5,3},{2,5,5},{2,6,4},{2,7,2},
        {4,0,3},{4,2,6},{4,5,6},{4,7,3}
      };
		}
		if (LevelNum == 233)
		{
			return new int[,]{
        {0,1,6},{0,2,5},{0,3,4},{0,4,6},{0,5,5},{0,6,4},{1,0,4},{1,7,4},
        {2,0,1},{2,1,2},{2,2,3},{2,3,1},{2,4,2},{2,5,3},{2,6,1},{2,7,2},
        {4,0,7},{4,2,4},{4,5,4},{4,7,7}
      };
		}
		if (LevelNum == 234)
		{
			return new int[,]{
        {0,1,1},{0,2,2},{0,5,2},{0,6,1},{2,0,4},{2,1,3},{2,1,7},{2,2,6},
        {2,3,4},{2,4,4},{2,5,6},{2,6,3},{2,6,7},{2,7,4},{3,0,3},{3,2,3},
        {3,2,5},{3,5,3},{3,5,5},{3,7,3},{4,0,7},{4,2,7},{4,5,7},{4,7,7}
      };
		}
		if (LevelNum == 235)
		{
			return new int[,]{
        {0,0,2},{0,1,1},{0,6,1},{0,7,2},{1,0,5},{1,0,6},{1,7,5},{1,7,6},
        {2,1,5},{2,2,3},{2,3,2},{2,4,1},{2,5,2},{2,6,5},{4,1,6},{4,2,4},
        {4,5,3},{4,6,6}
      };
		}
		if (LevelNum == 236)
		{
			return new int[,]{
        {0,2,0},{0,2,2},{0,3,1},{0,3,3},{0,4,0},{0,4,2},{0,5,1},{0,5,3},
        {1,1,1},{1,6,1},{2,0,2},{2,0,4},{2,1,3},{2,1,5},{2,6,3},{2,6,5},
        {2,7,2},{2,7,4},{4,0,6},{4,2,3},{4,4,3},{4,7,6}
      };
		}
		if (LevelNum == 237)
		{
			return new int[,]{
        {0,2,0},{0,3,3},{0,4,3},{0,5,0},{2,0,5},{2,1,1},{2,1,6},{2,2,4},
        {2,5,4},{2,6,1},{2,6,6},{2,7,5},{3,1,3},{3,3,1},{3,4,1},{3,6,3},
        {4,1,7},{4,2,5},{4,5,5},{4,6,7}
      };
		}
		if (LevelNum == 238)
		{
			return new int[,]{
        {0,1,3},{0,1,5},{0,6,3},{0,6,5},{2,1,1},{2,2,5},{2,3,3},{2,4,4},
        {2,5,2},{2,6,6},{3,1,4},{3,2,3},{3,5,3},{3,6,4},{4,1,6},{4,3,4},
        {4,4,5},{4,6,7}
      };
		}
		if (LevelNum == 239)
		{
			return new int[,]{
        {0,2,2},{0,3,1},{0,4,1},{0,5,2},{2,0,0},{2,2,0},{2,3,2},{2,4,2},
        {2,5,0},{2,7,0},{3,1,2},{3,1,4},{3,6,2},{3,6,4},{4,1,3},{4,3,5},
        {4,4,4},{4,6,6}
      };
		}
		if (LevelNum == 240)
		{
			return new int[,]{
        {0,0,1},{0,2,2},{0,3,1},{0,5,1},{0,6,2},{0,7,1},{2,0,4},{2,1,3},
        {2,2,4},{2,5,4},{2,6,3},{2,7,4},{3,2,0},{3,2,2},{3,5,0},{3,5,2},
        {4,1,4},{4,2,3},{4,5,3},{4,6,4}
      };
		}
		if (LevelNum == 241)
		{
			return new int[,]{
        {0,1,2},{0,1,5},{0,2,1},{0,4,6},{0,6,2},{0,6,5},{2,1,1},{2,1,3},
        {2,1,6},{2,3,1},{2,3,6},{2,5,6},{2,6,1},{2,6,4},{4,1,4},{4,1,7},
        {4,6,3},{4,6,6}
      };
		}
		if (LevelNum == 242)
		{
			return new int[,]{
        {0,0,2},{0,1,1},{0,2,2},{0,4,2},{0,5,1},{0,6,2},{2,1,3},{2,3,3},
        {2,5,3},{2,7,3},{4,1,4},{4,2,7},{4,4,7},{4,5,4}
      };
		}
		if (LevelNum == 243)
		{
			return new int[,]{
        {0,1,3},{0,2,3},{0,3,1},{0,4,6},{0,5,3},{0,6,3},{1,0,6},{1,0,7},
        {1,7,6},{1,7,7},{2,0,1},{2,1,0},{2,1,2},{2,1,4},{2,1,5},{2,2,0},
        {2,5,0},{2,6,0},{2,6,2},{2,6,4},{2,6,5},{2,7,1},{3,0,3},{3,0,4},
        {3,0,5},{3,7,3},{3,7,4},{3,7,5},{4,2,4},{4,3,2},{4,4,7},{4,5,4}
      };
		}
		if (LevelNum == 244)
		{
			return new int[,]{
        {0,1,0},{0,1,2},{0,3,2},{0,5,2},{0,6,0},{0,7,2},{1,0,0},{1,1,7},
        {1,6,7},{1,7,0},{2,0,2},{2,1,1},{2,2,2},{2,3,1},{2,4,2},{2,5,1},
        {2,6,2},{2,7,1},{3,1,3},{3,6,3},{4,0,3},{4,2,7},{4,5,7},{4,7,3}
      };
		}
		if (LevelNum == 245)
		{
			return new int[,]{
        {0,0,7},{0,1,0},{0,1,4},{0,6,0},{0,6,4},{0,7,7},{2,0,3},{2,2,2},
        {2,2,6},{2,3,5},{2,4,5},{2,5,2},{2,5,6},{2,7,3},{4,1,5},{4,3,6},
        {4,4,6},{4,6,5}
      };
		}
		if (LevelNum == 246)
		{
			return new int[,]{
        {0,1,0},{0,1,3},{0,3,6},{0,4,6},{0,6,0},{0,6,3},{2,2,0},{2,2,1},
        {2,2,2},{2,3,0},{2,3,2},{2,4,0},{2,4,2},{2,5,0},{2,5,1},{2,5,2},
        {4,3,1},{4,3,7},{4,4,1},{4,4,7}
      };
		}
		if (LevelNum == 247)
		{
			return new int[,]{
        {0,0,3},{0,1,0},{0,1,1},{0,6,0},{0,6,1},{0,7,3},{2,0,4},{2,1,4},
        {2,2,1},{2,2,4},{2,5,1},{2,5,4},{2,6,4},{2,7,4},{4,0,5},{4,1,5},
        {4,6,5},{4,7,5}
      };
		}
		if (LevelNum == 248)
		{
			return new int[,]{
        {0,1,2},{0,1,4},{0,2,5},{0,5,5},{0,6,2},{0,6,4},{1,3,0},{1,4,0},
        {2,0,3},{2,1,0},{2,1,1},{2,2,3},{2,5,3},{2,6,0},{2,6,1},{2,7,3},
        {4,1,3},{4,3,6},{4,4,6},{4,6,3}
      };
		}
		if (LevelNum == 249)
		{
			return new int[,]{
        {0,0,5},{0,1,0},{0,2,0},{0,5,0},{0,6,0},{0,7,5},{1,0,0},{1,7,0},
        {2,1,1},{2,1,5},{2,2,2},{2,2,4},{2,3,2},{2,3,3},{2,4,2},{2,4,3},
        {2,5,2},{2,5,4},{2,6,1},{2,6,5},{4,1,6},{4,2,1},{4,5,1},{4,6,6}
      };
		}
		if (LevelNum == 250)
		{
			return new int[,]{
        {0,3,0},{0,3,3},{0,4,0},{0,4,3},{1,0,0},{1,7,0},{2,0,1},{2,1,2},
        {2,2,3},{2,5,3},{2,6,2},{2,7,1},{4,1,3},{4,3,4},{4,4,4},{4,6,3}
      };
		}
		if (LevelNum == 251)
		{
			return new int[,]{
        {0,0,1},{0,0,7},{0,7,1},{0,7,7},{1,0,5},{1,3,0},{1,4,0},{1,7,5},
        {2,1,0},{2,1,3},{2,2,3},{2,5,3},{2,6,0},{2,6,3},{4,0,4},{4,2,5},
        {4,5,5},{4,7,4}
      };
		}
		if (LevelNum == 252)
		{
			return new int[,]{
        {0,1,1},{0,1,6},{0,2,2},{0,5,2},{0,6,1},{0,6,6},{2,0,1},{2,2,4},
        {2,2,6},{2,3,3},{2,4,3},{2,5,4},{2,5,6},{2,7,1},{4,1,7},{4,2,3},
        {4,5,3},{4,6,7}
      };
		}
		if (LevelNum == 253)
		{
			return new int[,]{
        {2,1,3},{2,1,4},{2,2,2},{2,2,5},{2,3,1},{2,4,1},{2,5,2},{2,5,5},
        {2,6,3},{2,6,4},{0,1,2},{0,1,5},{0,3,2},{0,4,2},{0,6,2},{0,6,5},
        {4,2,3},{4,2,4},{4,5,3},{4,5,4}
      };
		}
		if (LevelNum == 254)
		{
			return new int[,]{
        {2,1,3},{2,2,2},{2,2,4},{2,5,2},{2,5,4},{2,6,3},{0,0,0},{0,0,5},
        {0,1,2},{0,3,0},{0,4,0},{0,6,2},{0,7,0},{0,7,5},{4,0,6},{4,2,3},
        {4,5,3},{4,7,6}
      };
		}
		if (LevelNum == 255)
		{
			return new int[,]{
        {0,0,3},{0,1,1},{0,2,2},{0,5,2},{0,6,1},{0,7,3},{2,1,0},{2,1,4},
        {2,1,7},{2,2,4},{2,3,3},{2,4,3},{2,5,4},{2,6,0},{2,6,4},{2,7,7},
        {4,1,5},{4,2,7},{4,5,7},{4,6,5}
      };
		}
		if (LevelNum == 256)
		{
			return new int[,]{
        {0,1,1},{0,1,2},{0,2,1},{0,5,1},{0,6,1},{0,6,2},{2,1,5},{2,3,0},
        {2,3,1},{2,4,0},{2,4,1},{2,6,5},{3,0,0},{3,0,6},{3,2,5},{3,2,7},
        {3,5,5},{3,5,7},{3,7,0},{3,7,6},{4,1,3},{4,1,6},{4,6,3},{4,6,6}
      };
		}
		if (LevelNum == 257)
		{
			return new int[,]{
        {0,1,1},{0,2,2},{0,5,1},{0,6,2},{1,0,0},{1,0,1},{1,0,6},{1,7,0},
        {1,7,1},{1,7,6},{2,2,3},{2,2,5},{2,3,1},{2,4,2},{2,5,3},{2,5,5},
        {3,0,2},{3,0,7},{3,1,7},{3,3,7},{3,4,7},{3,6,7},{3,7,2},{3,7,7},
        {4,2,4},{4,3,2},{4,4,3},{4,5,4}
      };
		}
		if (LevelNum == 258)
		{
			return new int[,]{
        {0,0,1},{0,0,3},{0,0,4},{0,1,0},{0,2,1},{0,3,4},{0,4,4},{0,5,1},
        {0,6,0},{0,7,1},{0,7,3},{0,7,4},{2,1,2},{2,2,3},{2,5,3},{2,6,2},
        {3,0,7},{3,1,6},{3,2,0},{3,2,4},{3,5,0},{3,5,4},{3,6,6},{3,7,7},
        {4,0,2},{4,1,4},{4,6,4},{4,7,2}
      };
		}
		if (LevelNum == 259)
		{
			return new int[,]{
        {0,0,1},{0,0,2},{0,0,3},{0,0,4},{0,1,1},{0,2,1},{0,3,1},{0,4,1},
        {0,5,1},{0,6,1},{0,7,1},{0,7,2},{0,7,3},{0,7,4},{2,0,0},{2,0,6},
        {2,1,3},{2,2,2},{2,3,7},{2,4,6},{2,5,2},{2,6,3},{2,7,0},{2,7,7},
        {4,1,2},{4,3,2},{4,4,2},{4,6,2}
      };
		}
		if (LevelNum == 260)
		{
			return new int[,]{
        {0,0,0},{0,2,1},{0,5,1},{0,7,0},{2,1,0},{2,2,6},{2,3,1},{2,3,5},
        {2,4,1},{2,4,5},{2,5,6},{2,6,0},{4,0,2},{4,1,1},{4,2,2},{4,2,5},
        {4,3,6},{4,4,6},{4,5,2},{4,5,5},{4,6,1},{4,7,2}
      };
		}
		if (LevelNum == 261)
		{
			return new int[,]{
        {2,0,0},{2,0,6},{2,0,7},{2,1,0},{2,1,5},{2,2,0},{2,2,3},{2,3,0},
        {2,3,7},{2,4,0},{2,4,7},{2,5,0},{2,5,3},{2,6,0},{2,6,6},{2,7,0},
        {2,7,6},{2,7,7},{4,1,1},{4,2,2},{4,3,3},{4,4,3},{4,5,2},{4,6,1}
      };
		}
		// Ten type-2 entries, including all four corners, and four type-4 entries at {2,5}, {3,6},
		// {4,6} and {5,5}. That makes 14 rows.
		if (LevelNum == 262)
		{
			return new int[,]{
        {2,0,0},{2,0,7},{2,2,4},{2,3,2},{2,3,5},{2,4,2},{2,4,5},{2,5,4},
        {2,7,0},{2,7,7},{4,2,5},{4,3,6},{4,4,6},{4,5,5}
      };
		}
		if (LevelNum == 263)
		{
			return new int[,]{
        {0,0,4},{0,1,5},{0,2,2},{0,3,7},{0,4,6},{0,5,2},{0,6,5},{0,7,4},
        {2,0,1},{2,1,2},{2,2,3},{2,3,1},{2,4,2},{2,5,3},{2,6,1},{2,7,2},
        {4,0,3},{4,1,3},{4,6,3},{4,7,3}
      };
		}
		if (LevelNum == 264)
		{
			return new int[,]{
        {0,0,0},{0,2,1},{0,2,3},{0,5,1},{0,5,3},{0,7,0},{2,0,5},{2,1,1},
        {2,1,6},{2,3,1},{2,3,4},{2,4,1},{2,4,4},{2,6,1},{2,6,6},{2,7,5},
        {4,1,2},{4,3,3},{4,4,3},{4,6,2}
      };
		}
		if (LevelNum == 265)
		{
			return new int[,]{
        {0,0,1},{0,0,6},{0,1,1},{0,1,7},{0,6,1},{0,6,6},{0,7,1},{0,7,6},
        {2,0,4},{2,1,6},{2,2,1},{2,2,2},{2,3,1},{2,4,1},{2,5,1},{2,5,2},
        {2,6,6},{2,7,4},{4,0,7},{4,3,2},{4,4,2},{4,7,7}
      };
		}
		if (LevelNum == 266)
		{
			return new int[,]{
        {0,0,4},{0,1,5},{0,6,5},{0,7,6},{2,0,0},{2,1,0},{2,1,1},{2,2,2},
        {2,2,5},{2,3,1},{2,4,1},{2,5,2},{2,5,5},{2,6,0},{2,6,1},{2,7,0},
        {4,0,1},{4,2,6},{4,5,6},{4,7,1}
      };
		}
		if (LevelNum == 267)
		{
			return new int[,]{
        {0,0,7},{0,2,7},{0,5,6},{0,6,6},{0,7,6},{2,0,6},{2,1,6},{2,2,2},
        {2,2,6},{2,3,0},{2,4,0},{2,5,2},{2,5,7},{2,7,7},{4,1,7},{4,2,3},
        {4,5,3},{4,6,7}
      };
		}
		if (LevelNum == 268)
		{
			return new int[,]{
        {0,1,1},{0,1,6},{0,2,1},{0,4,1},{0,5,1},{0,5,7},{2,2,5},{2,3,1},
        {2,3,4},{2,3,7},{2,4,0},{2,4,3},{2,4,6},{2,5,2},{4,1,2},{4,2,6},
        {4,4,7},{4,5,3}
      };
		}
		if (LevelNum == 269)
		{
			return new int[,]{
        {0,1,4},{0,3,0},{0,4,6},{0,6,3},{2,0,0},{2,1,2},{2,2,1},{2,3,3},
        {2,4,4},{2,5,6},{2,6,5},{2,7,7},{4,1,5},{4,3,1},{4,4,7},{4,6,4}
      };
		}
		if (LevelNum == 270)
		{
			return new int[,]{
        {0,0,5},{0,1,0},{0,2,2},{0,5,3},{0,6,0},{0,6,5},{2,0,3},{2,1,2},
        {2,1,4},{2,3,1},{2,4,3},{2,6,2},{2,6,4},{2,7,3},{4,0,4},{4,2,3},
        {4,5,4},{4,7,4}
      };
		}
		if (LevelNum == 271)
		{
			return new int[,]{
        {0,1,3},{0,1,5},{0,2,2},{0,5,2},{0,6,3},{0,6,5},{2,0,2},{2,0,4},
        {2,1,6},{2,2,4},{2,3,7},{2,4,7},{2,5,4},{2,6,6},{2,7,2},{2,7,4},
        {4,0,5},{4,1,7},{4,6,7},{4,7,5}
      };
		}
		if (LevelNum == 272)
		{
			return new int[,]{
        {0,1,1},{0,2,3},{0,2,7},{0,3,1},{0,4,1},{0,5,3},{0,5,7},{0,6,1},
        {2,1,0},{2,1,3},{2,2,0},{2,3,2},{2,3,4},{2,4,2},{2,4,4},{2,5,0},
        {2,6,0},{2,6,3},{4,1,4},{4,3,3},{4,4,5},{4,6,4}
      };
		}
		// This is the first list with index 8, at {0,0,8}, {0,8,2} and {0,8,8}. A caller that
		// assumes indices stop at 7 would go out of range from here on. It holds twelve type-0 and
		// ten type-3 entries, 22 in total.
		if (LevelNum == 273)
		{
			return new int[,]{
        {0,0,2},{0,0,8},{0,1,1},{0,1,6},{0,2,7},{0,3,2},{0,5,2},{0,6,7},
        {0,7,1},{0,7,6},{0,8,2},{0,8,8},{3,0,0},{3,1,7},{3,2,4},{3,3,6},
        {3,4,5},{3,4,7},{3,5,6},{3,6,4},{3,7,7},{3,8,0}
      };
		}
		if (LevelNum == 274)
		{
			return new int[,]{
        {0,1,7},{0,2,3},{0,2,6},{0,3,2},{0,3,7},{0,4,1},{0,5,2},{0,5,7},
        {0,6,3},{0,6,6},{0,7,7},{3,1,3},{3,2,2},{3,2,7},{3,3,1},{3,4,0},
        {3,4,4},{3,5,1},{3,6,2},{3,6,7},{3,7,3}
      };
		}
		// Every cell (r,c) has partners at (8−r, c) and (r, 8−c), and the centre {4,4} is type 0.
		// Eleven type-0 and ten type-3 entries make 21.
		if (LevelNum == 275)
		{
			return new int[,]{
        {0,0,0},{0,0,8},{0,2,2},{0,2,6},{0,4,0},{0,4,4},{0,4,8},{0,6,2},
        {0,6,6},{0,8,0},{0,8,8},{3,0,4},{3,1,1},{3,1,7},{3,3,3},{3,3,5},
        {3,5,3},{3,5,5},{3,7,1},{3,7,7},{3,8,4}
      };
		}
		if (LevelNum == 276)
		{
			return new int[,]{
        {0,0,1},{0,0,8},{0,1,3},{0,1,7},{0,2,0},{0,6,0},{0,7,3},{0,7,7},
        {0,8,1},{0,8,8},{3,0,0},{3,1,4},{3,2,2},{3,2,6},{3,4,3},{3,4,8},
        {3,6,2},{3,6,6},{3,7,4},{3,8,0}
      };
		}
		if (LevelNum == 277)
		{
			return new int[,]{
        {0,0,0},{0,0,8},{0,2,6},{0,3,2},{0,5,2},{0,6,6},{0,8,0},{0,8,8},
        {3,1,3},{3,1,6},{3,2,4},{3,4,3},{3,4,6},{3,6,4},{3,7,3},{3,7,6},
        {4,1,3},{4,2,6},{4,3,3},{4,5,3},{4,6,6},{4,7,3}
      };
		}
		if (LevelNum == 278)
		{
			return new int[,]{
        {0,0,2},{0,1,6},{0,2,1},{0,2,7},{0,3,4},{0,5,4},{0,6,1},{0,6,7},
        {0,7,6},{0,8,2},{3,0,8},{3,1,3},{3,2,2},{3,3,5},{3,5,5},{3,6,2},
        {3,7,3},{3,8,8},{4,2,2},{4,2,8},{4,6,2},{4,6,8}
      };
		}
		if (LevelNum == 279)
		{
			return new int[,]{
        {0,1,1},{0,2,2},{0,2,6},{0,3,4},{0,5,4},{0,6,2},{0,6,6},{0,7,1},
        {3,0,0},{3,0,6},{3,2,5},{3,3,3},{3,5,3},{3,6,5},{3,8,0},{3,8,6},
        {4,0,7},{4,1,4},{4,2,7},{4,6,7},{4,7,4},{4,8,7}
      };
		}
		if (LevelNum == 280)
		{
			return new int[,]{
        {0,0,0},{0,0,8},{0,2,4},{0,3,3},{0,5,3},{0,6,4},{0,8,0},{0,8,8},
        {3,0,2},{3,1,1},{3,2,7},{3,3,0},{3,3,6},{3,4,1},{3,4,5},{3,5,0},
        {3,5,6},{3,6,7},{3,7,1},{3,8,2},{4,0,4},{4,0,5},{4,2,8},{4,6,8},
        {4,8,4},{4,8,5}
      };
		}
		if (LevelNum == 281)
		{
			return new int[,]{
        {0,1,0},{0,1,8},{0,2,2},{0,2,7},{0,6,2},{0,6,7},{0,7,0},{0,7,8},
        {3,1,1},{3,1,3},{3,2,0},{3,2,6},{3,2,8},{3,3,5},{3,5,5},{3,6,0},
        {3,6,6},{3,6,8},{3,7,1},{3,7,3},{4,0,8},{4,1,6},{4,2,3},{4,6,3},
        {4,7,6},{4,8,8}
      };
		}
		if (LevelNum == 282)
		{
			return new int[,]{
        {0,0,5},{0,1,6},{0,2,1},{0,4,0},{0,4,1},{0,4,2},{0,4,3},{0,4,4},
        {0,4,8},{0,6,1},{0,7,6},{0,8,5},{3,0,0},{3,0,2},{3,0,6},{3,1,5},
        {3,2,4},{3,2,8},{3,3,0},{3,3,7},{3,5,0},{3,5,7},{3,6,4},{3,6,8},
        {3,7,5},{3,8,0},{3,8,2},{3,8,6},{4,0,1},{4,2,5},{4,6,5},{4,8,1}
      };
		}
		if (LevelNum == 283)
		{
			return new int[,]{
        {0,0,0},{0,0,8},{0,1,4},{0,2,2},{0,2,7},{0,4,0},{0,4,3},{0,6,2},
        {0,6,7},{0,7,4},{0,8,0},{0,8,8},{3,0,2},{3,0,5},{3,1,1},{3,1,7},
        {3,2,0},{3,3,2},{3,3,6},{3,4,1},{3,4,7},{3,5,2},{3,5,6},{3,6,0},
        {3,7,1},{3,7,7},{3,8,2},{3,8,5},{4,1,8},{4,2,4},{4,6,4},{4,7,8}
      };
		}
		if (LevelNum == 284)
		{
			return new int[,]{
        {0,0,8},{0,1,0},{0,1,6},{0,2,6},{0,3,3},{0,3,5},{0,5,3},{0,5,5},
        {0,6,1},{0,7,2},{0,7,8},{0,8,0},{3,0,0},{3,0,4},{3,1,3},{3,1,7},
        {3,2,2},{3,3,4},{3,4,0},{3,4,3},{3,4,4},{3,4,5},{3,5,4},{3,6,6},
        {3,7,1},{3,7,5},{3,8,4},{3,8,8},{4,3,6},{4,4,4},{4,6,2}
      };
		}
		if (LevelNum == 285)
		{
			return new int[,]{
        {0,0,0},{0,0,1},{0,0,7},{0,0,8},{0,2,1},{0,2,6},{0,6,1},{0,6,6},
        {0,8,0},{0,8,1},{0,8,7},{0,8,8},{3,0,3},{3,1,1},{3,1,4},{3,1,7},
        {3,2,0},{3,2,5},{3,2,8},{3,3,2},{3,5,2},{3,6,0},{3,6,5},{3,6,8},
        {3,7,1},{3,7,4},{3,7,7},{3,8,3},{4,0,6},{4,2,2},{4,6,2},{4,8,6}
      };
		}
		if (LevelNum == 286)
		{
			return new int[,]{
        {0,0,0},{0,0,2},{0,0,8},{0,1,2},{0,3,0},{0,3,5},{0,5,0},{0,5,5},
        {0,7,2},{0,8,0},{0,8,2},{0,8,8},{3,0,3},{3,0,7},{3,1,1},{3,1,6},
        {3,2,0},{3,2,3},{3,2,8},{3,3,7},{3,5,7},{3,6,0},{3,6,3},{3,6,8},
        {3,7,1},{3,7,6},{3,8,3},{3,8,7},{4,0,1},{4,1,8},{4,7,8},{4,8,1}
      };
		}
		if (LevelNum == 287)
		{
			return new int[,]{
        {0,2,4},{0,3,3},{0,3,4},{0,3,5},{0,4,2},{0,4,3},{0,4,4},{0,5,3},
        {0,5,4},{0,5,5},{0,6,4},{3,1,3},{3,1,4},{3,1,5},{3,2,2},{3,2,6},
        {3,3,1},{3,3,6},{3,4,0},{3,4,5},{3,5,1},{3,5,6},{3,6,2},{3,6,6},
        {3,7,3},{3,7,4},{3,7,5}
      };
		}
		// The nine type-0 cells have both indices even, at rows and columns 2, 4 and 6. Each of
		// the sixteen type-3 cells has an odd sum of indices, such as {1,4}, giving a checkerboard
		// of 25 entries.
		if (LevelNum == 288)
		{
			return new int[,]{
        {0,2,2},{0,2,4},{0,2,6},{0,4,2},{0,4,4},{0,4,6},{0,6,2},{0,6,4},
        {0,6,6},{3,1,4},{3,2,3},{3,2,5},{3,3,2},{3,3,4},{3,3,6},{3,4,1},
        {3,4,3},{3,4,5},{3,4,7},{3,5,2},{3,5,4},{3,5,6},{3,6,3},{3,6,5},
        {3,7,4}
      };
		}
		// Fifteen type-0 and twenty-four type-3 entries, an odd total of 39, with index 8 used in
		// both rows and columns.
		if (LevelNum == 289)
		{
			return new int[,]{
        {0,0,7},{0,1,1},{0,1,6},{0,1,8},{0,2,7},{0,3,3},{0,4,2},{0,4,4},
        {0,4,7},{0,5,3},{0,6,7},{0,7,1},{0,7,6},{0,7,8},{0,8,7},{3,0,0},
        {3,0,6},{3,0,8},{3,1,5},{3,1,7},{3,2,1},{3,2,6},{3,2,8},{3,3,2},
        {3,3,4},{3,3,7},{3,4,3},{3,4,5},{3,5,2},{3,5,4},{3,5,7},{3,6,1},
        {3,6,6},{3,6,8},{3,7,5},{3,7,7},{3,8,0},{3,8,6},{3,8,8}
      };
		}
		// Some cells appear in two entries with different types: {2,0,1} and {4,0,1} are both at
		// row 0, column 1, and likewise {2,8,1} and {4,8,1}. A list is therefore not one entry per
		// cell, and this 20-row array covers fewer than 20 distinct cells.
		if (LevelNum == 290)
		{
			return new int[,]{
        {0,0,8},{0,1,3},{0,4,2},{0,4,7},{0,7,3},{0,8,8},{2,0,1},{2,1,4},
        {2,7,4},{2,8,1},{3,0,3},{3,3,2},{3,4,1},{3,4,3},{3,5,2},{3,8,3},
        {4,0,1},{4,1,5},{4,7,5},{4,8,1}
      };
		}
		if (LevelNum == 291)
		{
			return new int[,]{
        {0,2,3},{0,2,4},{0,2,6},{0,2,7},{0,6,3},{0,6,4},{0,6,6},{0,6,7},
        {2,3,5},{2,5,5},{3,0,0},{3,1,5},{3,3,1},{3,5,1},{3,7,5},{3,8,0},
        {4,2,5},{4,3,6},{4,5,6},{4,7,5}
      };
		}
		if (LevelNum == 292)
		{
			return new int[,]{
        {0,1,5},{0,2,6},{0,3,5},{0,4,0},{0,4,1},{0,5,5},{0,6,6},{0,7,5},
        {2,0,3},{2,8,3},{3,0,4},{3,2,0},{3,3,1},{3,4,2},{3,5,2},{3,6,0},
        {3,8,4},{4,0,4},{4,2,7},{4,6,7},{4,8,4}
      };
		}
		if (LevelNum == 293)
		{
			return new int[,]{
        {0,1,4},{0,2,0},{0,2,3},{0,2,5},{0,3,4},{0,5,4},{0,6,0},{0,6,3},
        {0,6,5},{0,7,4},{2,2,4},{2,4,0},{2,4,8},{2,6,4},{3,0,1},{3,1,0},
        {3,2,1},{3,3,8},{3,5,8},{3,6,1},{3,7,0},{3,8,1},{4,1,1},{4,2,4},
        {4,6,4},{4,7,1}
      };
		}
		if (LevelNum == 294)
		{
			return new int[,]{
        {0,0,8},{0,1,3},{0,3,6},{0,7,3},{0,7,6},{0,8,0},{2,0,0},{2,1,6},
        {2,5,6},{2,8,8},{3,0,3},{3,1,2},{3,1,4},{3,2,3},{3,6,3},{3,7,2},
        {3,7,4},{3,8,3},{4,1,7},{4,3,7},{4,5,7},{4,7,7}
      };
		}
		// Fourteen entries. Type 0 is at column 0 of rows 0, 2, 6 and 8. Both {2,6} and {6,6} are
		// listed as type 2 and again as type 4.
		if (LevelNum == 295)
		{
			return new int[,]{
        {0,0,0},{0,2,0},{0,6,0},{0,8,0},{2,0,2},{2,1,1},{2,2,6},{2,6,6},
        {2,7,1},{2,8,2},{4,0,1},{4,2,6},{4,6,6},{4,8,1}
      };
		}
		// Uses the same four type-4 entries as level 295, with type 2 now at {0,4}, {1,5}, {2,6},
		// {6,6}, {7,5} and {8,4}. That makes 12 rows.
		if (LevelNum == 296)
		{
			return new int[,]{
        {0,1,0},{0,8,0},{2,0,4},{2,1,5},{2,2,6},{2,6,6},{2,7,5},{2,8,4},
        {4,0,1},{4,2,6},{4,6,6},{4,8,1}
      };
		}
		if (LevelNum == 297)
		{
			return new int[,]{
        {0,0,2},{0,1,4},{0,3,1},{0,6,1},{0,7,4},{0,8,2},{1,0,8},{1,8,8},
        {2,1,1},{2,1,6},{2,2,4},{2,4,0},{2,4,2},{2,6,4},{2,7,1},{2,7,6},
        {4,1,3},{4,1,5},{4,7,3},{4,7,5}
      };
		}
		if (LevelNum == 298)
		{
			return new int[,]{
        {0,1,0},{0,2,4},{0,2,5},{0,3,0},{0,5,0},{0,6,4},{0,6,5},{0,7,0},
        {2,0,0},{2,1,1},{2,1,4},{2,2,0},{2,3,1},{2,4,0},{2,4,4},{2,5,1},
        {2,6,0},{2,7,1},{2,7,4},{2,8,0},{4,1,1},{4,2,8},{4,6,8},{4,7,1}
      };
		}
		if (LevelNum == 299)
		{
			return new int[,]{
        {0,0,2},{0,3,3},{0,3,5},{0,4,2},{0,4,4},{0,5,3},{0,5,5},{0,8,2},
        {2,0,1},{2,0,4},{2,1,2},{2,1,5},{2,3,6},{2,6,6},{2,7,2},{2,7,5},
        {2,8,1},{2,8,4},{4,0,3},{4,3,4},{4,5,4},{4,8,3}
      };
		}
		if (LevelNum == 300)
		{
			return new int[,]{
        {0,0,6},{0,1,7},{0,7,7},{0,8,6},{1,0,2},{1,0,8},{1,8,2},{1,8,8},
        {2,0,0},{2,2,6},{2,4,1},{2,4,3},{2,6,6},{2,8,0},{4,0,3},{4,0,7},
        {4,8,3},{4,8,7}
      };
		}
		if (LevelNum == 301)
		{
			return new int[,]{
        {0,1,2},{0,2,0},{0,4,0},{0,4,4},{0,6,0},{0,7,2},{1,0,0},{1,8,0},
        {2,1,0},{2,2,3},{2,3,0},{2,4,1},{2,4,2},{2,5,0},{2,6,3},{2,7,0},
        {4,0,8},{4,2,4},{4,5,4},{4,8,8}
      };
		}
		if (LevelNum == 302)
		{
			return new int[,]{
        {0,1,5},{0,2,5},{0,6,5},{0,7,5},{2,0,0},{2,1,8},{2,2,0},{2,3,1},
        {2,4,0},{2,4,2},{2,5,1},{2,6,0},{2,7,8},{2,8,0},{3,0,1},{3,1,0},
        {3,3,0},{3,4,1},{3,5,0},{3,7,0},{3,8,1},{4,0,8},{4,2,8},{4,6,8},
        {4,8,8}
      };
		}
		if (LevelNum == 303)
		{
			return new int[,]{
        {0,0,4},{0,2,2},{0,6,2},{0,8,4},{1,0,3},{1,1,8},{1,7,8},{1,8,3},
        {2,1,3},{2,2,1},{2,2,4},{2,6,1},{2,6,4},{2,7,3},{4,0,8},{4,1,4},
        {4,7,4},{4,8,8}
      };
		}
		if (LevelNum == 304)
		{
			return new int[,]{
        {0,0,3},{0,2,0},{0,2,3},{0,4,0},{0,4,3},{0,6,0},{0,6,3},{0,8,3},
        {1,1,1},{1,7,1},{2,0,5},{2,2,5},{2,3,2},{2,4,5},{2,5,2},{2,6,5},
        {2,8,5},{4,0,6},{4,3,2},{4,5,2},{4,8,6}
      };
		}
		if (LevelNum == 305)
		{
			return new int[,]{
        {0,1,2},{0,3,2},{0,5,2},{0,7,2},{2,0,0},{2,1,7},{2,2,0},{2,2,6},
        {2,4,0},{2,4,5},{2,6,0},{2,6,6},{2,7,7},{2,8,0},{3,2,4},{3,4,4},
        {3,4,6},{3,6,4},{4,1,8},{4,2,6},{4,6,6},{4,7,8}
      };
		}
		if (LevelNum == 306)
		{
			return new int[,]{
        {0,1,3},{0,1,6},{0,6,3},{0,6,6},{2,1,7},{2,2,6},{2,3,4},{2,4,1},
        {2,4,7},{2,5,4},{2,6,6},{2,7,7},{3,1,4},{3,2,3},{3,6,3},{3,7,4},
        {4,1,8},{4,2,7},{4,6,7},{4,7,8}
      };
		}
		if (LevelNum == 307)
		{
			return new int[,]{
        {0,1,2},{0,3,1},{0,5,1},{0,7,2},{2,0,0},{2,2,0},{2,3,5},{2,5,5},
        {2,6,0},{2,8,0},{3,0,5},{3,1,3},{3,7,3},{3,8,5},{4,1,7},{4,3,6},
        {4,5,6},{4,7,7}
      };
		}
		if (LevelNum == 308)
		{
			return new int[,]{
        {0,0,1},{0,2,1},{0,2,3},{0,6,1},{0,6,3},{0,8,1},{2,0,5},{2,1,4},
        {2,2,4},{2,2,5},{2,4,2},{2,6,4},{2,6,5},{2,7,4},{2,8,5},{3,1,5},
        {3,3,2},{3,5,2},{3,7,5},{4,0,6},{4,1,5},{4,7,5},{4,8,6}
      };
		}
		if (LevelNum == 309)
		{
			return new int[,]{
        {0,1,2},{0,1,5},{0,2,7},{0,6,7},{0,7,2},{0,7,5},{2,1,1},{2,1,3},
        {2,2,1},{2,3,4},{2,5,4},{2,6,1},{2,7,1},{2,7,4},{4,1,4},{4,1,6},
        {4,7,3},{4,7,6}
      };
		}
		// Each of the four type-4 cells, {2,3}, {4,3}, {4,5} and {6,3}, is also listed as type 2.
		// Six type-0 entries make 16 rows over 12 distinct cells.
		if (LevelNum == 310)
		{
			return new int[,]{
        {0,1,2},{0,2,1},{0,3,2},{0,5,2},{0,6,1},{0,7,2},{2,0,3},{2,2,3},
        {2,4,3},{2,4,5},{2,6,3},{2,8,3},{4,2,3},{4,4,3},{4,4,5},{4,6,3}
      };
		}
		// Twenty-six entries. Type 1 takes the ends of rows 0 and 8 at columns 7 and 8, and the
		// cells {2,6}, {4,3}, {4,8} and {6,6} each appear as both type 2 and type 4.
		if (LevelNum == 311)
		{
			return new int[,]{
        {0,1,3},{0,2,3},{0,3,7},{0,5,7},{0,6,3},{0,7,3},{1,0,7},{1,0,8},
        {1,8,7},{1,8,8},{2,0,1},{2,1,0},{2,2,0},{2,2,6},{2,3,2},{2,4,3},
        {2,4,8},{2,5,2},{2,6,0},{2,6,6},{2,7,0},{2,8,1},{4,2,6},{4,4,3},
        {4,4,8},{4,6,6}
      };
		}
		if (LevelNum == 312)
		{
			return new int[,]{
        {0,1,0},{0,1,1},{0,4,0},{0,4,1},{0,7,0},{0,7,1},{1,1,8},{1,7,8},
        {2,0,1},{2,1,2},{2,2,1},{2,3,1},{2,4,2},{2,5,1},{2,6,1},{2,7,2},
        {2,8,1},{3,2,5},{3,6,5},{4,2,5},{4,2,8},{4,6,5},{4,6,8}
      };
		}
		if (LevelNum == 313)
		{
			return new int[,]{
        {0,0,8},{0,1,0},{0,3,3},{0,5,3},{0,7,0},{0,8,8},{2,0,3},{2,2,2},
        {2,2,7},{2,3,5},{2,4,1},{2,5,5},{2,6,2},{2,6,7},{2,8,3},{4,3,5},
        {4,3,7},{4,5,5},{4,5,7}
      };
		}
		if (LevelNum == 314)
		{
			return new int[,]{
        {0,1,0},{0,3,0},{0,4,4},{0,4,7},{0,5,0},{0,7,0},{2,1,2},{2,2,0},
        {2,2,1},{2,2,5},{2,3,2},{2,5,2},{2,6,0},{2,6,1},{2,6,5},{2,7,2},
        {4,1,2},{4,3,2},{4,5,2},{4,7,2}
      };
		}
		if (LevelNum == 315)
		{
			return new int[,]{
        {0,1,0},{0,1,1},{0,2,4},{0,6,4},{0,7,0},{0,7,1},{2,1,4},{2,2,2},
        {2,2,8},{2,3,3},{2,3,5},{2,3,7},{2,5,3},{2,5,5},{2,5,7},{2,6,2},
        {2,6,8},{2,7,4},{4,1,4},{4,3,4},{4,5,4},{4,7,4}
      };
		}
		if (LevelNum == 316)
		{
			return new int[,]{
        {0,1,3},{0,2,4},{0,3,5},{0,4,6},{0,5,5},{0,7,3},{1,3,0},{1,5,0},
        {2,2,0},{2,2,1},{2,2,2},{2,6,0},{2,6,1},{2,6,2},{2,6,4},{2,6,5},
        {2,6,6},{4,2,2},{4,6,2},{4,6,5},{4,6,8}
      };
		}
		if (LevelNum == 317)
		{
			return new int[,]{
        {0,0,8},{0,1,0},{0,2,0},{0,6,0},{0,7,0},{0,8,8},{1,0,0},{1,8,0},
        {2,0,6},{2,1,1},{2,2,3},{2,2,5},{2,3,4},{2,4,2},{2,4,5},{2,5,4},
        {2,6,3},{2,6,5},{2,7,1},{2,8,6},{4,0,7},{4,1,1},{4,7,1},{4,8,7}
      };
		}
		if (LevelNum == 318)
		{
			return new int[,]{
        {0,3,0},{0,3,6},{0,4,5},{0,4,0},{0,4,6},{1,0,0},{1,8,0},{2,1,1},
        {2,1,5},{2,2,2},{2,3,1},{2,5,1},{2,6,2},{2,7,1},{2,7,5},{4,1,5},
        {4,3,7},{4,5,7},{4,7,5}
      };
		}
		if (LevelNum == 319)
		{
			return new int[,]{
        {0,3,6},{0,4,5},{0,4,7},{0,5,6},{1,3,0},{1,3,1},{1,5,0},{1,5,1},
        {2,1,3},{2,2,2},{2,2,4},{2,3,5},{2,5,5},{2,6,2},{2,6,4},{2,7,3},
        {4,1,7},{4,3,3},{4,5,3},{4,7,7}
      };
		}
		if (LevelNum == 320)
		{
			return new int[,]{
        {0,0,0},{0,0,6},{0,2,4},{0,6,4},{0,8,0},{0,8,6},{2,0,1},{2,2,3},
        {2,3,6},{2,4,2},{2,4,5},{2,5,6},{2,6,3},{2,8,1},{4,0,1},{4,3,6},
        {4,5,6},{4,8,1}
      };
		}
		if (LevelNum == 321)
		{
			return new int[,]{
        {2,1,3},{2,1,5},{2,2,2},{2,2,6},{2,3,7},{2,5,7},{2,6,2},{2,6,6},
        {2,7,3},{2,7,5},{0,1,1},{0,1,7},{0,3,1},{0,5,1},{0,7,1},{0,7,7},
        {4,2,2},{4,2,7},{4,6,2},{4,6,7}
      };
		}
		if (LevelNum == 322)
		{
			return new int[,]{
        {2,1,2},{2,1,6},{2,2,3},{2,6,3},{2,7,2},{2,7,6},{0,0,0},{0,0,5},
        {0,2,1},{0,3,2},{0,5,2},{0,6,1},{0,8,0},{0,8,5},{4,1,6},{4,2,3},
        {4,6,3},{4,7,6}
      };
		}
		if (LevelNum == 323)
		{
			return new int[,]{
        {0,0,3},{0,1,1},{0,3,1},{0,5,1},{0,7,1},{0,8,3},{2,1,0},{2,1,4},
        {2,2,2},{2,2,8},{2,3,4},{2,5,4},{2,6,2},{2,6,8},{2,7,0},{2,7,4},
        {4,2,8},{4,3,4},{4,5,4},{4,6,8}
      };
		}
		if (LevelNum == 324)
		{
			return new int[,]{
        {0,2,2},{0,3,1},{0,4,2},{0,4,5},{0,5,1},{0,6,2},{2,0,4},{2,1,7},
        {2,3,4},{2,5,4},{2,7,7},{2,8,4},{3,0,0},{3,0,6},{3,2,8},{3,3,5},
        {3,5,5},{3,6,8},{3,8,0},{3,8,6},{4,1,7},{4,2,3},{4,6,3},{4,7,7}
      };
		}
		if (LevelNum == 325)
		{
			return new int[,]{
        {0,1,1},{0,2,2},{0,6,2},{0,7,1},{1,0,0},{1,0,1},{1,8,0},{1,8,1},
        {2,2,6},{2,3,0},{2,4,2},{2,4,5},{2,5,0},{2,6,6},{3,0,2},{3,0,8},
        {3,1,6},{3,2,7},{3,6,7},{3,7,6},{3,8,2},{3,8,8},{4,2,3},{4,2,6},
        {4,6,3},{4,6,6}
      };
		}
		if (LevelNum == 326)
		{
			return new int[,]{
        {0,0,1},{0,0,3},{0,0,4},{0,1,0},{0,2,1},{0,4,5},{0,4,7},{0,6,1},
        {0,7,0},{0,8,1},{0,8,3},{0,8,4},{2,1,2},{2,2,3},{2,6,3},{2,7,2},
        {3,0,8},{3,1,7},{3,2,0},{3,2,5},{3,6,0},{3,6,5},{3,7,7},{3,8,8},
        {4,0,2},{4,1,3},{4,7,3},{4,8,2}
      };
		}
		if (LevelNum == 327)
		{
			return new int[,]{
        {0,0,2},{0,0,4},{0,0,6},{0,1,0},{0,2,1},{0,3,0},{0,4,1},{0,5,0},
        {0,6,1},{0,7,0},{0,8,2},{0,8,4},{0,8,6},{2,0,0},{2,0,8},{2,2,5},
        {2,3,4},{2,3,8},{2,5,4},{2,5,5},{2,6,5},{2,8,0},{2,8,8},{4,3,5},
        {4,3,8},{4,5,5},{4,5,8}
      };
		}
		if (LevelNum == 328)
		{
			return new int[,]{
        {0,0,0},{0,2,1},{0,6,1},{0,8,0},{2,1,0},{2,1,7},{2,2,3},{2,3,1},
        {2,5,1},{2,6,3},{2,7,0},{2,7,7},{4,0,1},{4,1,8},{4,2,2},{4,2,4},
        {4,6,2},{4,6,4},{4,7,8},{4,8,1}
      };
		}
		if (LevelNum == 329)
		{
			return new int[,]{
        {2,0,1},{2,1,0},{2,1,5},{2,2,0},{2,2,6},{2,3,0},{2,3,2},{2,3,5},
        {2,4,0},{2,4,1},{2,5,0},{2,5,2},{2,5,5},{2,6,0},{2,6,6},{2,7,0},
        {2,7,5},{2,8,1},{4,1,1},{4,3,1},{4,3,2},{4,5,1},{4,5,2},{4,7,1}
      };
		}
		if (LevelNum == 330)
		{
			return new int[,]{
        {0,2,1},{0,3,0},{0,4,1},{0,5,0},{0,6,1},{2,0,0},{2,0,8},{2,1,4},
        {2,3,2},{2,3,6},{2,5,2},{2,5,6},{2,7,4},{2,8,0},{2,8,8},{4,2,6},
        {4,3,6},{4,5,6},{4,6,6}
      };
		}
		if (LevelNum == 331)
		{
			return new int[,]{
        {0,0,5},{0,1,4},{0,2,0},{0,3,5},{0,5,0},{0,6,5},{0,7,4},{0,8,0},
        {0,8,5},{2,0,1},{2,1,2},{2,2,3},{2,3,1},{2,4,2},{2,5,3},{2,6,1},
        {2,7,2},{2,8,3},{4,2,1},{4,3,1},{4,5,1},{4,6,1}
      };
		}
		if (LevelNum == 332)
		{
			return new int[,]{
        {0,0,0},{0,2,0},{0,2,5},{0,4,0},{0,6,0},{0,6,5},{0,8,0},{2,1,1},
        {2,1,7},{2,2,7},{2,3,1},{2,4,3},{2,4,4},{2,5,1},{2,6,7},{2,7,1},
        {2,7,7},{4,0,1},{4,2,1},{4,6,1},{4,8,1}
      };
		}
		if (LevelNum == 333)
		{
			return new int[,]{
        {0,0,7},{0,1,8},{0,3,0},{0,3,4},{0,5,0},{0,5,4},{0,7,8},{0,8,7},
        {2,2,6},{2,3,3},{2,3,5},{2,4,0},{2,4,2},{2,4,4},{2,4,6},{2,5,3},
        {2,5,5},{2,6,6},{4,0,8},{4,3,5},{4,5,5},{4,8,8}
      };
		}
		if (LevelNum == 334)
		{
			return new int[,]{
        {0,0,7},{0,3,6},{0,5,7},{0,8,6},{2,0,0},{2,1,0},{2,1,1},{2,2,4},
        {2,3,0},{2,4,0},{2,4,2},{2,5,0},{2,6,4},{2,7,1},{2,8,0},{2,8,1},
        {4,1,1},{4,2,4},{4,6,4},{4,8,1}
      };
		}
		if (LevelNum == 335)
		{
			return new int[,]{
        {0,0,0},{0,0,8},{0,2,0},{0,2,8},{0,3,1},{0,4,0},{0,5,1},{0,6,0},
        {0,6,7},{0,7,7},{0,8,0},{0,8,7},{2,0,7},{2,1,1},{2,1,7},{2,2,3},
        {2,2,7},{2,6,3},{2,6,8},{2,7,1},{2,8,8},{4,1,8},{4,2,3},{4,6,3},
        {4,7,8}
      };
		}
		if (LevelNum == 336)
		{
			return new int[,]{
        {0,0,1},{0,2,1},{0,3,3},{0,5,3},{0,6,1},{0,8,1},{2,0,7},{2,1,0},
        {2,1,4},{2,3,0},{2,4,1},{2,4,2},{2,5,0},{2,7,0},{2,7,4},{2,8,7},
        {4,0,7},{4,1,4},{4,7,4},{4,8,7}
      };
		}
		if (LevelNum == 337)
		{
			return new int[,]{
        {0,0,8},{0,2,6},{0,6,2},{0,8,0},{2,0,0},{2,1,2},{2,2,1},{2,3,3},
        {2,5,5},{2,6,7},{2,7,6},{2,8,8},{4,1,2},{4,2,1},{4,6,7},{4,5,6}
      };
		}
		if (LevelNum == 338)
		{
			return new int[,]{
        {0,2,6},{0,2,8},{0,3,7},{0,5,7},{0,6,6},{0,6,8},{2,0,3},{2,1,2},
        {2,2,4},{2,3,3},{2,5,3},{2,6,4},{2,7,2},{2,8,3},{4,0,3},{4,3,8},
        {4,5,8},{4,8,3}
      };
		}
		if (LevelNum == 339)
		{
			return new int[,]{
        {0,2,2},{0,2,3},{0,3,1},{0,5,1},{0,6,2},{0,6,3},{2,1,3},{2,1,4},
        {2,2,5},{2,3,5},{2,4,0},{2,4,4},{2,5,5},{2,6,5},{2,7,3},{2,7,4},
        {4,1,4},{4,2,5},{4,6,5},{4,7,4}
      };
		}
		// This is the first text grid with nine strings of nine characters, matching the index 8
		// used since level 273. It is also the first grid with 'C'.
		if (LevelNum == 340)
		{
			string[] str = new string[]{
			    "D.......D",
			    "I..B.B..I",
			    "..C...C..",
			    ".B.....B.",
			    ".........",
			    "..B...B..",
			    ".I.....I.",
			    ".........",
			    "BII...IIB"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 341)
		{
			return new int[,]{
        {0,1,0},{0,1,1},{0,1,7},{0,2,0},{0,3,5},{0,5,5},{0,6,0},{0,7,0},
        {0,7,1},{0,7,7},{2,0,0},{2,0,2},{2,2,6},{2,6,6},{2,8,0},{2,8,2},
        {4,0,1},{4,2,6},{4,6,6},{4,8,1}
      };
		}
		if (LevelNum == 342)
		{
			return new int[,]{
        {0,1,1},{0,2,3},{0,4,2},{0,4,4},{0,6,3},{0,7,1},{2,0,5},{2,1,5},
        {2,1,6},{2,2,5},{2,5,5},{2,6,5},{2,6,6},{2,7,5},{4,1,6},{4,2,6},
        {4,6,6},{4,7,6}
      };
		}
		if (LevelNum == 343)
		{
			return new int[,]{
        {0,0,2},{0,1,4},{0,2,1},{0,6,1},{0,7,4},{0,8,2},{1,0,8},{1,8,8},
        {2,1,1},{2,1,6},{2,2,4},{2,3,0},{2,4,1},{2,5,0},{2,6,4},{2,7,1},
        {2,7,6},{4,1,5},{4,2,5},{4,6,5},{4,7,5}
      };
		}
		if (LevelNum == 344)
		{
			return new int[,]{
        {0,1,0},{0,1,7},{0,2,4},{0,3,0},{0,5,0},{0,6,4},{0,7,5},{0,7,7},
        {2,0,0},{2,1,1},{2,1,4},{2,2,0},{2,3,1},{2,4,0},{2,4,2},{2,5,1},
        {2,6,0},{2,7,1},{2,7,4},{2,8,0},{4,1,1},{4,1,8},{4,7,1},{4,7,8}
      };
		}
		if (LevelNum == 345)
		{
			return new int[,]{
        {0,0,2},{0,2,2},{0,3,3},{0,4,4},{0,4,7},{0,5,3},{0,6,2},{0,8,2},
        {2,0,1},{2,0,4},{2,1,2},{2,1,5},{2,2,6},{2,6,6},{2,7,5},{2,7,2},
        {2,8,1},{2,8,4},{4,0,4},{4,0,5},{4,8,4},{4,8,5}
      };
		}
		if (LevelNum == 346)
		{
			return new int[,]{
        {0,0,6},{0,1,7},{0,3,0},{0,4,3},{0,4,6},{0,5,0},{0,7,7},{0,8,6},
        {1,0,0},{1,1,2},{1,1,6},{1,2,5},{1,6,5},{1,7,2},{1,7,6},{1,8,0},
        {2,0,0},{2,1,2},{2,1,6},{2,2,5},{2,6,6},{2,7,2},{2,7,6},{2,8,0},
        {4,0,3},{4,0,7},{4,8,3},{4,8,7}
      };
		}
		if (LevelNum == 347)
		{
			return new int[,]{
        {0,1,2},{0,2,0},{0,4,0},{0,4,4},{0,6,0},{0,7,2},{1,0,0},{1,8,0},
        {2,0,7},{2,1,0},{2,2,4},{2,3,0},{2,4,1},{2,5,0},{2,7,0},{2,8,7},
        {4,0,8},{4,2,4},{4,5,4},{4,8,8}
      };
		}
		if (LevelNum == 348)
		{
			return new int[,]{
        {0,1,3},{0,1,4},{0,2,5},{0,7,5},{0,8,3},{0,8,4},{2,1,2},{2,2,1},
        {2,2,6},{2,3,4},{2,4,0},{2,4,6},{2,5,4},{2,6,1},{2,6,6},{2,7,2},
        {4,1,2},{4,3,4},{4,5,4},{4,7,2}
      };
		}
		if (LevelNum == 349)
		{
			return new int[,]{
        {0,0,4},{0,1,7},{0,2,5},{0,3,5},{0,4,8},{0,5,5},{0,6,5},{0,7,7},
        {0,8,4},{2,0,0},{2,0,2},{2,1,1},{2,2,2},{2,3,1},{2,4,0},{2,5,1},
        {2,6,2},{2,7,1},{2,8,0},{2,8,2},{4,0,2},{4,2,6},{4,6,6},{4,8,2}
      };
		}
		// B runs down the middle character of strings 4, 6, 7 and 8, with string 5 holding B at
		// characters 3 and 5. Every later level in this method is a text grid.
		if (LevelNum == 350)
		{
			string[] str = new string[]{
			    ".ID...DI.",
			    ".BB...BB.",
			    "D.......D",
			    "BI.....IB",
			    "....B....",
			    "...B.B...",
			    "....B....",
			    "....B....",
			    "III.B.III"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 351)
		{
			string[] str = new string[]{
			    ".........",
			    ".D..B..D.",
			    ".I.....I.",
			    "WB..W..BW",
			    ".X.WBW.X.",
			    "C.X.W.X.C",
			    ".........",
			    "B.......B",
			    "........."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 352)
		{
			string[] str = new string[]{
			    ".........",
			    ".B.....B.",
			    ".BD...DB.",
			    "WDI...IDW",
			    ".........",
			    ".........",
			    ".X.....X.",
			    ".BXW.WXB.",
			    "WB.....BW"
			  };
			return LevelObjectCoverter(str);
		}
		// This is the first grid with 'V', at characters 0 and 8 of string 6. 'W' appears in
		// strings 6, 7 and 8 around the B's at character 4.
		if (LevelNum == 353)
		{
			string[] str = new string[]{
			    "..D...D..",
			    "..B...B..",
			    "X.......X",
			    ".X.....X.",
			    ".........",
			    ".B.B.B.B.",
			    "V...W...V",
			    "IX.WBW.XI",
			    "..W.B.W.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 354)
		{
			string[] str = new string[]{
			    ".X.WIW.X.",
			    ".B.....B.",
			    "BCB...BCB",
			    ".B.....B.",
			    "...X.X...",
			    ".........",
			    ".X.....X.",
			    "WDW...WDW",
			    ".WB.I.BW."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 355)
		{
			string[] str = new string[]{
			    "B.......I",
			    "..X...X..",
			    ".D.D.D.D.",
			    ".I.B.I.B.",
			    ".WX...XW.",
			    "WBW...WBW",
			    ".W.....W.",
			    "X.......X",
			    "I.......B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 356)
		{
			string[] str = new string[]{
			    ".........",
			    "..X...X..",
			    "..C...C..",
			    ".X.....X.",
			    ".........",
			    "..X...X..",
			    "I.......I",
			    "D.X...X.D",
			    "BIB...BIB"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 357)
		{
			string[] str = new string[]{
			    "C.......C",
			    "X.......X",
			    "..X...X..",
			    ".........",
			    "I.......I",
			    "X.X...X.X",
			    ".........",
			    "D.X...X.D",
			    "B.I...I.B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 358)
		{
			string[] str = new string[]{
			    "X.......X",
			    "B.......B",
			    ".II...II.",
			    "..D...D..",
			    "X.BI.IB.X",
			    ".D.....D.",
			    "..X.I.X..",
			    "..B...B..",
			    "....I...."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 359)
		{
			string[] str = new string[]{
			    "..D...D..",
			    "X.B...B.X",
			    ".IB...BI.",
			    "..X...X..",
			    ".X..I..X.",
			    ".........",
			    ".C.I.I.C.",
			    ".........",
			    "IBIBIBIBI"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 360)
		{
			string[] str = new string[]{
			    "..I...I..",
			    ".I.B.B.I.",
			    "I..D.D..I",
			    "D..B.B..D",
			    "BI..B..IB",
			    "I.X...X.I",
			    "....B....",
			    ".........",
			    "..X...X.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 361)
		{
			string[] str = new string[]{
			    "X.......X",
			    "DB.....BD",
			    "B.I...I.B",
			    "D.X...X.D",
			    "X.......X",
			    "....I....",
			    "..X...X..",
			    "....I....",
			    "I.......I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 362)
		{
			string[] str = new string[]{
			    "D.D.B.D.D",
			    "..I...I..",
			    ".B..I..B.",
			    "..X...X..",
			    ".........",
			    ".........",
			    "..X...X..",
			    "....I....",
			    "XIBIBIBIX"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 363)
		{
			string[] str = new string[]{
			    "DID...DID",
			    "..X...X..",
			    ".........",
			    ".BB...BB.",
			    "..X.I.X..",
			    "...IWI...",
			    "...WIW...",
			    "W.X...X.W",
			    "IWI...IWI"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 364)
		{
			string[] str = new string[]{
			    "DX.....XD",
			    ".........",
			    "BDI...IDB",
			    "XI.....IX",
			    ".........",
			    ".X.....X.",
			    ".B.....B.",
			    ".I.....I.",
			    "........."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 365)
		{
			string[] str = new string[]{
			    ".........",
			    "..X...X..",
			    "D.B...B.D",
			    "I.I...I.I",
			    "X.......X",
			    "B...B...B",
			    "...CIC...",
			    ".X.....X.",
			    "..B.B.B.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 366)
		{
			string[] str = new string[]{
			    ".D.....D.",
			    ".I..W..I.",
			    "W.C.W.C.W",
			    ".X..I..X.",
			    ".........",
			    "...X.X...",
			    ".X.....X.",
			    ".B.B.B.B.",
			    "I.I.I.I.I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 367)
		{
			string[] str = new string[]{
			    ".D.....D.",
			    ".ID.I.DI.",
			    ".BI...IB.",
			    ".X.X.X.X.",
			    ".........",
			    ".........",
			    ".X.....X.",
			    "W.I.I.I.W",
			    "BW.....WB"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 368)
		{
			string[] str = new string[]{
			    ".........",
			    ".D.....D.",
			    "..XD.DX..",
			    "W..I.I..W",
			    "X.......X",
			    ".........",
			    ".WX...XW.",
			    ".B.....B.",
			    "I.IB.BI.I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 369)
		{
			string[] str = new string[]{
			    ".........",
			    ".........",
			    "X.......X",
			    ".........",
			    "D.X...X.D",
			    "IVI...IVI",
			    ".IIWIWII.",
			    "BXB...BXB",
			    "..B...B.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 370)
		{
			string[] str = new string[]{
			    ".........",
			    "..B...B..",
			    ".D.....D.",
			    ".B.....B.",
			    "X.......X",
			    ".D.I.I.I.",
			    ".IX...XD.",
			    ".B.....B.",
			    ".II...II."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 371)
		{
			string[] str = new string[]{
			    "X.......X",
			    ".........",
			    ".........",
			    "....C....",
			    "X.......X",
			    "I.C.C.C.I",
			    "..X...X..",
			    "XB.B.B.BX",
			    "..B...B.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 372)
		{
			string[] str = new string[]{
			    "X.......X",
			    ".........",
			    ".........",
			    "X...C...X",
			    "X..B.B..X",
			    "..C...C..",
			    ".BB.C.BB.",
			    "I..I.I..I",
			    ".II...II."
			  };
			return LevelObjectCoverter(str);
		}
		// String 7, "IBIIBIIBI", places three B's between I's. 'V' appears at characters 2 and 6
		// of string 6.
		if (LevelNum == 373)
		{
			string[] str = new string[]{
			    ".........",
			    ".........",
			    "..X...X..",
			    ".XD...DX.",
			    ".........",
			    "...X.X...",
			    ".IV.I.VI.",
			    "IBIIBIIBI",
			    ".B..B..B."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 374)
		{
			string[] str = new string[]{
			    "B.......B",
			    "..ID.DI..",
			    ".........",
			    "...C.C...",
			    "X.......X",
			    ".........",
			    "I.XB.BX.I",
			    "..I...I..",
			    ".B..I..B."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 375)
		{
			string[] str = new string[]{
			    "X.......X",
			    "..I.B.I..",
			    "..X.B.X..",
			    ".........",
			    ".........",
			    "X.......X",
			    ".C.C.C.C.",
			    "..X...X..",
			    "IBIB.BIBI"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 376)
		{
			string[] str = new string[]{
			    "X.I...I.X",
			    "...IXI...",
			    ".........",
			    ".........",
			    "X..I.I..X",
			    "C.BDXDB.C",
			    ".I....I..",
			    ".BI...IB.",
			    ".B.....B."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 377)
		{
			string[] str = new string[]{
			    "......D..",
			    ".C.....C.",
			    "X..XBXI.X",
			    "...B.BC..",
			    "..B...I..",
			    "XB.....BX",
			    ".........",
			    ".........",
			    "I.IX.XI.I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 378)
		{
			string[] str = new string[]{
			    "BC.....CB",
			    "D...X...D",
			    "I.......I",
			    "..I.I.I..",
			    "....X....",
			    "X.......X",
			    "...III...",
			    ".........",
			    "XBBI.IBBX"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 379)
		{
			string[] str = new string[]{
			    "X.......X",
			    "...D.D...",
			    "...B.B...",
			    ".C..B..C.",
			    "..X......",
			    ".........",
			    "......X..",
			    ".I.I.I.I.",
			    "X.IB.BI.X"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 380)
		{
			string[] str = new string[]{
			    ".........",
			    ".D..B..D.",
			    ".BX...XB.",
			    "...IBI...",
			    "..I...I..",
			    ".ID...DI.",
			    ".XI...IX.",
			    "...X.X...",
			    "...X.X..."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 381)
		{
			string[] str = new string[]{
			    ".........",
			    "X.......X",
			    "B.X...X.B",
			    "B.......B",
			    "I.......I",
			    "....C....",
			    "..X.C.X..",
			    "C...I...C",
			    "B...I...B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 382)
		{
			string[] str = new string[]{
			    ".........",
			    "X.......X",
			    ".BDI.IDB.",
			    ".II...II.",
			    "..X...X..",
			    ".I.....I.",
			    ".XC...CX.",
			    ".B.B.B.B.",
			    "........."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 383)
		{
			string[] str = new string[]{
			    ".C.....C.",
			    "B...X...B",
			    ".X.....X.",
			    "..C...C..",
			    ".I.B.B.I.",
			    "..B...B..",
			    ".X.....X.",
			    "....X....",
			    "B.......B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 384)
		{
			string[] str = new string[]{
			    "..C...C..",
			    ".I.C.C.I.",
			    "BX.....XB",
			    ".........",
			    "X.......X",
			    "...X.X...",
			    "..I...I..",
			    ".B.B.B.B.",
			    ".IX...XI."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 385)
		{
			string[] str = new string[]{
			    "..W...W..",
			    ".C.....C.",
			    "W..WIW..W",
			    "IX..I..XI",
			    "..DBBBD..",
			    ".XB.B.BX.",
			    ".........",
			    "X.......X",
			    "W..X.X..W"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 386)
		{
			string[] str = new string[]{
			    "W.X...X.W",
			    "..W...W..",
			    ".WC...CW.",
			    "..X.I.X..",
			    ".........",
			    "..DI.ID..",
			    "W.B.I.B.W",
			    ".B.....B.",
			    "X.......X"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 387)
		{
			string[] str = new string[]{
			    "W.......W",
			    "XW.....WX",
			    "..X...X..",
			    "X.......X",
			    "BDB.B.BDB",
			    "DIWI.IWID",
			    "B.B.B.B.B",
			    ".........",
			    ".BW...WB."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 388)
		{
			string[] str = new string[]{
			    "I..C.C..I",
			    ".X.....X.",
			    "B.BB.BB.B",
			    "..ID.DI..",
			    "B.BI.IB..",
			    ".X.....X.",
			    "B.......B",
			    "...X.X...",
			    "IB.....BI"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 389)
		{
			string[] str = new string[]{
			    ".DD...DD.",
			    ".II...II.",
			    "..D.X.D..",
			    "D.BI.IB.D",
			    "X.......X",
			    ".X.....X.",
			    "....X....",
			    ".........",
			    "BI.....IB"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 390)
		{
			string[] str = new string[]{
			    ".........",
			    ".X.....X.",
			    "..I...I..",
			    ".I.I.I.I.",
			    "...C.C...",
			    "ID.DID.DI",
			    "...X.X...",
			    ".........",
			    ".IIIIIII."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 391)
		{
			string[] str = new string[]{
			    "I.......I",
			    ".X.....X.",
			    "..DC.CD..",
			    "...I.I...",
			    ".IB.B.BI.",
			    ".........",
			    ".X..X..X.",
			    ".........",
			    "I..B.B..I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 392)
		{
			string[] str = new string[]{
			    "B.B...B.B",
			    ".B.....B.",
			    "..I..I..I",
			    ".I..I..I.",
			    ".X.....X.",
			    ".........",
			    "..X...X..",
			    "I.DC.DC..",
			    "..B..B..B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 393)
		{
			string[] str = new string[]{
			    ".........",
			    ".II.I.II.",
			    ".X..I..X.",
			    "..B...B..",
			    "DIDI.IDID",
			    "B.B.B.B.B",
			    ".........",
			    ".X.....X.",
			    "........."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 394)
		{
			string[] str = new string[]{
			    "DBI.I.IBD",
			    "B..C.C..B",
			    "..XBIBX..",
			    "...I.I...",
			    "X...I...X",
			    ".........",
			    ".X.....X.",
			    ".........",
			    "...BIB..."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 395)
		{
			string[] str = new string[]{
			    ".........",
			    "BX...B.X.",
			    "...B....B",
			    "X.......X",
			    "..C...C..",
			    "B.B.B.B.B",
			    ".X.....X.",
			    "CI.....IC",
			    "II.III..I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 396)
		{
			string[] str = new string[]{
			    "BDB....D.",
			    "III...BBB",
			    ".X.....X.",
			    "....X....",
			    "B.B.B.B.B",
			    "X.C.I.C..",
			    "..X.I...X",
			    ".I.B.B.I.",
			    "B.B.B.B.B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 397)
		{
			string[] str = new string[]{
			    ".........",
			    "CX.....XC",
			    "B.B.B.B.B",
			    "X.......X",
			    ".C.....C.",
			    "..XB.BX..",
			    "....I....",
			    "B.B.I.B.B",
			    ".I.I.I.I."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 398)
		{
			string[] str = new string[]{
			    "B.......I",
			    "X.....C..",
			    ".XB..X.CX",
			    ".....I...",
			    "...X.....",
			    ".X.I...X.",
			    ".C....B..",
			    "..C.....X",
			    "I.......B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 399)
		{
			string[] str = new string[]{
			    "..BD.DB..",
			    "...B.B...",
			    "..B.X.B..",
			    ".X.....X.",
			    "..I...I..",
			    "C..I.I..C",
			    ".I.....I.",
			    "....X....",
			    "X.......X"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 400)
		{
			string[] str = new string[]{
			    ".........",
			    ".XI...IX.",
			    "X..III..X",
			    "B..BXB..B",
			    "ID.....DI",
			    ".XD...DX.",
			    "..B...B..",
			    "...I.I...",
			    "....I...."
			  };
			return LevelObjectCoverter(str);
		}
		// String 3, "XXXB.BXXX", is the only string with six X's. Below it, strings 5 to 8 hold a
		// small cluster of I's with a D at the centre of string 6.
		if (LevelNum == 401)
		{
			string[] str = new string[]{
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
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 402)
		{
			string[] str = new string[]{
			    "D.D.B.D.D",
			    "..I...I..",
			    ".B..I..B.",
			    ".........",
			    "..I...I..",
			    "XXX.B.XXX",
			    "...X.X...",
			    "...XIX...",
			    ".IB...BI."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 403)
		{
			string[] str = new string[]{
			    ".........",
			    ".....D...",
			    "......D..",
			    "XBBX.XBBX",
			    ".IID..II.",
			    "DI.....I.",
			    ".I.X.X.I.",
			    ".........",
			    "I.......I"
			  };
			return LevelObjectCoverter(str);
		}
		// String 4, "XXX...XXX", splits the grid into upper and lower halves joined only through
		// characters 3 to 5.
		if (LevelNum == 404)
		{
			string[] str = new string[]{
			    ".........",
			    "..X...X..",
			    "D.B.B.B.D",
			    "I.I...I.I",
			    "XXX...XXX",
			    "B.......B",
			    "..XCICX..",
			    ".X.....X.",
			    "..B.B.B.."
			  };
			return LevelObjectCoverter(str);
		}
		// Strings 2 and 5 each hold a run of four X's, at opposite ends: characters 0 to 3 in one,
		// 5 to 8 in the other.
		if (LevelNum == 405)
		{
			string[] str = new string[]{
			    ".........",
			    ".C.....C.",
			    "XXXX..C..",
			    "....I....",
			    "..C......",
			    ".....XXXX",
			    ".........",
			    ".B.B.B.B.",
			    "I.I.I.I.I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 406)
		{
			string[] str = new string[]{
			    ".D.....D.",
			    ".ID.I.DI.",
			    ".BI...IB.",
			    ".........",
			    "..XX.XX..",
			    ".XI.I.IX.",
			    ".X.....X.",
			    "X.X...X.X",
			    "B.......B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 407)
		{
			string[] str = new string[]{
			    ".........",
			    ".........",
			    ".....X...",
			    "C...XXXC.",
			    "XXC....XX",
			    "..XXX...C",
			    "...X...W.",
			    ".B.....B.",
			    "..IB.BI.."
			  };
			return LevelObjectCoverter(str);
		}
		// String 2, "XXXDXDXXX", spans the full width, with D at characters 3 and 5. Strings 0 and
		// 1 above it are empty.
		if (LevelNum == 408)
		{
			string[] str = new string[]{
			    ".........",
			    ".........",
			    "XXXDXDXXX",
			    ".........",
			    "D.X...X.D",
			    "I.I...I.I",
			    "BII.I.IIB",
			    "BXB.X.BXB",
			    "........."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 409)
		{
			string[] str = new string[]{
			    "I.......I",
			    ".IB...BID",
			    "DB.......",
			    "..X...XB.",
			    "XII...IIX",
			    ".ID....I.",
			    "..I...ID.",
			    ".B.....B.",
			    "III...III"
			  };
			return LevelObjectCoverter(str);
		}
		// Character 4 is X in every string except strings 4 and 5. String 4, "..X..X...", and
		// string 5, "I..X..X.I", put their X's elsewhere.
		if (LevelNum == 410)
		{
			string[] str = new string[]{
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
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 411)
		{
			string[] str = new string[]{
			    "X.....I.X",
			    "..I...C..",
			    "..BI...I.",
			    "X..BC...X",
			    "BX.....XB",
			    "X...CBI.X",
			    ".I....BI.",
			    "..C......",
			    "..I......"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 412)
		{
			string[] str = new string[]{
			    "....I....",
			    "..I...I..",
			    ".XI...IX.",
			    "BXD...DXB",
			    "X.......X",
			    "...XIX...",
			    "..V.I.V..",
			    "IB......I",
			    ".B..B..B."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 413)
		{
			string[] str = new string[]{
			    "....I.B..",
			    "..DI.....",
			    "..XB.....",
			    ".CX.....B",
			    "XXI.I.IXX",
			    "B.....XC.",
			    ".....BX..",
			    ".....ID..",
			    ".B..I...."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 414)
		{
			string[] str = new string[]{
			    "X.......X",
			    "..IC...I.",
			    "..X....XC",
			    "......XBX",
			    ".........",
			    ".XB......",
			    "XCXB.B...",
			    ".....CX..",
			    "IBI...IBI"
			  };
			return LevelObjectCoverter(str);
		}
		// Only strings 4, 5 and 6 hold B, I, C, D and X letters besides the corners and the single
		// X at string 1, character 4. Strings 2, 3, 7 and 8 are all '.'.
		if (LevelNum == 415)
		{
			string[] str = new string[]{
			    "X.......X",
			    "....X....",
			    ".........",
			    ".........",
			    "XIBIIIBIX",
			    "CBBDXDBBC",
			    ".II.I.II.",
			    ".........",
			    "........."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 416)
		{
			string[] str = new string[]{
			    "......C..",
			    ".C.......",
			    "..CXBXI..",
			    "...B.BC..",
			    "..BX.XI..",
			    "XBX...XBX",
			    "....I....",
			    ".........",
			    ".I.....I."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 417)
		{
			string[] str = new string[]{
			    "B......CB",
			    ".C.......",
			    "IXI.X.IXI",
			    "....IC...",
			    "....X....",
			    "...C.....",
			    "...I.I...",
			    ".........",
			    "XBB.I.BBX"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 418)
		{
			string[] str = new string[]{
			    "X.......X",
			    "XIIX.XIIX",
			    ".I.B.B.I.",
			    ".I.CB..I.",
			    "......C..",
			    "I.C.....I",
			    "I.......I",
			    ".I...C.I.",
			    "X..B.BI.X"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 419)
		{
			string[] str = new string[]{
			    "II.....II",
			    "IDI.B..DI",
			    ".B.....B.",
			    "DX.III.X.",
			    "I..IBI.ID",
			    "...III...",
			    ".X.....X.",
			    "...X.X...",
			    "...X.X..."
			  };
			return LevelObjectCoverter(str);
		}
		// Nearly every character is 'I': the last string is nine I's, and the only X sits at the
		// centre, character 4 of string 4. D appears at four spots.
		if (LevelNum == 420)
		{
			string[] str = new string[]{
			    "II.III.II",
			    "DI.III.ID",
			    "II.....II",
			    "II.....II",
			    "II..X..DI",
			    "II.....II",
			    "II.....II",
			    "IDIIIIIII",
			    "IIIIIIIII"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 421)
		{
			string[] str = new string[]{
			    ".........",
			    ".CI.X....",
			    "..I.B.IC.",
			    "WB.XWXIBW",
			    ".X.WBW.X.",
			    "C.I.W.I.C",
			    "..I.X.I..",
			    "B...X...B",
			    "........."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 422)
		{
			string[] str = new string[]{
			    ".........",
			    ".X.....X.",
			    ".B.IXI.B.",
			    "WD...X.DW",
			    "XBCXI.CBX",
			    "....X....",
			    ".X.I.I.X.",
			    ".BXWIWXB.",
			    "WB.....BW"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 423)
		{
			string[] str = new string[]{
			    "..C...C..",
			    "..B...B..",
			    "X.......X",
			    "BXIX.XIXB",
			    ".........",
			    "CB..I..BC",
			    "...IWI...",
			    "WXIWBWIXW",
			    "..W.B.W.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 424)
		{
			string[] str = new string[]{
			    ".X.W.W.X.",
			    ".B.....B.",
			    "BCB.X.BCB",
			    ".B.....B.",
			    ".I.X.X.I.",
			    "WCW...WCW",
			    ".X.IXI.X.",
			    ".........",
			    ".WB.I.BW."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 425)
		{
			string[] str = new string[]{
			    "B......IC",
			    "..X...X..",
			    ".I.I...I.",
			    ".C.B.C.B.",
			    ".WX...XW.",
			    "WBW...WBW",
			    ".W....IW.",
			    "XC......X",
			    "I.......B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 426)
		{
			string[] str = new string[]{
			    ".........",
			    ".I.....I.",
			    "X.C...C.X",
			    ".X.....X.",
			    "I.I...I.I",
			    "XI.I.I.IX",
			    "C...I...C",
			    "..X...X..",
			    "BIB...BIB"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 427)
		{
			string[] str = new string[]{
			    "C.......C",
			    "X...I...X",
			    "..XI.IX..",
			    ".I..I..I.",
			    "I.I...I.I",
			    "X.X.I.X.X",
			    "...I.I...",
			    "D.X...X.D",
			    "B.I...I.B"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 428)
		{
			string[] str = new string[]{
			    "X.......X",
			    "B..C.I..B",
			    ".CI...IC.",
			    ".........",
			    "X.BI.IB.X",
			    ".........",
			    "I.XI.CX.I",
			    ".XB.I.BX.",
			    "....I...."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 429)
		{
			string[] str = new string[]{
			    ".........",
			    "X.B.X.B.X",
			    ".IB.X.BC.",
			    "..X.X.X..",
			    ".X..I..X.",
			    "...IXC...",
			    ".C..X..I.",
			    "....C....",
			    "IBIBIBIBI"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 430)
		{
			string[] str = new string[]{
			    "..I...C..",
			    ".C.BIB.I.",
			    "C.......I",
			    "...BIB...",
			    "BIX.B.XIB",
			    "I...X...C",
			    "X...B...X",
			    "...I.I...",
			    "..X...X.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 431)
		{
			string[] str = new string[]{
			    "X...I...X",
			    ".B..C..B.",
			    "B.C...C.B",
			    ".BX...XB.",
			    "XIII.IIIX",
			    ".B.....B.",
			    ".IX....XI",
			    ".B..C..B.",
			    "I...I...I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 432)
		{
			string[] str = new string[]{
			    "CI..B..II",
			    "I.I...I.C",
			    ".BC.I..B.",
			    "I.X...X.I",
			    "I..C...CI",
			    "IC...C..I",
			    "....I....",
			    "II..I..CI",
			    "XIBIBIBIX"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 433)
		{
			string[] str = new string[]{
			    ".I.....I.",
			    "..X...X..",
			    "..I.I.I..",
			    ".BB...BB.",
			    "..X.C.X..",
			    "I.ICWCI.I",
			    "...WCW...",
			    "WIX...XIW",
			    "IWI...IWI"
			  };
			return LevelObjectCoverter(str);
		}
		// String k equals string 8 minus k, and each string reads the same both ways, so the grid
		// is unchanged under either reflection.
		if (LevelNum == 434)
		{
			string[] str = new string[]{
			    "..I...I..",
			    "ICI.C.ICI",
			    ".BI...IB.",
			    "...X.X...",
			    "CI..X..IC",
			    "...X.X...",
			    ".BI...IB.",
			    "ICI.C.ICI",
			    "..I...I.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 435)
		{
			string[] str = new string[]{
			    "....I....",
			    "..X...X..",
			    "..B...B..",
			    "C.IB.BI.C",
			    "X.......X",
			    "BI..B..IB",
			    "...CIC...",
			    ".X.B.B.X.",
			    "..B.B.B.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 436)
		{
			string[] str = new string[]{
			    "B..B.B..B",
			    ".C..W..C.",
			    "W.C.W.C.W",
			    ".X..I..X.",
			    "I...X...I",
			    ".........",
			    ".X..X..X.",
			    ".B.B.B.B.",
			    "I.I.I.I.I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 437)
		{
			string[] str = new string[]{
			    ".........",
			    ".I..C..I.",
			    ".BC...CB.",
			    ".XIX.XIX.",
			    "ICI...ICI",
			    ".BI...I..",
			    ".X.....X.",
			    "W.I.C.I.W",
			    "BI.....IB"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 438)
		{
			string[] str = new string[]{
			    "X..I.I..X",
			    "...C.I...",
			    "...I.I...",
			    "IIII.ICII",
			    ".........",
			    "IIII.CIII",
			    ".WXC.IXW.",
			    "B.BI.IB.B",
			    "I.II.II.I"
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 439)
		{
			string[] str = new string[]{
			    "C.......C",
			    ".X.....X.",
			    "X..X.X..X",
			    "..I...I..",
			    "..X...X..",
			    "IWIC.CIWI",
			    ".CCWIWCC.",
			    "BXB...BXB",
			    "..B...B.."
			  };
			return LevelObjectCoverter(str);
		}
		if (LevelNum == 440)
		{
			string[] str = new string[]{
			    "CBI.C.IBC",
			    "B.......B",
			    "I.I...I.I",
			    "B..CIC..B",
			    ".I.ICI.I.",
			    "B..CIC..B",
			    "I.I...I.I",
			    "B.......B",
			    "IBIBIBIBI"
			  };
			return LevelObjectCoverter(str);
		}
		// This line is reached only when there is no saved entry, LevelNum is above 4, and no
		// branch matched, for example any number from 441 up. The number is added to the message
		// so the requested level shows in the log.
		GalsafenDebug.Log("! Invalid Level in LevelObj :" + LevelNum);
		// Null is also what levels 1 to 4 return, so any caller that reads GetLength or indexes
		// the result must handle null in both cases.
		return null;
	}
}
