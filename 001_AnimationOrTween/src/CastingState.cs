/*
 * On entering CASTING, sets the global state and runs the two-day event check. It then reports the
 * current map and the cast bonus percentage through DataEyeSDK before opening the casting
 * statistics UI.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class CastingState : FSMState<FishingState>
{
	public override void Enter(FishingState fishingState)
	{
		FishingManager.eFishingState = FISHING_STATE.CASTING;
		PreStart.Instance.Check2DaysEvent();
		Dictionary<string, string> param = new Dictionary<string, string>();
		string curMapName = WorldMapData.GetCurMapName();
		param.Add(DataEyeSDK.Event_CurMap, curMapName);
		float num = 0f;
		if (CastingResultData.bSuccess)
		{
			if (CastingResultData.bPerfect)
			{
				num = CastingResultData.fPerfectAddition;
			}
			// Checked after the perfect flag, so when both flags are set the nice bonus replaces
			// it.
			if (CastingResultData.bNice)
			{
				num = CastingResultData.fGreatAddition;
			}
		}
		// {0:00} pads to two digits: 0.15 gives "15%", 0.05 gives "05%" and no bonus gives "00%".
		string value = string.Format("{0:00}%", num * 100f);
		param.Add(DataEyeSDK.Event_CastingRodParamAdd, value);
		DataEyeSDK.Instance.OnEvent(DataEyeSDK.Event_CastingRod, param);
		Singleton<StatisticsUIProc>.Instance.EnterUI(StatisticUI.CastingRod);
	}

	public override void Execute(FishingState fishingState)
	{
	}

	public override void Exit(FishingState fishingState)
	{
	}
}
