using UnityEngine;

/// <summary>
/// Main in-game panel: the reel button (held down, it turns the reel at m_fReelSpeed degrees a
/// second), the casting pointer and the reel effect, with the lesson's show and hide calls.
/// </summary>
public class ViewInGame_MainCtrl : MonoBehaviour
{
	public Transform m_tmReelButton;
	public Transform m_tmCastPointer;
	public GameObject m_goReelEffect;
	public float m_fReelSpeed = 720f;
	public bool m_bReelBtnDn;

	private float m_fRotAngle;
	private float m_fTotRotAngle;
	private Vector3 m_vReelBtnPos;
	private ISubscriber m_subInGame;

	void Awake()
	{
		m_vReelBtnPos = m_tmReelButton.localPosition;
		// The reel lights up when the fight starts.
		m_subInGame = EventManager.Subscribe(UIEvent_Actor.INGAME_MAIN);
		m_subInGame.Handler = (object[] args) => ActiveReelEffect((UI_STATE_INGAME)args[0] == UI_STATE_INGAME.Fighting);
	}

	void OnDestroy()
	{
		m_subInGame.Unsubscribe();
	}

	/// <summary>
	/// Reads the reel button once a frame; InGameProc calls it before the fishing state runs.
	/// </summary>
	public void UpdateReel()
	{
		m_bReelBtnDn = UICamera.IsPressed(m_tmReelButton.gameObject) && m_tmReelButton.gameObject.activeInHierarchy;
		m_fRotAngle = m_bReelBtnDn ? m_fReelSpeed * Time.deltaTime : 0f;
		m_fTotRotAngle = m_bReelBtnDn ? m_fTotRotAngle + m_fRotAngle : 0f;
	}

	/// <summary>
	/// Degrees the reel turned this frame, 0 while the button is up.
	/// </summary>
	public float GetReelRotAngle()
	{
		return m_fRotAngle;
	}

	/// <summary>
	/// Degrees turned since the button went down.
	/// </summary>
	public float GetReelTotRotAngle()
	{
		return m_fTotRotAngle;
	}

	public void ResetIt()
	{
		m_fRotAngle = 0f;
		m_fTotRotAngle = 0f;
	}

	public void ShowReelButtonInTutorial(System.Action delShown)
	{
		m_tmReelButton.gameObject.SetActive(true);
		delShown();
	}

	public void HideReelButtonInTutorial()
	{
		m_tmReelButton.gameObject.SetActive(false);
	}

	public void ActiveReelButtonInTutorial()
	{
		m_tmReelButton.gameObject.SetActive(true);
		ActiveReelEffect(true);
	}

	public void ResetReelButtonPos()
	{
		m_tmReelButton.localPosition = m_vReelBtnPos;
	}

	public void ActiveReelEffect(bool bActive)
	{
		m_goReelEffect.SetActive(bActive);
	}
}
