/*
 * Turns the user's equipped item UIDs into game data for the fight. ResetAbility looks up rod,
 * reel, lure, line and up to three boosters, builds a fresh EquipAbilityInfo from whichever exist,
 * and stores it with a snapshot of the equipment. currentAbility compares that snapshot to the
 * live UIDs and calls ResetAbility on any difference, so repeated reads reuse the cached object.
 * The other properties bypass the cache and resolve one slot from UserInfo on each read, returning
 * null, empty or 0 when the slot cannot be resolved.
 */
using UnityEngine;

public class EquipInfo : _EquipInfo
{
	/// <summary>
	/// Returns the cached ability as is, without the staleness check that currentAbility performs.
	/// </summary>
	public static EquipAbilityInfo GetLastEquipAbility()
	{
		return EquipInfo.lastEquipAbility;
	}

	/// <summary>
	/// Each slot is filled only if UserInfo.IsExists reports its UID. A missing rod, reel, lure or
	/// line leaves that local null, logged only when DebugSwitch.bOn, and its Set call is skipped,
	/// so that part keeps the defaults of a new EquipAbilityInfo.
	/// </summary>
	public static void ResetAbility()
	{
		ItemRodData itemRod = null;
		string strAttr = string.Empty;
		int iUpgrade = 0;
		ItemReelData itemReel = null;
		string strAttrReel = string.Empty;
		int iUpgradeReel = 0;
		ItemBaitData itemLure = null;
		ItemLineData itemLine = null;
		System.Collections.Generic.List<ItemEtcData> soda = new System.Collections.Generic.List<ItemEtcData>();
		FishingEquipment equipment = UserInfo.Data.m_equipment;
		if (UserInfo.Instance.IsExists(equipment.m_nRodUID))
		{
			// GetItem is only reached after IsExists succeeds for the same UID.
			FishingItem item = UserInfo.Instance.GetItem(equipment.m_nRodUID);
			itemRod = BaseGameData.GetItemRod(item.m_strItemID);
			strAttr = item.m_strAttr;
			iUpgrade = item.m_iUpgrade;
		}
		else if (DebugSwitch.bOn)
		{
			Debug.LogError("rod is null" + equipment.m_nRodUID);
		}
		if (UserInfo.Instance.IsExists(equipment.m_nReelUID))
		{
			FishingItem item2 = UserInfo.Instance.GetItem(equipment.m_nReelUID);
			itemReel = BaseGameData.GetItemReel(item2.m_strItemID);
			strAttrReel = item2.m_strAttr;
			iUpgradeReel = item2.m_iUpgrade;
		}
		else if (DebugSwitch.bOn)
		{
			Debug.LogError("reel is null" + equipment.m_nReelUID);
		}
		if (UserInfo.Instance.IsExists(equipment.m_nLureUID))
		{
			itemLure = BaseGameData.GetItemLure(UserInfo.Instance.GetItem(equipment.m_nLureUID).m_strItemID);
		}
		else if (DebugSwitch.bOn)
		{
			Debug.LogError("lure is null" + equipment.m_nLureUID);
		}
		if (UserInfo.Instance.IsExists(equipment.m_nLineUID))
		{
			itemLine = BaseGameData.GetItemLine(UserInfo.Instance.GetItem(equipment.m_nLineUID).m_strItemID);
		}
		else if (DebugSwitch.bOn)
		{
			Debug.LogError("line is null" + equipment.m_nLineUID);
		}
		// Boosters are appended in slot order, and a UID that exists but has no ItemEtcData entry
		// is dropped silently. The list can therefore hold zero to three items, and SetBooster is
		// skipped when it is empty.
		if (UserInfo.Instance.IsExists(equipment.m_nSodaUID_1))
		{
			ItemEtcData itemEtc = BaseGameData.GetItemEtc(UserInfo.Instance.GetItem(equipment.m_nSodaUID_1).m_strItemID);
			if (itemEtc != null)
			{
				soda.Add(itemEtc);
			}
		}
		if (UserInfo.Instance.IsExists(equipment.m_nSodaUID_2))
		{
			ItemEtcData itemEtc2 = BaseGameData.GetItemEtc(UserInfo.Instance.GetItem(equipment.m_nSodaUID_2).m_strItemID);
			if (itemEtc2 != null)
			{
				soda.Add(itemEtc2);
			}
		}
		if (UserInfo.Instance.IsExists(equipment.m_nSodaUID_3))
		{
			ItemEtcData itemEtc3 = BaseGameData.GetItemEtc(UserInfo.Instance.GetItem(equipment.m_nSodaUID_3).m_strItemID);
			if (itemEtc3 != null)
			{
				soda.Add(itemEtc3);
			}
		}
		EquipAbilityInfo equipAbilityInfo = new EquipAbilityInfo();
		equipAbilityInfo = new EquipAbilityInfo();
		if (itemRod != null)
		{
			equipAbilityInfo.SetRod(itemRod, strAttr, iUpgrade);
		}
		if (itemReel != null)
		{
			equipAbilityInfo.SetReel(itemReel, strAttrReel, iUpgradeReel);
		}
		if (itemLure != null)
		{
			equipAbilityInfo.SetLure(itemLure);
		}
		if (itemLine != null)
		{
			equipAbilityInfo.SetLine(itemLine);
		}
		if (soda.Count > 0)
		{
			equipAbilityInfo.SetBooster(soda.ToArray());
		}
		// The snapshot is taken together with the ability, and currentAbility compares these
		// stored UIDs with the live equipment to decide whether lastEquipAbility is still valid.
		EquipInfo.lastEquipment.Set(equipment);
		EquipInfo.lastEquipAbility = equipAbilityInfo;
	}

