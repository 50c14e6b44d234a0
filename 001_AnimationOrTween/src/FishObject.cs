using UnityEngine;

/// <summary>
/// The hooked fish in the scene: its behaviour state, its fight cycle (kept in
/// _TargetFishInfo.m_eCycleState and shown on the fishing info), its jumps and the lesson pause.
/// In the fight it steps through its pattern's cycle, a step lasting its stay time: pattern n
/// steps through the first n cycles (steady, releasing, powering), pattern 1 while the fish has
/// more than half its stamina and pattern 2 after. A step may instead be a jerk, by the jerking
/// ratios; a jerk the player does not answer pulls the fish away by its run-away distance when the
/// step ends. Every min..max jump time it jumps, by its jump percent, for JUMP_TIME seconds.
/// A stunned fish does neither; a groggy one fights on from the end of its step, as braking leaves a
/// hooked fish worn out; a jump ends on time whatever the fish does.
/// </summary>
public class FishObject : MonoBehaviour
{
	public const float JUMP_TIME = 1f;

	public FISH_STATE m_eFishState;
	public bool IsPauseForBeginner;

	private Vector3 m_vDefaultPos;
	private int m_iCycleStep;
	private float m_fCycleLeft;
	private float m_fJumpWait;
	private float m_fJumpLeft;

	/// <summary>
	/// Puts the fish at vPos, the place it returns to between casts.
	/// </summary>
	public void Init(Vector3 vPos, Transform tmFish)
	{
		m_vDefaultPos = vPos;
		tmFish.position = vPos;
		m_fCycleLeft = Random.Range(_TargetFishInfo.currentFish.m_fMoveStayTimeMin, _TargetFishInfo.currentFish.m_fMoveStayTimeMax);
		m_fJumpWait = Random.Range(_TargetFishInfo.currentFish.m_fMinJumpTime, _TargetFishInfo.currentFish.m_fMaxJumpTime);
	}

	void Update()
	{
		FISHING_STATE eState = FishingManager.eFishingState;
		FIGHTING_LOOPSTATE eCycle = _TargetFishInfo.m_eCycleState;
		bool bJerk = eCycle == FIGHTING_LOOPSTATE.FIGHTING_JERKING || eCycle == FIGHTING_LOOPSTATE.FIGHTING_JERKING_NOBACK;
		if (_TargetFishInfo.m_bJump && (m_fJumpLeft -= Time.deltaTime) <= 0f)
		{
			StopFishJump();
		}
		if (IsPauseForBeginner || eState != FISHING_STATE.FIGHTING && eState != FISHING_STATE.TUT_FIGHTING || !bJerk && (eCycle < FIGHTING_LOOPSTATE.Fighting1StepCycle || eCycle > FIGHTING_LOOPSTATE.GroggyCycle))
		{
			return;
		}
		FishData fish = _TargetFishInfo.currentFish;
		if (!_TargetFishInfo.m_bJump && (m_fJumpWait -= Time.deltaTime) <= 0f)
		{
			m_fJumpWait = Random.Range(fish.m_fMinJumpTime, fish.m_fMaxJumpTime);
			if (Random.value < fish.m_fJumpPercent)
			{
				_TargetFishInfo.m_bJump = true;
				m_fJumpLeft = JUMP_TIME;
				Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.FishJump);
			}
		}
		if ((m_fCycleLeft -= Time.deltaTime) > 0f)
		{
			return;
		}
		m_fCycleLeft = Random.Range(fish.m_fMoveStayTimeMin, fish.m_fMoveStayTimeMax);
		if (bJerk)
		{
			_TargetFishInfo.m_fVirtualDist += eCycle == FIGHTING_LOOPSTATE.FIGHTING_JERKING ? fish.m_fJerkingFail_1_RunAwayDist : fish.m_fJerkingFail_2_RunAwayDist;
		}
		int iPattern = _TargetFishInfo.m_fCurrHP > _TargetFishInfo.m_fHP * 0.5f ? fish.m_iFightingPattern1 : fish.m_iFightingPattern2;
		m_iCycleStep = (m_iCycleStep + 1) % Mathf.Max(iPattern, 1);
		float fRoll = Random.value;
		SetFightingCycleState(fRoll < fish.m_fJerkingFail_1_Ratio ? FIGHTING_LOOPSTATE.FIGHTING_JERKING
			: fRoll < fish.m_fJerkingFail_1_Ratio + fish.m_fJerkingFail_2_Ratio ? FIGHTING_LOOPSTATE.FIGHTING_JERKING_NOBACK
			: FIGHTING_LOOPSTATE.Fighting1StepCycle + m_iCycleStep);
	}

	public void SetFishState(FISH_STATE eState)
	{
		m_eFishState = eState;
	}

	public void SetDefaultFishPos()
	{
		transform.position = m_vDefaultPos;
	}

	public void StopFishJump()
	{
		_TargetFishInfo.m_bJump = false;
	}

	public void SetFightingCycleState(FIGHTING_LOOPSTATE eState)
	{
		_TargetFishInfo.m_eCycleState = eState;
		Singleton<InGameProc>.Instance.m_InGameFishingInfo.ChangeFishState(eState);
	}

	public void Pause()
	{
		IsPauseForBeginner = true;
	}

	public void Resume()
	{
		IsPauseForBeginner = false;
	}
}
