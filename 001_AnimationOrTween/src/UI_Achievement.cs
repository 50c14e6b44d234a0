/// <summary>The achievement screen: saves claimed rewards and keeps the new-achievement mark.</summary>
public class UI_Achievement : IView_Tiny
{
    /// <summary>The achievement categories counted for a kind of record.</summary>
    public static string[] GetKeyWordArray(eSelType eType)
    {
        return new string[] { eType.ToString() };
    }

    public void AchieveRewardSave()
    {
        UserInfo.Save();
    }

    public void RefreshCompleteTip()
    {
        if (AchievementInfo.GetNewAchieveCount() > 0)
            MarkMgr.Instance.SetAlive_NumMarkTrue(NumMarkType.Achievement);
        else
            MarkMgr.Instance.SetAlive_NumMarkFalse(NumMarkType.Achievement);
    }
}
