using System;
using System.Globalization;
using UnityEngine;

/// <summary>Date strings and transform helpers.</summary>
public static class _UnityUtil
{
    public static readonly DateTime DefaultDate = new DateTime(1970, 1, 1);

    /// <summary>Now, in the form DateTime.TryParse reads.</summary>
    public static string GetDate8Now()
    {
        return GetLeftTimeDateStr(0);
    }

    /// <summary>The time the given seconds from now, as "yyyy-MM-dd HH:mm:ss".</summary>
    public static string GetLeftTimeDateStr(int nSeconds)
    {
        return DateTime.Now.AddSeconds(nSeconds).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }

    /// <summary>Reads "yyyyMMdd" or a full date; DefaultDate when it is neither.</summary>
    public static DateTime SafeDateParse(string str)
    {
        DateTime d;
        if (str != null && str.Length == 8 && DateTime.TryParseExact(str, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            return d;
        return DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DefaultDate;
    }

    public static string SafeDate8Seprate(DateTime date)
    {
        return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    public static bool GetChild(Transform parent, string name, out Transform child)
    {
        GameObject go = _TCommonFunc.FindChildInObject(parent.gameObject, name);
        child = go == null ? null : go.transform;
        return child != null;
    }

    public static void SetLayerRecursively(Transform tm, int layer)
    {
        tm.gameObject.layer = layer;
        foreach (Transform child in tm)
            SetLayerRecursively(child, layer);
    }
}
