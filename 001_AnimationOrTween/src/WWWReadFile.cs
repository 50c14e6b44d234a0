/*
 * Downloads through WWWDownFile.Instance and returns the asset bundle's main asset as text via
 * ToString, or null when the bundle or main asset is missing.
 */
using UnityEngine;
public class WWWReadFile
{
    public void DownLoadFile(string strResPath, System.Action<string> CallBack)
    {
        WWWDownFile.Instance.DownLoadFile(strResPath, delegate(WWW www)
        {
            string strInfo = null;
            if (www != null && www.assetBundle != null)
            {
                if (www.assetBundle.mainAsset != null)
                    strInfo = www.assetBundle.mainAsset.ToString();

                www.assetBundle.Unload(false);
            }

            if (CallBack != null)
                CallBack(strInfo);
        });
    }
}
