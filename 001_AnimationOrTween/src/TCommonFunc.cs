using System;
using UnityEngine;

/// <summary>UI helpers: localized label text, grade looks and the scale for narrow screens.</summary>
public static class TCommonFunc
{
    /// <summary>The UI is laid out for this width; narrower screens scale it down.</summary>
    const float DesignWidth = 1136f;

    public static void SetText(GameObject go, string path, string key)
    {
        NGUICommonFunc.SetLabelText(go, path, key, true);
    }

    public static Color GetEffectColor(int nGrade)
    {
        return ShopInfo.GetGradeOutlineColor(nGrade);
    }

    public static string _GetGradeSpriteName(int nGrade)
    {
        return _TCommonFunc.GetGradeSpriteName(nGrade, false);
    }

    public static UnityEngine.Object GetObjFromBundle(AssetBundle bundle)
    {
        return bundle.mainAsset;
    }

    public static string GetUnLimitedString()
    {
        return LocalizationFish.Get("_Shop_Duration_CountUnlimitVal");
    }

    public static bool IsInArray(string[] arr, string str)
    {
        return Array.IndexOf(arr, str) >= 0;
    }

    public static bool IsNeedScale()
    {
        return PreStart.ScreenWidth < DesignWidth;
    }

    public static float SetScale(Transform tm)
    {
        float fScale = PreStart.ScreenWidth / DesignWidth;
        tm.localScale = new Vector3(fScale, fScale, 1f);
        return fScale;
    }
}
