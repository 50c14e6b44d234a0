/*
 * Passes straight through hooking: Enter runs InGameProc.Hooking, and the first Execute moves on
 * to READY_DRAG during the reeling or dragging lessons, otherwise to BRAKING.
 */
using UnityEngine;

public sealed class HookingState : FSMState<FishingState>
{
	public override void Enter(FishingState fishingState)
	{
		Singleton<InGameProc>.Instance.Hooking();
	}

	public override void Execute(FishingState fishingState)
	{
		switch (UserInfo.eCurrLesson_InGame)
		{
		case UserInfo.LessonInGame.LessonReeling:
		case UserInfo.LessonInGame.LessonDragging:
			Singleton<InGameProc>.Instance.ChangeFishingState(FISHING_STATE.READY_DRAG);
			break;
		default:
			Singleton<InGameProc>.Instance.ChangeFishingState(FISHING_STATE.BRAKING);
			break;
		}
	}

	public override void Exit(FishingState fishingState)
	{
	}
}
