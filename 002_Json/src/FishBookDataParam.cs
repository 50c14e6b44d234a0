public class FishBookDataParam
{
#region MEMBER_VARIABLES
    public string m_strMainBookID; // 북 진행상황 
    public int m_iCompleteCnt; // 완성시킨 북 갯수
    public int m_iGotFishCount; // 잡은 어류 갯수
    public int m_iGotFishGrade; // 잡은 어류 등급
    public int m_iRewardGrade; // 보상을 받은 단계

    public bool m_bBookComplete; // 이 종류를 완성
    public bool m_bRewardComplete; // 최종보상까지 받음

    public int m_iCurrIdx; // 현재 등급
    public int m_iNextIdx; // 다음 등급

    public FishBookData m_data; // 어류북 데이터
#endregion


#region FUNCTIONS
    /// <summary>
    /// Resets progress for reuse. m_iCurrIdx, m_iNextIdx and m_data are left as they were, so a
    /// reset entry still holds its old grade indices and book data.
    /// </summary>
    public void Init()
    {
        this.m_strMainBookID = string.Empty;
        this.m_iGotFishCount = 0;
        this.m_iCompleteCnt = 0;
        // Grade and reward step start at 1, not 0, while both counts start at 0.
        this.m_iGotFishGrade = 1;
        this.m_iRewardGrade = 1;

        m_bBookComplete = false;
        m_bRewardComplete = false;
    }
#endregion
}
