/*
 * A congratulation popup for a completed collection. Show does not display it directly: it hides
 * the object and queues it with PopupPriorityManager. ShowNow sets the texts and keeps both
 * buttons disabled until the bring-in animation ends, then starts fireworks and enables them.
 * Closing stops the fireworks and slides the view out.
 */
using System.Collections;
using UnityEngine;

public class ViewTiny_FishBookComplete : IView_Tiny 
{
	public DelegateClose				m_delegateClose;
	public UIButton						m_btnGoFishBook;
	public UIButton						m_btnClose;	
	public UILabel						m_labelok;	
	public UILabel						m_lblViewTitle		= null;
	public UILabel						m_lblTitle			= null;
	public UILabel						m_lblDesc			= null;
	public UILabel						m_congratulation	= null;
	
	private static UI_FishBook.DelegateHide bmy;

	public static ViewTiny_FishBookComplete Instance
	{
		get {	return InstantiateIt("ViewTiny_FishBookComplete") as ViewTiny_FishBookComplete;	}
	}

	protected override void Awake()
	{
		base.Awake();	
		m_bDestroy = true;
		EventDelegate.Add(m_btnGoFishBook.onClick, delegate {
			OnFishBook();
		});
		EventDelegate.Add(m_btnClose.onClick, delegate {
			OnClose();
		});
		
		TCommonFunc.SetText(gameObject, "text0", "_Confirm");
	}

	protected override void Reset()
	{
		base.Reset();
		// Reset fills the button and label fields by looking them up by child name.
		m_btnGoFishBook = GiveValue<UIButton>("btnGoFishBook");
		m_btnClose = GiveValue<UIButton>("btnClose");
		m_lblViewTitle = GiveValue<UILabel>("lblViewTitle");
		m_lblTitle		=	GiveValue<UILabel>("lblTitle");
		m_lblDesc		=	GiveValue<UILabel>("lblDes");
		m_congratulation = GiveValue<UILabel>("congratulation");
	}

	private void _Hide()
	{
		UIParticleCtrl.PlayFireWork(false);
		Out(Pose.Fast);
	}

	private void _ShowRequest()
	{
		// A missing close delegate is only logged here; OnClose calls it without a check, so it
		// must be set before either button is pressed.
		if(m_delegateClose == null)
		{
			if(DebugSwitch.bOn)
				Debug.LogError("link is null");
		}

		gameObject.SetActive(false);
		PopupPriorityManager.ShowRequest(this);
	}

	public void Hide()
	{
		_Hide();
	}

	IEnumerator HideAfter()
	{
		yield return null;
	}

	void OnClose ()
	{
		SoundManager.Instance.PlayUISound(UI_SOUND.BACK);
		m_delegateClose();
		Hide();
	}

	public delegate void DelegateClose();

	public override void OnTinyEscape()
	{
		if(DebugSwitch.bOn) Debug.Log("OnEscape");
		// Escape hides the popup without calling m_delegateClose.
		Hide();
	}
	
	void OnFishBook()
	{		
		// Closes first, so m_delegateClose runs before the collection screen opens on its main
		// view with an empty hide action.
		OnClose();
		
		UI_FishBook ui_fishBook = UI_FishBook.Instance;
		ui_fishBook.ActHide = delegate(UI_FishBook a) { };
		ui_fishBook.m_bStartViewMain = true;
		ui_fishBook.Show();
	}
	
	public void Show()
	{	
		_ShowRequest();
	}	

	public	void ShowNow()
	{
		MarkMgr.Instance.SetAlive_NumMarkTrue(NumMarkType.FishBook);

		if(!mGo.activeSelf ) mGo.SetActive(true);
		
		m_lblDesc.SetText("_FishBook_CompleteDesc");

		SetTitleText(gameObject, "bg/bg1/lblViewTitle", "_FishBook_Complete");
		
		m_congratulation.SetText("_LevelUp_Title");
		
		// The buttons stay disabled until the bring-in finishes, so the popup cannot be closed
		// mid-animation.
		m_btnClose.isEnabled = false;
		m_btnGoFishBook.isEnabled = false;
		mPanel.SetOnceAct_BringIn(delegate {
			UIParticleCtrl.PlayFireWork(true);
			m_btnClose.isEnabled = true;
			m_btnGoFishBook.isEnabled = true;
		});

		In(0.55f);
		SoundManager.Instance.PlayUISound(UI_SOUND.NEW_RECORD);
	}
}
