/*
 * Keeps the in-game item toggle group within what the current star level allows. An allowed choice
 * is saved under the "selectItem" PlayerPrefs key, and a disallowed one plays the fail sound and
 * is reverted. OnEnable refreshes the star level before preselecting, and SelectedItem checks each
 * new choice against that level.
 */
using UnityEngine;

public class InGameItemSelected : MonoBehaviour 
{
    public tk2dUIToggleButtonGroup ToggleGroup;

    void OnEnable()
    {
        MonoSingleton<LevelManager>.inst.StarLevelCheck();
        // Level 0 preselects index 2, and any other level preselects the index equal to the level,
        // so level 1 selects index 1.
        ToggleGroup.SelectedIndex = MonoSingleton<LevelManager>.inst.GetStarLevel() == 0 ? 2 : MonoSingleton<LevelManager>.inst.GetStarLevel();
    }

    /// <summary>
    /// Allowed indices widen with star level: level 0 permits only 2, level 1 permits 1 and 2, and
    /// level 2 permits 0 to 2. Level 3 or more accepts any index without a check. Each accepted
    /// choice plays the click sound only while DataSave.b_SBGX is false.
    /// </summary>
    void SelectedItem()
    {
        if (MonoSingleton<LevelManager>.inst.GetStarLevel() == 0)
        {
            if (ToggleGroup.SelectedIndex != 2)
            {
                // At level 0 a rejected choice snaps back to index 2 and returns before anything
                // is saved.
                ToggleGroup.SelectedIndex = 2;
                MonoSingleton<DataSave>.inst.FailaudioPlay();
                return;
            }
            else
            {
                if (MonoSingleton<DataSave>.inst.b_SBGX == false)
                {
                    MonoSingleton<DataSave>.inst.audio.PlayOneShot(MonoSingleton<DataSave>.inst.ClickAudio);
                }
                PlayerPrefs.SetInt("selectItem", ToggleGroup.SelectedIndex);
            }
        }

        else if (MonoSingleton<LevelManager>.inst.GetStarLevel() == 1)
        {
            if (ToggleGroup.SelectedIndex == 2 || ToggleGroup.SelectedIndex == 1)
            {
                if (MonoSingleton<DataSave>.inst.b_SBGX == false)
                {
                    MonoSingleton<DataSave>.inst.audio.PlayOneShot(MonoSingleton<DataSave>.inst.ClickAudio);
                }
                PlayerPrefs.SetInt("selectItem", ToggleGroup.SelectedIndex);
                return;
            }
            else
            {
                MonoSingleton<DataSave>.inst.FailaudioPlay();
                ToggleGroup.SelectedIndex = MonoSingleton<LevelManager>.inst.GetStarLevel();
            }
        }

        else if (MonoSingleton<LevelManager>.inst.GetStarLevel() == 2)
        {
            if (ToggleGroup.SelectedIndex == 2 || ToggleGroup.SelectedIndex == 1 || ToggleGroup.SelectedIndex == 0)
            {
                if (MonoSingleton<DataSave>.inst.b_SBGX == false)
                {
                    MonoSingleton<DataSave>.inst.audio.PlayOneShot(MonoSingleton<DataSave>.inst.ClickAudio);
                }
                PlayerPrefs.SetInt("selectItem", ToggleGroup.SelectedIndex);
                return;
            }
            else
            {
                MonoSingleton<DataSave>.inst.FailaudioPlay();
                // At level 2 a rejected index falls back to GetFreeInGameItem rather than to the
                // level number.
                ToggleGroup.SelectedIndex = MonoSingleton<LevelManager>.inst.GetFreeInGameItem();
            }
        }
        else if (MonoSingleton<LevelManager>.inst.GetStarLevel() >= 3)
        {
            if (MonoSingleton<DataSave>.inst.b_SBGX == false)
            {
                MonoSingleton<DataSave>.inst.audio.PlayOneShot(MonoSingleton<DataSave>.inst.ClickAudio);
            }
            PlayerPrefs.SetInt("selectItem", ToggleGroup.SelectedIndex);
        }
    }


}
