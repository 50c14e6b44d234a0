/// <summary>An achievement finished in play, listed by AchievementInfo.m_arrStrAchieve.</summary>
public class CompleteAchieveInfo
{
}
