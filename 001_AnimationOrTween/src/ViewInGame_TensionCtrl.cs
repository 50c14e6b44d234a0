using UnityEngine;

/// <summary>
/// Tension bar and stun gauge. Fight messages fill the gauge; when it is full the fish is stunned
/// for m_fStunTime seconds (state DRAGGING, the line cannot break), then the gauge starts over. Each
/// stun counts toward the skill quests and the stun achievements.
/// </summary>
public class ViewInGame_TensionCtrl : MonoBehaviour
{
	public UISlider m_barTension;
	public UISprite m_sprStunGauge;
	public float m_fStunMax = 100f;
	public float m_fStunTime = 3f;
	public Vector3 m_vTutorialOffset = new Vector3(0f, 200f, 0f);

	private STUN_DAMAGE_STATE m_eStunState;
	private float m_fStunGauge;
	private float m_fStunLeft;
	private Vector3 m_vPos;

	void Awake()
	{
		m_vPos = transform.localPosition;
	}

	public void SetTension(float fRatio)
	{
		m_barTension.value = fRatio;
	}

	public void SetPanelState(TENSION_PANEL_STATE eState)
	{
		gameObject.SetActive(eState != TENSION_PANEL_STATE.Dismiss);
	}

	/// <summary>
	/// DEFAULT also empties the gauge.
	/// </summary>
	public void SetStunDamageState(STUN_DAMAGE_STATE eState)
	{
		m_eStunState = eState;
		if (eState == STUN_DAMAGE_STATE.DEFAULT)
		{
			SetStunGauge(0f);
		}
	}

	public STUN_DAMAGE_STATE GetStunDamageState()
	{
		return m_eStunState;
	}

	/// <summary>
	/// Adds to the gauge, up to full. With bStun a full gauge stuns the fish; nothing is added
	/// while it is stunned.
	/// </summary>
	public void AddStunDamage(float fDamage, bool bStun)
	{
		if (m_eStunState == STUN_DAMAGE_STATE.DRAGGING)
		{
			return;
		}
		SetStunGauge(Mathf.Min(m_fStunGauge + fDamage, m_fStunMax));
		if (bStun && m_fStunGauge >= m_fStunMax)
		{
			m_eStunState = STUN_DAMAGE_STATE.DRAGGING;
			m_fStunLeft = m_fStunTime;
			_InGameInfo.m_bStunDamaged = true;
			QuestInfo.UseStunCount++;
			AchievementInfo.UpdateAchievementStun();
			Singleton<InGameProc>.Instance.m_FishObject.SetFightingCycleState(FIGHTING_LOOPSTATE.FIGHTING_STUNNING);
		}
	}

	public void ResetTensionPosInTutorial()
	{
		transform.localPosition = m_vPos;
	}

	public void ActiveTensionPosInTutorial()
	{
		transform.localPosition = m_vPos + m_vTutorialOffset;
	}

	private void SetStunGauge(float fGauge)
	{
		m_fStunGauge = fGauge;
		m_sprStunGauge.fillAmount = fGauge / m_fStunMax;
	}

	void Update()
	{
		if (m_eStunState != STUN_DAMAGE_STATE.DRAGGING)
		{
			return;
		}
		m_fStunLeft -= Time.deltaTime;
		if (m_fStunLeft <= 0f)
		{
			_InGameInfo.m_bStunDamaged = false;
			SetStunDamageState(STUN_DAMAGE_STATE.DEFAULT);
			Singleton<InGameProc>.Instance.m_FishObject.SetFightingCycleState(FIGHTING_LOOPSTATE.FIGHTING_STEADY);
		}
	}
}
