/*
 * Returns a device identifier from Unity's SystemInfo; the GetIdentertyControl component's IDFA is
 * read only by GetIDFAFromXcode, which GetIDFA does not call.
 */
using UnityEngine;


public class UtilManager : MonoBehaviour
{
	//2 获取机器ID
	public string GetIDFA()
	{
		string TempStr = string.Empty;
		TempStr = GetIDFAFromUnity();
		return TempStr;
	}
	
	public string GetIDFAFromXcode()
	{
		GetIdentertyControl GetIDCtrl = this.gameObject.GetComponent<GetIdentertyControl>();
		return GetIDCtrl.IDFA;
	}

	public string GetIDFAFromUnity()
	{
		return SystemInfo.deviceUniqueIdentifier;
	}
}
