using UnityEngine;

/// <summary>
/// Tension warning marks: the high and low warnings, and the small arrow the lesson points with.
/// </summary>
public class ViewInGame_TensionWarning : MonoBehaviour
{
	public GameObject m_goHigh;
	public GameObject m_goLow;
	public GameObject m_goSmallArrow;

	public void SetTensionWarningState(TENSION_WARNING_STATE eState)
	{
		m_goHigh.SetActive(eState == TENSION_WARNING_STATE.HIGH);
		m_goLow.SetActive(eState == TENSION_WARNING_STATE.LOW);
		m_goSmallArrow.SetActive(eState == TENSION_WARNING_STATE.SMALL_ARROW);
	}
}
