/*
 * Compares the current target fish with the user's catch records to flag a first catch or a new
 * length record, and exposes the reward item ID of the last fishing result.
 */
using System.Collections.Generic;
using UnityEngine;

public class TargetFishInfo : _TargetFishInfo
{
	public static bool IsNewFish
	{
		get
		{
			FishData currentFish = _TargetFishInfo.currentFish;
			List<FishingRecord> m_listRecord = UserInfo.Data.m_listRecord;
			for (int i = 0; i < m_listRecord.Count; i++)
			{
				FishingRecord fishingRecord = m_listRecord[i];
				if (fishingRecord.m_strFishID == currentFish.m_strID)
				{
					return false;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// True when any record for this fish is no longer than the current catch, so a tie counts; a
	/// fish never caught before gives false.
	/// </summary>
	public static bool IsNewRecord
	{
		get
		{
			FishData currentFish = _TargetFishInfo.currentFish;
			List<FishingRecord> m_listRecord = UserInfo.Data.m_listRecord;
			for (int i = 0; i < m_listRecord.Count; i++)
			{
				FishingRecord fishingRecord = m_listRecord[i];
				if (fishingRecord.m_strFishID == currentFish.m_strID)
				{
					if (fishingRecord.m_fFishLength <= _TargetFishInfo.m_fFishLength)
					{
						return true;
					}
				}
			}
			return false;
		}
	}

	public static string m_strFishItemID
	{
		get
		{
			if (UserInfo.LastFishRes == null)
			{
				return string.Empty;
			}
			return UserInfo.LastFishRes.m_strRewardItemID;
		}
	}
}
