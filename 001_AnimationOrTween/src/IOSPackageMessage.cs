/*
 * Reads package settings from the IOSPackageMessage text asset in Resources and serves them
 * through static getters. The text is split on ';'. The first three fields are required and the
 * fourth and fifth are optional, and every getter returns null until Init has stored its value.
 */
using UnityEngine;

public class IOSPackageMessage
{
	private static string m_strBundleID;
	private static string m_strWebCloud;
	private static string m_strDataEyeID;
	private static string m_strAppKey;
	private static string m_strRestKey;

	public static void Init()
	{		
		TextAsset asset = Resources.Load("IOSPackageMessage", typeof(TextAsset)) as TextAsset;
		string temp = asset.text;
		string[] tempSplit = temp.Split(';');	
		// With fewer than three fields nothing is stored and earlier values stay. Fields are not
		// trimmed, so spaces or a trailing newline become part of a value.
		if(tempSplit.Length < 3)
		{
			Debug.LogError("IOSPackageMessage.txe fiel error");
			return;
		}
	
		m_strBundleID = tempSplit[0];
		m_strWebCloud = tempSplit[1];
		m_strDataEyeID = tempSplit[2];
		if(tempSplit.Length > 3)
			m_strAppKey = tempSplit[3];
		if(tempSplit.Length > 4)
			m_strRestKey = tempSplit[4];		
	}
		
	public static string GetBundleID()
	{
		return m_strBundleID;
	}

	public static string GetWebCloudStr()
	{
		return m_strWebCloud;
	}

	public static string GetDataEyeIDStr()
	{
		return m_strDataEyeID;
	}

	public static string GetAppKeyStr()
	{
		return m_strAppKey;
	}

	public static string GetRestKeyStr()
	{
		return m_strRestKey;
	}
}
