/*
 * Purchase popup loaded from a Resources prefab. InstantiateIt builds it, Init shows a gold or
 * cash price, and Show and Hide drive the base view's In and Out. The buy button passes the view
 * to ActJudge. The close button and the back key go through Hide, which plays a sound and waits
 * one frame before running ActHide and Out.
 */
using UnityEngine;
using System.Collections;

public class ViewTiny_Buy : IView_Tiny
{
	//------------------------------
	public delegate	void	DelegateClose	();
	/// <summary>
	/// Both callbacks start as empty lambdas, so they can be invoked without a handler being
	/// assigned.
	/// </summary>
	public			DelegateClose	ActHide = ()  => {};
	
	// External
	public delegate void	DelegateYes( ViewTiny_Buy	p );
	public			DelegateYes		ActJudge = (a) => {};
	
	//------------------------------
	public UILabel		m_lblTitle;
	public UILabel		m_lblContent;
	public UILabel		m_lblBtnBuyPrice;
    public UISprite     m_sprBtnBuyIcon;
	public UIButton		m_btnBuy;
	public UIButton		m_btnClose;
	
	static	DelegateClose	s_closeFunc	= null;
	static	DelegateYes		s_yesFunc	= null;
	
    //------------------------------
    public static	ViewTiny_Buy InstantiateIt	( bool startInActive=false )
    {
		Object	o	= Resources.Load( "UI/ITiny/ViewTiny_Buy" ) ;
		// Returns null if the prefab can't be loaded. If the prefab lacks this component, the
		// instance is destroyed before returning null.
		if( null == o )
		{
			if( DebugSwitch.bOn )
				Debug.LogError( "Resources.Load(ViewTiny_Buy) fail" );
			return	null;
		}
		
		GameObject		go	= Instantiate(o) as GameObject ;
		ViewTiny_Buy		p	= go.GetComponent<ViewTiny_Buy>() ;
		if( null == p )
		{
			if( DebugSwitch.bOn )
				Debug.LogError( "Resources.Load(ViewTiny_Buy) -> GetComponent<ViewTiny_Buy>() fail" );
			Destroy( go );
			return	null;
		}
	
		p.SetParent(null);
		
		return	p;
    }

    /// MonoBehavour function

    protected override	void	Awake()
    {
    	base.Awake();

		m_bDestroy	= true;
		EventDelegate.Add( m_btnBuy.onClick,		delegate() { OnYes(); });
		EventDelegate.Add( m_btnClose.onClick,		delegate() { OnHide(); });
    }

    /// Functions
    
    public		void	Init( int iGold, int iCash )
    {
    	// Gold wins when positive: Init(100, 50) shows the gold icon at 100. Init(0, 50), or any
    	// gold at or below zero, shows the cash icon at 50.
    	bool	bIsGoldView	= iGold > 0;
    	int		iPrice	= bIsGoldView ? iGold : iCash;

        if (bIsGoldView)
        {
            m_sprBtnBuyIcon.spriteName = "iconGold";
        }
        else
        {
            m_sprBtnBuyIcon.spriteName = "iconCash";
        }
        m_lblBtnBuyPrice.text = LocalizationFish.GetRealCurrency(iPrice);
		if( m_lblTitle.text.Length >= 7 && m_lblTitle.text.Substring(7) == "]跳过")
        {
			Debug.Log("daddsad" );
        	m_lblTitle.text = m_lblTitle.text.Substring(7);
        }
    }
	
	public override	void	OnTinyEscape()
	{
		Hide();
		return ;
	}
    
    public 		void	Show()
    {
		In();
    }
    
    public		void	Hide()
    {
		SoundManager.Instance.PlayUISound( UI_SOUND.WINDOW_CLOSE );
		StartCoroutine( _Hide() );
    }
	
	IEnumerator	_Hide()
	{
		// ActHide and Out run one frame after the close sound starts.
		yield return null;
		ActHide ();
		Out();
	}
	
	/// UI Events
	void	OnYes()
	{
		ActJudge (this);
	}

	void	OnHide()
	{
		Hide();
	}

}
