/*
 * Runs GET and form POST requests as coroutines on this component and hands each response body to
 * a callback. Start publishes the component as Instance, so other classes can call it only after
 * Start has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HTTPOperation : MonoBehaviour
{
	public static HTTPOperation Instance;

	private Action<string> m_CallBack;

	public HTTPOperation()
	{
	}

	private void Start()
	{
		HTTPOperation.Instance = this;
		MP.Init();
	}

	public void GetMsg(string strURL, Action<string> CallBack = null)
	{
		base.StartCoroutine(this.IWaitGetServer(strURL, CallBack));
	}

	private IEnumerator IPostPayServer(string strURL, Dictionary<string, string> DicParam, Action<string> CallBack = null)
	{
		WWWForm form = new WWWForm();
		if (form.headers.ContainsKey("Content-Type"))
		{
			form.headers["Content-Type"] = "application/json";
		}
		// DicParam must not be null; each entry becomes one form field.
		foreach (KeyValuePair<string, string> keyValuePair in DicParam)
		{
			form.AddField(keyValuePair.Key, keyValuePair.Value);
		}
		WWW www = new WWW(strURL, form);
		yield return www;
		string strRet = string.Empty;
		if (www.error == null)
		{
			strRet = www.text;
		}
		else
		{
			yield return null;
		}
		if (CallBack != null)
		{
			CallBack(strRet);
		}
		yield break;
	}

	/// <summary>
	/// On error the callback still runs, one frame later, with an empty string, so callers cannot
	/// tell a failure from an empty body.
	/// </summary>
	private IEnumerator IWaitGetServer(string strURL, Action<string> CallBack = null)
	{
		WWW www = new WWW(strURL);
		yield return www;
		string strRet = string.Empty;
		if (www.error == null)
		{
			strRet = www.text;
		}
		else
		{
			yield return null;
		}
		if (CallBack != null)
		{
			CallBack(strRet);
		}
		yield break;
	}

	public void PostMsg(string strURL, Dictionary<string, string> DicParam, Action<string> CallBack = null)
	{
		base.StartCoroutine(this.IPostPayServer(strURL, DicParam, CallBack));
	}
}
