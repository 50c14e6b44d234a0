/*
 * Declares enums for achievement item states, particle effect kinds, custom prefixes and statistic
 * UI stages, plus delegate signatures for achievement reward requests and equip UI events. It
 * holds no logic or state.
 */
using UnityEngine;

#region AchieveData
public enum AchieveItemState
{
    NoneComplete,
    AchieveComplete,
    RewardComplete,
}
public delegate void RequestAchieveCall(FishingResEventReward res);
#endregion

#region CustomAnimParticleEffect
public enum ParticleEffType
{
    FallInWater = 0,    //跳入水中产生的水花
    Circlewise,         //鱼鳍转动
    MoveHor,            //海马横向移动
    Rewind,             //倒带
    Jump,               //鱼跳出水面
    Tornado,            //龙卷风
    Wind,
    Rain
}

public enum CustomPrefix
{
    Nil = 0,
    Aquarium,
    InAquarium,
    Charge,
}

#endregion

#region 金币宝石不足提示
public enum StatisticUI
{
    BeginGame,
    UI_Loading,
    UI_Main,
    UI_WorldMap,
    FishingScene,
    CastingRod,
    BeginFishing,
    FishingEnd,
}
#endregion

#region 装备任务
public delegate void DelegateEquipEvent(EQUIP_UI_EVENT evt);
#endregion
