using UnityEngine;

/// <summary>
/// Power-zone effect over the tension bar, shown while its state is PowerZone.
/// </summary>
public class ViewInGame_MiscUI : MonoBehaviour
{
	public GameObject m_goPowerZone;

	public void SetPowerZoneAniState(POWERZONE_ANI_STATE eState)
	{
		m_goPowerZone.SetActive(eState == POWERZONE_ANI_STATE.PowerZone);
	}
}
