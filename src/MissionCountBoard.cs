/*
 * Fills the mission briefing panel from LevelManager when it is enabled. It shows one to four goal
 * slots, each with a target sprite and a two-digit count. It also sets the level number and a
 * localized lead-in line in the DataSave font.
 */
using UnityEngine;

public class MissionCountBoard : MonoBehaviour {
		
	public GameObject[] MissionObject;
	
	public tk2dSprite mission1;
	public tk2dSprite[] GoalNum1;	
	private int MissionCount1;
	
	public tk2dSprite mission2;
	public tk2dSprite[] GoalNum2;		
	private int MissionCount2;
	
	public tk2dSprite mission3;
	public tk2dSprite[] GoalNum3;		
	private int MissionCount3;
	
	public tk2dSprite mission4;
	public tk2dSprite[] GoalNum4;	
	private int MissionCount4;
	
	public tk2dTextMesh TextMesh1;
	
	public tk2dTextMesh LvText;

    void OnEnable(){
    	
        // Converts a MissionMatchSprite index into a sprite id. Indices must be below the array
        // length of 16.
        int[] characterSpriteMap = new int[] {
            18, 6,
            0, 12,
            9, 15,
            3, 21, 38,
            40, 27,
            42,
            46,
            60,
        };
		
        int count = MonoSingleton<LevelManager>.inst.MissionObjectNum;
		
		// Counts of 1 to 4 show that many slots in order. Any other value leaves all slots as they
		// were.
		switch(count){
			case 1:
				MissionObject[0].SetActive(true);
				MissionObject[1].SetActive(false);
				MissionObject[2].SetActive(false);
				MissionObject[3].SetActive(false);
				break;
			case 2:
				MissionObject[0].SetActive(true);
				MissionObject[1].SetActive(true);
				MissionObject[2].SetActive(false);
				MissionObject[3].SetActive(false);
				break;
			case 3:
				MissionObject[0].SetActive(true);
				MissionObject[1].SetActive(true);
				MissionObject[2].SetActive(true);
				MissionObject[3].SetActive(false);
				break;
			case 4:
				MissionObject[0].SetActive(true);
				MissionObject[1].SetActive(true);
				MissionObject[2].SetActive(true);
				MissionObject[3].SetActive(true);
				break;
		}
		
		LvText.SetText(MonoSingleton<LevelManager>.inst.Level().ToString());
		
		// All four slots are filled whatever count is, so MissionMatchCount and MissionMatchSprite
		// need at least four entries. GoalNum index 0 is the ones digit and index 1 the tens. A
		// count of 15 shows "5g" and "1g".
		MissionCount1 = MonoSingleton<LevelManager>.inst.MissionMatchCount[0];
		mission1.spriteId = characterSpriteMap[MonoSingleton<LevelManager>.inst.MissionMatchSprite[0]];
		GoalNum1[0].spriteId = GoalNum1[0].GetSpriteIdByName(MissionCount1%10+"g");
		GoalNum1[1].spriteId = GoalNum1[1].GetSpriteIdByName(MissionCount1/10+"g");
		
		MissionCount2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1];
		mission2.spriteId = characterSpriteMap[MonoSingleton<LevelManager>.inst.MissionMatchSprite[1]];
		GoalNum2[0].spriteId = GoalNum2[0].GetSpriteIdByName(MissionCount2%10+"g");
		GoalNum2[1].spriteId = GoalNum2[1].GetSpriteIdByName(MissionCount2/10+"g");
		
		MissionCount3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2];
		mission3.spriteId = characterSpriteMap[MonoSingleton<LevelManager>.inst.MissionMatchSprite[2]];
		GoalNum3[0].spriteId = GoalNum3[0].GetSpriteIdByName(MissionCount3%10+"g");
		GoalNum3[1].spriteId = GoalNum3[1].GetSpriteIdByName(MissionCount3/10+"g");
		
		MissionCount4 = MonoSingleton<LevelManager>.inst.MissionMatchCount[3];
		mission4.spriteId = characterSpriteMap[MonoSingleton<LevelManager>.inst.MissionMatchSprite[3]];
		GoalNum4[0].spriteId = GoalNum4[0].GetSpriteIdByName(MissionCount4%10+"g");
		GoalNum4[1].spriteId = GoalNum4[1].GetSpriteIdByName(MissionCount4/10+"g");
		
		// Hides the tens sprite for one-digit counts, so 7 shows only "7g".
		if(MissionCount1<10){
			GoalNum1[1].gameObject.SetActive(false);
		}else{
			GoalNum1[1].gameObject.SetActive(true);
		}
		
		if(MissionCount2<10){
			GoalNum2[1].gameObject.SetActive(false);
		}else{
			GoalNum2[1].gameObject.SetActive(true);
		}
		
		if(MissionCount3<10){
			GoalNum3[1].gameObject.SetActive(false);
		}else{
			GoalNum3[1].gameObject.SetActive(true);
		}
		
		if(MissionCount4<10){
			GoalNum4[1].gameObject.SetActive(false);
		}else{
			GoalNum4[1].gameObject.SetActive(true);
		}
		
		TextMesh1.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		TextMesh1.font = MonoSingleton<DataSave>.inst.TextFontData;
		// An unmatched language keeps whatever text the mesh already had. Only English resets
		// LineSpacing.
		switch(MonoSingleton<DataSave>.inst.LanguageData){
		case "cn":
			TextMesh1.SetText("来... 这次任务是消除");
			break;
		case "kor":
			TextMesh1.SetText("이번 미션은….");
			break;
		case "jpn":
			TextMesh1.SetText("じゃ… 今度のミッションは....");
			break;
		case "eng":
			TextMesh1.LineSpacing = 0.0f;
			TextMesh1.SetText ("Well ~ this mission is ……");
			break;
		}
		// Commit applies the font, spacing and text changes made above to the mesh.
		TextMesh1.Commit();
    }
}
