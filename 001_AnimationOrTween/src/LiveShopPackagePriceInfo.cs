/*
 * Holds one live shop package's prices, order, event name and package ID, with a static dictionary
 * of entries keyed by string ID that all callers share.
 */
using UnityEngine;
using System.Collections.Generic;

public class LiveShopPackagePriceInfo
{
	public int CashPrice;
	public int CashPrice1;
	public int CashPrice2;
	public int ShopOrder;
	public string EventName = string.Empty;
	public string PackageID = string.Empty;
	public static Dictionary<string, LiveShopPackagePriceInfo> InstanceList = new Dictionary<string, LiveShopPackagePriceInfo>();
	public static List<LiveShopPackagePriceInfo> LastList = null;

	public static LiveShopPackagePriceInfo Get(string strItemID)
	{
		// An ID that is not in the dictionary returns null instead of making the indexer throw.
		if (!InstanceList.ContainsKey(strItemID))
		{
			return null;
		}
		return InstanceList[strItemID];
	}
}
