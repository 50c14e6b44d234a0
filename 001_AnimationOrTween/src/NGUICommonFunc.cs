/*
 * Extension helpers that set UILabel text, by default passing it through LocalizationFish.Get.
 */
using UnityEngine;

/// <summary>Label text, localized or as given.</summary>
public static class NGUICommonFunc
{
    public static void SetText(this UILabel label, string text, bool bLocalize = true)
    {
        label.text = bLocalize ? LocalizationFish.Get(text) : text;
    }

    public static void SetLabelText(GameObject go, string path, string text, bool bLocalize)
    {
        GameObject child = _TCommonFunc.FindChildInObject(go, path);
        // A path that finds no child leaves the text unchanged; a found child must carry a
        // UILabel.
        if (child != null)
            child.GetComponent<UILabel>().SetText(text, bLocalize);
    }
}
