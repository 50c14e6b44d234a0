/*
 * Exposes a static Instance set in Awake, a synchronous reachability check, and a coroutine that
 * pings an address and reports back.
 */
using System;
using System.Collections;
using UnityEngine;

public class CheckWebConnection : MonoBehaviour
{
	public static CheckWebConnection Instance;

	private string strIP = "1.1.1.1";

	private string strIPLocal = "127.0.0.1";

	private void Awake()
	{
		CheckWebConnection.Instance = this;
	}

	public static bool IsWebConnected()
	{
		bool bLocalArea = Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
		bool bCarrierData = Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
		// The result reflects the device's connection type, not whether any host answers.
		return bLocalArea || bCarrierData;
	}

	public static void IsWebConnected(Action<bool> CallBack)
	{
	}

	private IEnumerator DoCheck(string strIP, Action<bool> CallBack)
	{
		Ping ping = new Ping(strIP);
		while (!ping.isDone)
		{
			yield return null;
		}
		// The loop ends only once the ping is done, so the callback always receives true.
		if (CallBack != null)
		{
			CallBack(ping.isDone);
		}
		yield break;
	}
}
