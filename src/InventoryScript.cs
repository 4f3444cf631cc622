/*
 * Drives a pop-up inventory panel. Awake registers the board on DataSave and caches the panel,
 * backdrop and selection star. It builds the icon and description lists from child objects, fills
 * item counts and localized descriptions, then hides the panel at zero scale. The open and close
 * handlers toggle the backdrop and animate the panel's scale with LeanTween, and opening refreshes
 * the counts first. OnClick moves the star to the clicked icon and makes that icon the only
 * enlarged, toggled-on one.
 */
using UnityEngine;
using System.Collections.Generic;

public class InventoryScript : MonoBehaviour {

    protected GameObject cMainObject_ = null;
    protected GameObject cBack_ = null;
    protected GameObject cStar_ = null;
    protected List<GameObject> cIconList_ = new List<GameObject>();
    protected List<GameObject> cDescList_ = new List<GameObject>();

    void Awake()
    {
        MonoSingleton<DataSave>.inst.InventoryBoard = gameObject;

        cMainObject_ = transform.Find("MainObject").gameObject;
        cBack_ = transform.Find("Back").gameObject;

        cStar_ = cMainObject_.transform.Find("Inven/Star").gameObject;

        var cIconNode = cMainObject_.transform.Find("Inven/Icons").gameObject;
        foreach ( Transform icon in cIconNode.transform ) {
            cIconList_.Add(icon.gameObject);

            // Each icon's object name must be an integer item index, or Convert.ToInt32 throws a
            // FormatException.
            int nIndex = System.Convert.ToInt32(icon.name);

            var cCountText = icon.transform.Find("Count").GetComponent<tk2dTextMesh> ();
            cCountText.text = MonoSingleton<CurrentITEM>.inst.GetItem(nIndex).ToString ();
        }

        var cDescNode = cMainObject_.transform.Find("Inven/Desc").gameObject;
        foreach ( Transform desc in cDescNode.transform ) {
            cDescList_.Add(desc.gameObject);

            var itemInfoTextObj = desc.transform.Find("Text").gameObject;
            // Description children are keyed by their names, so a child named 3 looks up
            // ITEMINFO_3.
            itemInfoTextObj.GetComponent<SysFontText>().Text = BraroRa.Lang.Get("ITEMINFO_" + desc.name);
        }

        // Starting at zero scale lets Open grow the panel from nothing to full size.
        cMainObject_.transform.localScale = Vector3.zero;
        cMainObject_.SetActive(false);

        cBack_.SetActive(false);
    }

    void OpenInventoryClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay ();

        cBack_.SetActive(true);
        RefreshItemCounts();
        Open();
    }

    void CloseInventoryClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay ();

        cBack_.SetActive(false);
        Close();
    }

    public void BackButtonClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay ();

        cBack_.SetActive(false);
        Close();
    }

    void Open()
    {
        cMainObject_.SetActive(true);

        var cTween = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
        cTween.setEase(LeanTweenType.easeOutBack);
        // Estimated time keeps the tween running while the time scale is zero, such as during a
        // pause.
        cTween.setUseEstimatedTime(true);
    }

    void Close()
    {
        var cTween = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
        cTween.setEase(LeanTweenType.easeInBack);
        cTween.setUseEstimatedTime(true);

        // Deactivation waits until the shrink tween ends, so the closing animation stays visible.
        System.Action cCallback = () => {
            cMainObject_.SetActive(false);
        };

        cTween.onComplete += cCallback;
    }

    void RefreshItemCounts()
    {
        foreach (var icon in cIconList_) {
            int nIndex = System.Convert.ToInt32(icon.name);
            var cCountText = icon.transform.Find("Count").GetComponent<tk2dTextMesh> ();
            cCountText.text = MonoSingleton<CurrentITEM>.inst.GetItem(nIndex).ToString ();
        }
    }

    void OnClick( tk2dUIItem cObject ) {
        print ("on click");
        
        cStar_.transform.position = cObject.transform.position.pZ (-0.1f);

        // Every icon is reset first, so only the clicked one stays scaled to 1.1 and switched on.
        foreach ( var icon in cIconList_) {
            icon.transform.localScale = Vector3.one;
            icon.GetComponent<tk2dUIToggleButton> ().IsOn = false;
        }
        cObject.transform.localScale = new Vector3 (1.1f, 1.1f, 1.1f);
        cObject.GetComponent<tk2dUIToggleButton> ().IsOn = true;
    }
}
