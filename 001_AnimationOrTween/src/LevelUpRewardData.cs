/*
 * Reward entry for one level: title, description and two item lists, all empty by default.
 */
using System.Collections.Generic;
public class LevelUpRewardData
{
    public int level;
    public string desc = string.Empty; //상세설명
    public List<FishingItem> list_item = new List<FishingItem>();
    public List<FishingItem> list_item_basic = new List<FishingItem>();
    public string title = string.Empty; //리워드명
}
