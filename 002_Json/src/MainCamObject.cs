using UnityEngine;

/// <summary>
/// The main camera script the scene carries, on _MainCamObject's states: with the cast it looks up,
/// and down again once it is up; in the fight it follows the fish sideways; at the landing it looks
/// down on the landing spot and zooms in.
/// </summary>
public class MainCamObject : _MainCamObject
{
	/// <summary>
	/// Degrees the camera lifts above its starting pitch with the cast.
	/// </summary>
	public const float CAST_LOOK_UP = 20f;

	protected override void UpdateCastLookUp()
	{
		Vector3 vUp = MapEnvData.vMainCamInitRot - new Vector3(CAST_LOOK_UP, 0f, 0f);
		m_tmThis.eulerAngles = MathUtil.SimpleFeedback(m_tmThis.eulerAngles, vUp, 2f, Time.deltaTime);
		if (m_tmThis.eulerAngles.x - vUp.x < 1f)
		{
			SetCamState(MAIN_CAM_STATE.CastLookDown);
		}
	}

	protected override void UpdateFishChase()
	{
		m_vCurrPos = m_tmThis.position;
		m_vCurrAng = m_tmThis.eulerAngles;
		m_vCurrFishPos = Singleton<InGameProc>.Instance.m_objFish.transform.position;
		ChaseHorizontal(1f, 1f);
		m_tmThis.position = m_vCurrPos;
	}

	protected override void UpdateLandingLookDown()
	{
		m_tmThis.eulerAngles = MathUtil.SimpleFeedback(m_tmThis.eulerAngles, MapEnvData.vMainCamLandingRot, 2f, Time.deltaTime);
		m_tmThis.position = MathUtil.SimpleFeedback(m_tmThis.position, MapEnvData.vMainCamLandingPos, 2f, Time.deltaTime);
		ZoomInForLanding();
	}
}
