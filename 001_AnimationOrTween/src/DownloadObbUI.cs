/*
 * Drives a loading screen that shows download progress. Awake registers the static Instance, finds
 * the child widgets by path, sets the first label text, derives a virtual screen size from the
 * UIRoot, and lays out the background, progress bar and logo relative to a 1242×2208 reference.
 * Progress arrives as a fraction through SetPercent(float) or as a comma-separated string through
 * OnSucRet, while OnFailRet replaces the description text.
 */
using UnityEngine;

public class DownloadObbUI : MonoBehaviour
{
    public static DownloadObbUI Instance;

    string expPath;
    string logtxt;
    bool alreadyLogged = false;
    bool downloadStarted = false;
    string uri;

    public GameObject downloadButton;
    
    public UILabel progress;
    public UISlider progressBar;


    public UITexture m_texLogo;
    UITexture m_texMainBg;

    UISprite m_Bk;
    UISprite m_ProgressBk;
    GameObject m_objProgress;
    UISprite m_DownloadBk;

    UILabel m_DownloadDescription;
    UILabel m_LabelDescription;
    UILabel m_LabelTime ;
    UILabel m_LabelVal;
    UILabel m_LabelSpeed;
    UILabel m_LabelSize;

    UILabel m_ProLabel;
    UILabel m_LabelTipLoading;
    

    int m_iScrrenHeight;
    int m_iScreenWidth;
    void Awake()
    {
        Instance = this;
        // Init must run before InitSize, which uses the widgets it looks up.
        Init();
        SetLoadText("Loading data file");

        
        UIRoot root = this.gameObject.GetComponent<UIRoot>();
        // Without a UIRoot on this object, both sizes stay 0 and InitSize sizes the background to
        // nothing.
        if (root != null)
        {
            int width_init = Screen.width;
            int height_init = root.activeHeight;
            int height_new = root.activeHeight;
            // Converts the real width into the root's virtual units. With activeHeight 1280,
            // NGUITools.screenSize.y 1920 and Screen.width 1080, fScale is about 0.667 and the
            // width becomes 720.
            float fScale = height_new / NGUITools.screenSize.y;
            float width_new = width_init * fScale;

            m_iScrrenHeight = Mathf.CeilToInt(height_new);
            m_iScreenWidth = Mathf.CeilToInt(width_new);
        }
        InitSize();
    }
    void Init()
    {
        // Each named child must exist under this object or under sprLoading, because the
        // components are read straight from these lookups.
        m_objProgress = _TCommonFunc.FindChildInObject(gameObject, "sprLoading");
        m_DownloadDescription = _TCommonFunc.FindChildInObject(m_objProgress, "Label").GetComponent<UILabel>();
        m_DownloadBk = _TCommonFunc.FindChildInObject(m_objProgress, "prompt/Prompt0").GetComponent<UISprite>();
        m_ProLabel = _TCommonFunc.FindChildInObject(m_objProgress, "Label1").GetComponent<UILabel>();
        m_ProgressBk = _TCommonFunc.FindChildInObject(m_objProgress, "Foreground").GetComponent<UISprite>();
        m_texMainBg = _TCommonFunc.FindChildInObject(gameObject, "bg/Texture", true).GetComponent<UITexture>();
        m_texLogo = _TCommonFunc.FindChildInObject(gameObject, "Logo").GetComponent<UITexture>();

        m_LabelTime = _TCommonFunc.FindChildInObject(m_objProgress, "Time").GetComponent<UILabel>();
        m_LabelVal = _TCommonFunc.FindChildInObject(m_objProgress, "LoadingVal").GetComponent<UILabel>();
        m_LabelSpeed = _TCommonFunc.FindChildInObject(m_objProgress, "Speed").GetComponent<UILabel>();
        m_LabelSize = _TCommonFunc.FindChildInObject(m_objProgress, "Size").GetComponent<UILabel>();
        m_LabelDescription = _TCommonFunc.FindChildInObject(m_objProgress, "Description").GetComponent<UILabel>();


    }
    public void SetDownDescriptionText(string strText)
    {
        m_DownloadDescription.SetText(strText);
    }

