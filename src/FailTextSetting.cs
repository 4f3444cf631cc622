/*
 * Shows one randomly picked failure message each time the object is enabled, in the language
 * stored on DataSave. OnEnable hides the SYSFONT child and applies the shared font. It then picks
 * an index and fills the seven-entry array for the current language. Finally it commits the chosen
 * entry to the text mesh.
 */
using UnityEngine;
using System.Collections.Generic;

public class FailTextSetting : MonoBehaviour {

    public tk2dTextMesh FailText;

    private static Dictionary<string, int> sv;

    /// <summary>
    /// Refilled on every enable. If the language code matches no case, no entry is written, so
    /// entries stay null or keep text from an earlier enable.
    /// </summary>
    private string[] Text = new string[7];

    void OnEnable()
    {
        transform.FindChild("SYSFONT").gameObject.SetActive(false);

        FailText.font = MonoSingleton<DataSave>.inst.TextFontData;

        // The integer overload of Random.Range excludes the upper bound, so iRandom runs from 0 to
        // 6 and matches the array indices.
        int iRandom = Random.Range(0, Text.Length);

        switch (MonoSingleton<DataSave>.inst.LanguageData)
        {
            case "cn":
                Text[0] = "这样能养家糊口吗?";    
                Text[1] = "要是这样请马上离开!!!";
                Text[2] = "不觉得对不起 冬己 吗?";
                Text[3] = @"没关系 下次能做的更好.";
                Text[4] = "得再快一点噢~.";
                Text[5] = "真失败噢~.";
                Text[6] = "好失望噢~.";
                break;
            case "kor":
                Text[0] = "이래서 밥벌어 먹고 살수 있겠나요?";
                Text[1] = "이럴꺼면 당장 나가세요!!!";
                Text[2] = "뚱이한테 미안하지도 않아요?";
                Text[3] = @"다음엔 잘 할 수 있을거에요.";
                Text[4] = "이런, 좀 더 서둘러야겠어요.";
                Text[5] = "어머나... 이건 너무 하는데요?";
                Text[6] = "실망이에요...";
                break;

            case "jpn":
                Text[0] = "こんなんでご飯食べていける?";
                Text[1] = "これぐらいなら、今直ぐ出て行って!!!";
                Text[2] = "ドゥンに悪く思わないの?";
                Text[3] = "大丈夫~\n次はもっと上手にできるはずよ。";
                Text[4] = "あら、もう少し急がないとね~";
                Text[5] = "あら... これは酷いわ?";
                Text[6] = "がっかりだわ...";
                break;
            case "eng":
                // Entries 2 and 3 get tighter spacing (-0.7) than the rest (-0.5). Spacing is set
                // only in the English case, so other languages keep the mesh's existing value.
                if (iRandom == 3 || iRandom == 2)
                {
                    FailText.LineSpacing = -0.7f;
                }
                else
                {
                    FailText.LineSpacing = -0.5f;
                }
                Text[0] = "Can you earn your bread\nwith such your poor work?";
                Text[1] = "Get out if you do it like this.";
                Text[2] = "Aren’t you embarrassed to\n“Ddung” ?";
                Text[3] = "However, it’s ok,\nyou can do it better next time.";
                Text[4] = @"Oops, we should be in a rush.";
                Text[5] = @"Dear me ! This is so horrible.";
                Text[6] = "I’m so disappointed.";
                break;

        }

        // Commit applies the new text to the mesh after SetText.
        FailText.SetText(Text[iRandom]);
        FailText.Commit();
    }
}
