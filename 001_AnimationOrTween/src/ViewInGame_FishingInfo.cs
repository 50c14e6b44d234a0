using UnityEngine;

/// <summary>
/// Fish state mark of the fight. Each change of the fish's fight cycle is shown, then handed to
/// m_delChangeTutFishStateUI, which the lesson sets to react to it.
/// </summary>
public class ViewInGame_FishingInfo : MonoBehaviour
{
	public delegate void DelegateChangeFishStateUI(FIGHTING_LOOPSTATE eState, UISprite sprFishState);

	public UISprite m_sprFishState;
	public DelegateChangeFishStateUI m_delChangeTutFishStateUI;
	public Vector3 m_vTutorialOffset = new Vector3(0f, 0f, -10f);

	private Vector3 m_vPos;

	void Awake()
	{
		m_vPos = transform.localPosition;
	}

	public void ChangeFishState(FIGHTING_LOOPSTATE eState)
	{
		m_sprFishState.spriteName = "FishState_" + (int)eState;
		if (m_delChangeTutFishStateUI != null)
		{
			m_delChangeTutFishStateUI(eState, m_sprFishState);
		}
	}

	/// <summary>
	/// Brings the mark in front of the lesson's black screen, or puts it back.
	/// </summary>
	public void SetTutorialFront(bool bFront)
	{
		transform.localPosition = bFront ? m_vPos + m_vTutorialOffset : m_vPos;
	}
}
