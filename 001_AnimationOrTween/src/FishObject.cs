using UnityEngine;

/// <summary>
/// The hooked fish in the scene: its behaviour state, its fight cycle (kept in
/// _TargetFishInfo.m_eCycleState and shown on the fishing info) and the lesson pause.
/// </summary>
public class FishObject : MonoBehaviour
{
	public FISH_STATE m_eFishState;
	public bool IsPauseForBeginner;

	private Vector3 m_vDefaultPos;

	/// <summary>
	/// Puts the fish at vPos, the place it returns to between casts.
	/// </summary>
	public void Init(Vector3 vPos, Transform tmFish)
	{
		m_vDefaultPos = vPos;
		tmFish.position = vPos;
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