	/// <summary>
	/// Any one of the seven UIDs differing triggers a full rebuild. For example, swapping only
	/// booster slot 2 still reruns every lookup in ResetAbility.
	/// </summary>
	public static EquipAbilityInfo currentAbility
	{
		get
		{
			FishingEquipment fishingEquipment = EquipInfo.lastEquipment;
			FishingEquipment equipment = UserInfo.Data.m_equipment;
			bool flag = true;
			if (fishingEquipment.m_nRodUID != equipment.m_nRodUID)
			{
				flag = false;
			}
			if (fishingEquipment.m_nReelUID != equipment.m_nReelUID)
			{
				flag = false;
			}
			if (fishingEquipment.m_nLureUID != equipment.m_nLureUID)
			{
				flag = false;
			}
			if (fishingEquipment.m_nLineUID != equipment.m_nLineUID)
			{
				flag = false;
			}
			if (fishingEquipment.m_nSodaUID_1 != equipment.m_nSodaUID_1)
			{
				flag = false;
			}
			if (fishingEquipment.m_nSodaUID_2 != equipment.m_nSodaUID_2)
			{
				flag = false;
			}
			if (fishingEquipment.m_nSodaUID_3 != equipment.m_nSodaUID_3)
			{
				flag = false;
			}
			if (!flag)
			{
				EquipInfo.ResetAbility();
			}
			
			return EquipInfo.lastEquipAbility;
		}
	}

	/// <summary>
	/// Reads booster slots live rather than from the cache. A UID of 0, a UID with no FishingItem,
	/// or an item with no ItemEtcData is skipped, and no boosters yields an empty array, not null.
	/// </summary>
	public static ItemEtcData[] currentBoosters
	{
		get
		{
			System.Collections.Generic.List<ItemEtcData> list = new System.Collections.Generic.List<ItemEtcData>();
			long[] array = new long[]
			{
				UserInfo.Data.m_equipment.m_nSodaUID_1,
				UserInfo.Data.m_equipment.m_nSodaUID_2,
				UserInfo.Data.m_equipment.m_nSodaUID_3
			};
			for (int i = 0; i < array.Length; i++)
			{
				long num = array[i];
				if (num != 0L)
				{
					FishingItem item = UserInfo.Instance.GetItem(num);
					if (item != null)
					{
						ItemEtcData itemEtc = BaseGameData.GetItemEtc(item.m_strItemID);
						if (itemEtc != null)
						{
							list.Add(itemEtc);
						}
					}
				}
			}
			return list.ToArray();
		}
	}

