using System;

/// <summary>
/// A quest's table row joined with the player's saved param. The param holds the count of
/// performs so far, or QuestInfo.CompleteParam once the quest is done.
/// </summary>
public class QuestDataAndParam
{
	public QuestData m_data;
	public FishingQuestParam m_param;
	public QuestType Type;
	public int m_iQuestIdxInMap;

	public QuestDataAndParam(FishingQuestParam param)
	{
		m_param = param;
		m_data = BaseGameData.GetQuest(param.m_strQuestID);
	}

	public int Progress
	{
		get { int n; int.TryParse(m_param.m_strParam, out n); return n; }
	}

	/// <summary>Done, or performed as many times as PerformParam asks (at least once).</summary>
	public bool IsComplete
	{
		get
		{
			if (m_param.m_strParam == QuestInfo.CompleteParam)
				return true;
			if (m_data == null)
				return false;
			int nTarget;
			int.TryParse(m_data.m_strPerformParam, out nTarget);
			return Progress >= Math.Max(1, nTarget);
		}
	}

	/// <summary>True when the target is "own" or "none", compared case-insensitively.</summary>
	public bool CheckTargetAll()
	{
		string strTarget = m_data.m_strPerformTarget;
		return string.Compare(strTarget, QuestInfo.PerformTarget_OWN, true) == 0 || string.Compare(strTarget, QuestInfo.PerformTarget_None, true) == 0;
	}

	public bool CheckPerformTarget(string strTarget)
	{
		return string.Compare(m_data.m_strPerformTarget, strTarget, true) == 0;
	}
}
