/*
 * Holds fixed remote base addresses and file suffixes, set once in the static constructor. Builds
 * folder paths for a FileType by appending the enum name and a slash to a local, web or default
 * root. Every path it builds ends in "/", so callers append a file name.
 */
using UnityEngine;

public class AssetBundleConfig
{
	public static string StrWebUrl;

	public static string StrBundleSuffix;

	public static string StrFileSuffix;

	public static string StrBOMBURL;

	static AssetBundleConfig()
	{
		AssetBundleConfig.StrWebUrl = "http://YOUR_CDN_APP_ID.cdn.myqcloud.com/YOUR_CDN_APP_ID/";
		AssetBundleConfig.StrBundleSuffix = ".unity3d";
		AssetBundleConfig.StrFileSuffix = ".txt";
		AssetBundleConfig.StrBOMBURL = "http://cloud.bmob.cn/YOUR_BMOB_APP_ID/";
	}

	public AssetBundleConfig()
	{
	}

	/// <summary>
	/// bTemp selects the "Temp/" subfolder of persistentDataPath; a FileType member named Fish
	/// would give ".../Temp/Fish/" or ".../Fish/".
	/// </summary>
	public static string GetLocalFilePath(FileType emType, bool bTemp)
	{
		string persistentDataPath = Application.persistentDataPath;
		if (!bTemp)
		{
			persistentDataPath = string.Concat(persistentDataPath, "/");
		}
		else
		{
			persistentDataPath = string.Concat(persistentDataPath, "/Temp/");
		}
		persistentDataPath = string.Concat(persistentDataPath, AssetBundleConfig.GetFilePath(emType));
		return persistentDataPath;
	}

	/// <summary>
	/// The "Android/" folder is inserted here whatever platform is running.
	/// </summary>
	public static string GetWebFilePath(FileType emType)
	{
		string strWebUrl = AssetBundleConfig.StrWebUrl;
		strWebUrl = string.Concat(strWebUrl, "Android/");
		strWebUrl = string.Concat(strWebUrl, AssetBundleConfig.GetFilePath(emType));
		return strWebUrl;
	}

	public static string _GetDefFilePath(FileType emType)
	{
		return string.Concat(TSinglePath.PathURL, AssetBundleConfig.GetFilePath(emType));
	}

	public static string GetFileName(FileType emType)
	{
		string str = emType.ToString();
		return str;
	}

	public static string GetFilePath(FileType emType)
	{
		string str = string.Concat(emType.ToString(), "/");
		return str;
	}
}