	/// <summary>
	/// A UID of 0 returns null without logging. An unknown UID, or an item ID missing from
	/// BaseGameData, also returns null and is logged only when DebugSwitch.bOn. currentLure and
	/// currentReel follow the same pattern.
	/// </summary>
	public static ItemLineData currentLine
	{
		get
		{
			if (UserInfo.Data.m_equipment.m_nLineUID != 0L)
			{
				FishingItem item = UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nLineUID);
				if (item == null)
				{
					if (DebugSwitch.bOn)
					{
						Debug.LogWarning("EquipInfo.currentLine fail: item is not exists, item_uid=" + UserInfo.Data.m_equipment.m_nLineUID);
					}
					return null;
				}
				ItemLineData itemLine = BaseGameData.GetItemLine(item.m_strItemID);
				if (itemLine != null)
				{
					return itemLine;
				}
				if (DebugSwitch.bOn)
				{
					Debug.LogError("EquipInfo.currentLine fail: GameData.GetItemLine is not exists, item_id=" + item.m_strItemID);
				}
			}
			return null;
		}
	}

	public static ItemBaitData currentLure
	{
		get
		{
			if (UserInfo.Data.m_equipment.m_nLureUID != 0L)
			{
				FishingItem item = UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nLureUID);
				if (item == null)
				{
					if (DebugSwitch.bOn)
					{
						Debug.LogWarning("EquipInfo.currentLure fail: item is not exists, item_uid=" + UserInfo.Data.m_equipment.m_nLureUID);
					}
					return null;
				}
				ItemBaitData itemLure = BaseGameData.GetItemLure(item.m_strItemID);
				if (itemLure != null)
				{
					return itemLure;
				}
				if (DebugSwitch.bOn)
				{
					Debug.LogError("EquipInfo.currentLure fail: GameData.GetItemLure is not exists, item_id=" + item.m_strItemID);
				}
			}
			return null;
		}
	}

	public static ItemReelData currentReel
	{
		get
		{
			if (UserInfo.Data.m_equipment.m_nReelUID != 0L)
			{
				FishingItem item = UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nReelUID);
				if (item == null)
				{
					if (DebugSwitch.bOn)
					{
						Debug.LogError("EquipInfo.currentReel fail: item is not exists, item_uid=" + UserInfo.Data.m_equipment.m_nReelUID);
					}
					return null;
				}
				ItemReelData itemReel = BaseGameData.GetItemReel(item.m_strItemID);
				if (itemReel != null)
				{
					return itemReel;
				}
				if (DebugSwitch.bOn)
				{
					Debug.LogError("EquipInfo.currentReel fail: GameData.GetItemReel is not exists, item_uid=" + item.m_strItemID);
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Checks IsExists before GetItem, so an unequipped or missing reel gives string.Empty;
	/// currentReelUpgrade gives 0 in the same case.
	/// </summary>
	public static string currentReelOption
	{
		get
		{
			if (!UserInfo.Instance.IsExists(UserInfo.Data.m_equipment.m_nReelUID))
			{
				return string.Empty;
			}
			return UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nReelUID).m_strAttr;
		}
	}

	public static int currentReelUpgrade
	{
		get
		{
			if (!UserInfo.Instance.IsExists(UserInfo.Data.m_equipment.m_nReelUID))
			{
				return 0;
			}
			return UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nReelUID).m_iUpgrade;
		}
	}

	/// <summary>
	/// Unlike the other slot getters, every failure here logs an error regardless of DebugSwitch,
	/// including a rod UID of 0.
	/// </summary>
	public static ItemRodData currentRod
	{
		get
		{
			if (UserInfo.Data.m_equipment.m_nRodUID != 0L)
			{
				FishingItem item = UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nRodUID);
				if (item == null)
				{
					Debug.LogError("EquipInfo.currentRod fail: item is not exists, item_uid=" + UserInfo.Data.m_equipment.m_nRodUID);
					return null;
				}
				ItemRodData itemRod = BaseGameData.GetItemRod(item.m_strItemID);
				if (itemRod != null)
				{
					return itemRod;
				}
				Debug.LogError("EquipInfo.currentRod fail: GameData.GetItemRod is not exists, item_id=" + item.m_strItemID);
			}
			else
			{
				Debug.LogError("UserInfo.Data.m_equipment.m_nRodUID =" + UserInfo.Data.m_equipment.m_nRodUID);
			}
			return null;
		}
	}

	/// <summary>
	/// Returns string.Empty when the rod item is not found, and currentRodUpgrade returns 0 in that
	/// case.
	/// </summary>
	public static string currentRodOption
	{
		get
		{
			if (!UserInfo.Instance.IsExists(UserInfo.Data.m_equipment.m_nRodUID))
			{
				return string.Empty;
			}
			return UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nRodUID).m_strAttr;
		}
	}

	public static int currentRodUpgrade
	{
		get
		{
			if (!UserInfo.Instance.IsExists(UserInfo.Data.m_equipment.m_nRodUID))
			{
				return 0;
			}
			return UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nRodUID).m_iUpgrade;
		}
	}

	/// <summary>
	/// These read the last-used item IDs straight from the saved equipment record; ResetAbility
	/// does not set them.
	/// </summary>
	public static string m_strLastLineID
	{
		get
		{
			return UserInfo.Data.m_equipment.m_strLastLineID;
		}
	}

	public static string m_strLastLureID
	{
		get
		{
			return UserInfo.Data.m_equipment.m_strLastLureID;
		}
	}

	public static string m_strLastReelID
	{
		get
		{
			return UserInfo.Data.m_equipment.m_strLastReelID;
		}
	}

	public static string m_strLastRodID
	{
		get
		{
			return UserInfo.Data.m_equipment.m_strLastRodID;
		}
	}

	/// <summary>
	/// Each ResetAbility assigns a new object here rather than changing this one, so a reference
	/// obtained earlier keeps pointing at the previous ability.
	/// </summary>
	public static EquipAbilityInfo lastEquipAbility = new EquipAbilityInfo();
	public static FishingEquipment lastEquipment = new FishingEquipment();
}
