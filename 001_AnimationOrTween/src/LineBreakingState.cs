/// <summary>
/// A lost fight: records why the line went (slack line, over-tension or the fish past the line's
/// length, as SetReason told before the change), stops the fight and shows the fail screen.
/// </summary>
public sealed class LineBreakingState : FSMState<FishingState>
{
	private string m_strReason;

	public void SetReason(string strReason)
	{
		m_strReason = strReason;
	}

	public override void Enter(FishingState fishingState)
	{
		InGameProc proc = Singleton<InGameProc>.Instance;
		if (FishingManager.eFishingState == FISHING_STATE.RESULT_FAIL_LINE_STRENOTH)
		{
			_TargetFishInfo.LastLineBreakReason = _TargetFishInfo.LineBreakReason.InitPairBreak;
		}
		else if (m_strReason == DataEyeSDK.LevelFail_OverTension)
		{
			_TargetFishInfo.LastLineBreakReason = _TargetFishInfo.LineBreakReason.HandleForceMax;
		}
		else
		{
			_TargetFishInfo.LastLineBreakReason = _TargetFishInfo.LineBreakReason.SnagPow;
		}
		proc.m_FishObject.SetFishState(FISH_STATE.LineBreaking);
		proc.m_RodObject.SetRodState(ROD_STATE.LineBreaking);
		proc.m_SoundObject.StopFightingSound();
		proc.PlayEffectSound(INGAME_EFFECT_SOUND.LineSnapped);
		proc.ActiveInGamePanel(false);
		proc.ShowUI(MAIN_PANEL_CTRL.RESULT_READY, true);
	}

	public override void Execute(FishingState fishingState)
	{
	}

	public override void Exit(FishingState fishingState)
	{
	}
}
