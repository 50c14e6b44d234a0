/*
 * Serializable data for an item upgrade view. Prices, discount rate, grade, upgrade count and the
 * old and new diff values are kept in BCryptInt and BCryptFloat fields, which the public
 * properties read and write through val. The names, IDs, rod option and m_iMaker are plain public
 * fields.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewDataUpgrade
{
	/// <summary>
	/// Each wrapper is constructed with true. Because the fields are private, other classes reach
	/// the values only through the properties below.
	/// </summary>
	private BCryptInt __CashPrice = new BCryptInt(true);
	private BCryptFloat __DCRate = new BCryptFloat(true);
	private BCryptInt __GoldPrice = new BCryptInt(true);
	private BCryptInt __ItemDiffNewVal = new BCryptInt(true);
	private BCryptInt __ItemDiffOldVal = new BCryptInt(true);
	private BCryptInt __ItemGrade = new BCryptInt(true);
	private BCryptInt __ItemUpgradeCount = new BCryptInt(true);
	public string IconName;
	public string ItemDiffName;
	public string ItemID;
	public string ItemNameAfter;
	public string ItemNameBefore;
	/// <summary>
	/// Starts at 1 unless something assigns it.
	/// </summary>
	public int m_iMaker = 1;
	public string RodOption;

    #region SaveLoadSRDataDesp

    /// <summary>
    /// Every property in this region forwards straight to its wrapper's val, with no range check
    /// here.
    /// </summary>
    public int CashPrice
	{
		get { return (__CashPrice.val); }
		set { __CashPrice.val = value; }
	}

	public float DCRate
	{
		get { return (__DCRate.val); }
		set { __DCRate.val = value; }
	}

	public int GoldPrice
	{
		get { return (__GoldPrice.val); }
		set { __GoldPrice.val = value; }
	}

	public int ItemDiffNewVal
	{
		get { return (__ItemDiffNewVal.val); }
		set { __ItemDiffNewVal.val = value; }
	}

	public int ItemDiffOldVal
	{
		get { return (__ItemDiffOldVal.val); }
		set { __ItemDiffOldVal.val = value; }
	}

	public int ItemGrade
	{
		get { return (__ItemGrade.val); }
		set { __ItemGrade.val = value; }
	}

	public int ItemUpgradeCount
	{
		get { return (__ItemUpgradeCount.val); }
		set { __ItemUpgradeCount.val = value; }
	}

    #endregion
}
