/*
 * Shows the sprite text when iLangCode is 2 and the Title child for any other code.
 */
using UnityEngine;

public class KoreanTEXT : MonoBehaviour
{
    void Start()
    {
        if (MonoSingleton<DataSave>.inst.iLangCode == 2)
        {
            transform.FindChild("Title").gameObject.SetActive(false);
        }
        else
        {
            transform.FindChild("spriteTEXT").gameObject.SetActive(false);
        }
    }
}
