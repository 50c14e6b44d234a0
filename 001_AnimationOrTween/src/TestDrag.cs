using UnityEngine;

/// <summary>
/// Row of chest boxes that can be dragged sideways; on release it settles on the nearest box and
/// reports its index (ChestType order) through OnFinish. It is enabled only while it moves.
/// </summary>
public class TestDrag : MonoBehaviour
{
	public System.Action<int> OnFinish;
	public float m_fSpacing = 400f;
	public float m_fSpeed = 8f;

	private float m_fTargetX;

	public void CenterOn(ChestType eType)
	{
		m_fTargetX = -(int)eType * m_fSpacing;
		enabled = true;
	}

	void OnDrag(Vector2 delta)
	{
		transform.localPosition += new Vector3(delta.x, 0f, 0f);
	}

	void OnDragEnd()
	{
		int idx = Mathf.Clamp(Mathf.RoundToInt(-transform.localPosition.x / m_fSpacing), (int)ChestType.King, (int)ChestType.Copper);
		CenterOn((ChestType)idx);
		if (OnFinish != null)
		{
			OnFinish(idx);
		}
	}

	void Update()
	{
		Vector3 pos = transform.localPosition;
		pos.x = Mathf.Lerp(pos.x, m_fTargetX, Mathf.Clamp01(Time.deltaTime * m_fSpeed));
		if (Mathf.Abs(pos.x - m_fTargetX) < 1f)
		{
			pos.x = m_fTargetX;
			enabled = false;
		}
		transform.localPosition = pos;
	}
}