    /// <summary>
    /// Hides the time, value, speed and size labels, the description and the prompt background
    /// together.
    /// </summary>
    public void HideAll()
    {
        ShowDown(false);
        ShowDescription(false);
        ShowDownloadBk(false);
    }
    void ShowDown(bool bShow)
    {
        m_LabelTime.gameObject.SetActive(bShow);
        m_LabelVal.gameObject.SetActive(bShow);
        m_LabelSpeed.gameObject.SetActive(bShow);
        m_LabelSize.gameObject.SetActive(bShow);
    }
    void ShowDescription(bool bShow)
    {
        m_LabelDescription.gameObject.SetActive(bShow);
    }
    void ShowDownloadBk(bool bShow)
    {
        m_DownloadBk.gameObject.SetActive(bShow);
    }

    public void OnFailRet(string strRet)
    {
        m_LabelDescription.SetText(strRet);
    }

    public void OnSucRet(string strRet)
    {
        // Expects "percent,size,speed,time". At least four fields are required and anything after
        // the fourth is ignored. For example, "45,10MB,1MB/s,00:10" fills the bar to 0.45 and
        // shows "45%", while fewer fields change nothing.
        string[] strArr = strRet.Split(',');
        if (strArr.Length > 3)
        {
            string strVal = strArr[0];
            SetPercent(strVal);

            m_LabelVal.SetText(strVal + "%");
            m_LabelSize.SetText(strArr[1]);
            m_LabelSpeed.SetText(strArr[2]);
            m_LabelTime.SetText(strArr[3]);
        }
    }




    public void InitSize()
    {
        int width = m_iScreenWidth;
        int height = m_iScrrenHeight;

        m_texMainBg.width = width;
        m_texMainBg.height = height;
        //碰撞检测区域设置与宽度相同
        m_texMainBg.gameObject.GetComponent<BoxCollider>().size = new Vector2(width, height);

        //进度条
        Vector2 vSrc_BG = new Vector2(1242, 2208);

        // Places the bar a third of the reference height below centre, then scales by the real
        // height: fY = height/2208 × -736 = -height/3, for example about -426.7 for a height of
        // 1280.
        float fPosY = -vSrc_BG.y / 3f;

        float fScrrenH = height;
        float fY = (fScrrenH / vSrc_BG.y) * fPosY;
        m_objProgress.transform.localPosition = new Vector3(0, fY, 0);
        m_ProgressBk.fillAmount = 0;

        //Logo
        if (m_texLogo != null && m_texLogo.gameObject.activeSelf)
        {
            float fScrrenW = width;
            // Keeps the logo's reference proportions of 34.1/1242 of the width and 654.7/2208 of
            // the height, so a 720×1280 screen puts it near (19.8, 379.5).
            float fLogoX = fScrrenW * 34.1f / vSrc_BG.x;
            float fLogoY = fScrrenH * 654.7f / vSrc_BG.y;
            m_texLogo.transform.localPosition = new Vector3(fLogoX, fLogoY);
        }
    }

    void SetLoadText(string strText)
    {
        // Looks the label up again by the same path that m_DownloadDescription was found with.
        UILabel lab = _TCommonFunc.FindChildInObject(gameObject, "sprLoading/Label").GetComponent<UILabel>();
        if (lab != null)
        {
            lab.SetText(strText, true);
        }
    }

    void SetLoadingValue(string strText)
    {
        m_ProLabel.text = strText;
    }

    /// <summary>
    /// Takes a 0–1 fraction, and the label truncates, so 0.456 shows "45%".
    /// </summary>
    public void SetPercent(float fPercent)
    {

        m_ProgressBk.fillAmount = fPercent;
        string strPercent = ((int)(fPercent * 100)).ToString() + "%";
        SetLoadingValue(strPercent);
    }

    /// <summary>
    /// Takes a whole-number percent as text. Unparseable text leaves the bar empty, yet the label
    /// still shows the raw text followed by "%".
    /// </summary>
    public void SetPercent(string strText)
    {
        int percent = 0;
        int.TryParse(strText, out percent);
        m_ProgressBk.fillAmount = percent / 100f;
        SetLoadingValue(strText + "%");
    }
}
