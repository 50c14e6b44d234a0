/*
 * Second pass over loaded table records: each overload fills derived fields from raw string
 * columns by parsing a vector or an array, linking a map fish to its fish data, or lowercasing
 * condition strings. The caller's static record type chooses the overload, and ItemBoxData needs
 * no work.
 */
using System;

public class GameDataLoadSecond
{
    public static void Proc(AquaFishData d)
    {
        d.m_v3FishCenterPos = BaseGameData.MakeVector3(d.m_strFishCenterPos);
    }

    public static void Proc(FishData d)
    {
        d.m_arrCategory = BaseGameData.MakeArrayInt(d.m_strCategory);
    }

    public static void Proc(ItemBoxData d)
    {
    }

    public static void Proc(MapData d)
    {
        d.m_fishes = BaseGameData.MakeMapFishArray(d.m_strID);
    }

    public static void Proc(MapFishData d)
    {
        d.m_fishData = BaseGameData.GetFish(d.m_strFishID);
    }

    public static void Proc(QuestData data)
    {
        // Lowercased before SettingQuestData runs, so that call already sees the lowercase
        // condition.
        data.m_strPerformCondition = data.m_strPerformCondition.ToLower();
        GameData.SettingQuestData( data );

        data.m_arrRewardItem = BaseGameData.MakeArrayString(data.m__RewardItem);
        data.m_arrRewardItemParam = BaseGameData.MakeArrayInt(data.m__RewardItemParam);
    }

    public static void Proc(AchievementData data)
    {
        data.m_strCategory = data.m_strCategory.ToLower();
        data.m_strCondition = data.m_strCondition.ToLower();
    }
}
