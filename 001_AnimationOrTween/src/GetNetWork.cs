/*
 * Asks a fixed endpoint for a flag through HTTPOperation, whose Start must already have run. It
 * reports true only when the body is exactly "1"; failed or empty replies give false.
 */
using System;
using UnityEngine;

public class GetNetWork : MonoBehaviour
{
	public const string STRURL = "http://cloud.bmob.cn/YOUR_BMOB_VERSION_APP_ID/IsXueGaoVersionOK?strSid=2";

	public static GetNetWork Instance;

	public GetNetWork()
	{
	}

	private void Awake()
	{
		GetNetWork.Instance = this;
	}

	public void GetRet(Action<bool> callBack = null)
	{
		HTTPOperation.Instance.GetMsg(GetNetWork.STRURL, (string strRet) => {
			bool flag = (strRet == "1" ? true : false);
			if (callBack != null)
			{
				callBack(flag);
			}
		});
	}
}
