/*
 * Holds data for an item reset-option view: item identity and names, one changed value's old and
 * new numbers, and gold and cash prices.
 */
using UnityEngine;

public class ViewDataResetOption
{
    public string ItemID;
    public int ItemGrade;
    public string IconPath;
    public string ItemNameBefore;
    public string ItemNameAfter;
    public int ItemUpgradeCount;
    public string RodOption;

    public string ItemDiffName;
    public int ItemDiffOldVal;
    public int ItemDiffNewVal;

    public int GoldPrice;
    public int CashPrice;
}

public class ViewTiny_ResetOption
{
}
