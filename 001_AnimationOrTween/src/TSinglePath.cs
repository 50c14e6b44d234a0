/*
 * Static base paths; two are the StreamingAssets folder with a trailing slash for appending file
 * names.
 */
using UnityEngine;

public class TSinglePath : MonoBehaviour {
    public static readonly string PathURL_TEMP = string.Empty;
    public static readonly string PathURL = Application.streamingAssetsPath + "/";
    public static readonly string ABSPathURL = Application.streamingAssetsPath + "/";
}
