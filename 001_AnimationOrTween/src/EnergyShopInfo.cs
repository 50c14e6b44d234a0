/*
 * Holds one energy shop entry: an order, an event name, an item ID and four integer amounts. Each
 * of the four int properties reads and writes the val of its own BCryptInt field, so callers see
 * plain ints. InstanceList and LastList are static, so every caller shares them, and LastList
 * starts null.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnergyShopInfo
{
    public int Order;
    /// <summary>
    /// Each of the four wrappers is created with true before any property is set.
    /// </summary>
    private BCryptInt __AddEnergy = new BCryptInt(true);
    private BCryptInt __BonusEnergy1 = new BCryptInt(true);
    private BCryptInt __BonusEnergy2 = new BCryptInt(true);
    private BCryptInt __CashPrice = new BCryptInt(true);
    public string EventName = string.Empty;
    public string ItemID = string.Empty;

    public int AddEnergy
    {
        get
        {
            return __AddEnergy.val;
        }
        set
        {
            __AddEnergy.val = value;
        }
    }

    public int BonusEnergy1
    {
        get
        {
            return __BonusEnergy1.val;
        }
        set
        {
            __BonusEnergy1.val = value;
        }
    }

    public int BonusEnergy2
    {
        get
        {
            return __BonusEnergy2.val;
        }
        set
        {
            __BonusEnergy2.val = value;
        }
    }

    public int CashPrice
    {
        get
        {
            return __CashPrice.val;
        }
        set
        {
            __CashPrice.val = value;
        }
    }

    public static List<EnergyShopInfo> InstanceList = new List<EnergyShopInfo>();
    public static List<EnergyShopInfo> LastList = null;
}
