/// <summary>
/// 퀘스트와 업적에서 공통으로 쓰는 이름
/// </summary>
public abstract class QuestAndAchievementCommon
{
    //퀘스트 타입 이름.
    public const string QuestType_Fish = "fishing";
    /// <summary>
    /// These strings are the keys that are matched, so renaming a constant is harmless but changing
    /// its value changes what it matches. Values do not always follow the names.
    /// </summary>
    public const string QuestType_FishSize = "fishsize";
    public const string QuestType_Acvarist = "acvarist";
    public const string QuestType_Species = "species";
    public const string QuestType_Box = "box";
    public const string QuestType_Equipment = "equipment";
    public const string QuestType_PulledOff = "pulledoff";
    /// <summary>
    /// Meter constants use "rangein" and "rangeout", not "meter".
    /// </summary>
    public const string QuestType_MeterInside = "rangein";
    public const string QuestType_MeterOutside = "rangeout";
    public const string QuestType_Gather = "gather";
    public const string QuestType_RareDown = "raredown";
    /// <summary>
    /// Sec constants map to "timeup" and "timedown", not "sec".
    /// </summary>
    public const string QuestType_SecOver = "timeup";
    public const string QuestType_SecUnder = "timedown";
    public const string QuestType_Skills = "skills";
    public const string QuestType_Dribble = "dribble";
    /// <summary>
    /// The class is abstract and holds only constants, so they are read through the type name.
    /// </summary>
    public const string QuestType_Anger = "anger";

    //퀘스트 조건.
    //장비 구매
    public const string QuestCondition_Buy = "buyit";
    //장비 착용
    public const string QuestCondition_Equip = "equip";
    //장비 강화
    public const string QuestCondition_Upgrade = "upgradeit";
    //포획
    public const string QuestCondition_Catch = "captive";
    //어류 수집
    public const string QuestCondition_Collect = "collect";
    //수조에 물고기 추가
    public const string QuestCondition_Add = "entry";
    //장비 증설
    public const string QuestCondition_Extension = "extensionit";

    //장비 보상 조건 (특정 개수만큼 조건 완료시 플레이어에게 일회성 보상부여)
    //일반 자수정 상자 - 전체 상자 획득 카운트
    public const string QuestCondition_BoxCashKey = "boxjewel";
    //높급 원석 상자 - 높급 상자 획득 카운트
    public const string QuestCondition_BoxGoldKey = "boxgold";
    //일반 나침반 상자 - 일반 상자 획득 카운트
    public const string QuestCondition_BoxlKey = "boxkey";

    //낚시중 도주 방지 - 낚시 솜씨가 너무 미숙해 놓치는 일이 없습니다.
    public const string QuestCondition_InvSuccess = "inversesuccess";
    //낚시중 사공 - 낚시터 레벨이 올라 사공이 부지런히 일합니다.
    public const string QuestCondition_Success = "prosperity";
}
