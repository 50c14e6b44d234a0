/*
 * Loading screen view holding the background texture, an optional logo, a progress bar with
 * percent label, a tip label and a loading caption. Init looks up the child widgets once, guarded
 * by m_bInit, and is called from both Awake and InitSize so either can come first. InitSize
 * stretches the background to the screen and positions the bar and logo by scaling from a 1242 by
 * 2208 reference size. SetPercent then drives the bar fill and its label.
 */
using UnityEngine;

/// <summary>
/// ViewInner_LoadingCommon
/// </summary>
public class ViewInner_LoadingCommon : IViewInner
{
    private static ViewInner_LoadingCommon _instance;

    public UITexture m_texLogo;

    UITexture m_texMainBg;
    UISprite m_Bk;

    UISprite m_ProgressBk = null;
    GameObject m_objProgress = null;

    UILabel m_ProLabel = null;
    UILabel m_LabelTipLoading = null;
    bool m_bInit = false;

    public static ViewInner_LoadingCommon Instance
    {
        get
        {
            if ( _instance != null )
            {
                return _instance;
            }
            // Returns the cached instance or instantiates "ViewInner_LoadingCommon"; the `as` cast
            // yields null if that view is not this type.
            return ( IViewInner.InstantiateIt( "ViewInner_LoadingCommon" ) as ViewInner_LoadingCommon );
        }
    }

    protected override void Awake()
    {
        base.Awake();

        _instance = this;

        Init();
        SetLoadText( "Loading" );
    }

    public void ShowLogo( bool bVisible )
    {
        if ( m_texLogo != null )
        {
            m_texLogo.gameObject.SetActive ( bVisible ); 
        }
    }

    public override void In()
    {
        base.In();
    }

    public void ShowTip( bool bVisible )
    {
        GameObject obj = _TCommonFunc.FindChildInObject ( gameObject, "Prompt" );

        // Assumes the "Prompt" child exists; FindChildInObject's result is used without a null
        // check.
        obj.SetActive( bVisible );
    }

    void Init()
    {
        if ( m_bInit == true )
        {
            return ;
        }

        m_bInit = true;

        m_objProgress = _TCommonFunc.FindChildInObject ( gameObject, "sprLoading" );
        m_LabelTipLoading = _TCommonFunc.FindChildInObject ( m_objProgress, "TipLoading" ).GetComponent<UILabel> ();

        m_ProLabel = _TCommonFunc.FindChildInObject ( m_objProgress, "Label1" ).GetComponent<UILabel> ();
        m_ProgressBk = _TCommonFunc.FindChildInObject ( m_objProgress, "Foreground" ).GetComponent<UISprite> ();

        m_texMainBg  = _TCommonFunc.FindChildInObject ( gameObject, "bg/Texture", true ).GetComponent<UITexture> ();
    }

    public void InitSize()
    {
        Init();

        // width && height
        int nWidth = ( int )PreStart.fScreenWidth;
        int nHeight = ( int )PreStart.fScrrenHeight;

        // Window
        m_texMainBg.width  = nWidth;
        m_texMainBg.height = nHeight;
        m_texMainBg.gameObject.GetComponent<BoxCollider>().size = new Vector2( nWidth, nHeight );

        // ProgressBar
        Vector2 coverV2 = new Vector2( 1242, 2208 );

        // In reference units the bar sits one third of the height below center, -736; scaling by
        // nHeight / 2208 gives -368 on a 1104-pixel-high screen.
        float fDefalutY = -coverV2.y/3F;

        float fProgressY = nHeight / coverV2.y * fDefalutY;

        m_objProgress.transform.localPosition = new Vector3( 0f, fProgressY, 0f );
        m_ProgressBk.fillAmount = 0f;

        // Logo
        if ( m_texLogo != null && m_texLogo.gameObject.activeSelf == true )
        {
            // Logo offsets in reference units are scaled proportionally to the screen; only an
            // active logo is moved.
            float fDefalutX_Logo = nWidth *  34.1f/ coverV2.x;
            float fLogoY    = nHeight *  654.7f / coverV2.y;

            m_texLogo.transform.localPosition = new Vector3( fDefalutX_Logo, fLogoY, 0f );
        }
    }

    void SetLoadText( string strText )
    {
        UILabel lable = _TCommonFunc.FindChildInObject( gameObject, "sprLoading/Label" ).GetComponent<UILabel>();
        if( lable != null )
        {
            lable.SetText( strText ); 
        }
    }

    public UISprite GetProgress()
    {
        return m_ProgressBk;
    }

    void SetLoadingValue( string strText )
    {
        m_ProLabel.text = strText;
    }

    public void SetTipLoading( string strText )
    {
        m_LabelTipLoading.SetText( strText );
    }

    public void SetPercent( float fPercent )
    {
        m_ProgressBk.fillAmount = fPercent;
        
        // Label
        string strText = ( ( int )( fPercent * 100 ) ).ToString() + "%";

        SetLoadingValue( strText );
    }
}
