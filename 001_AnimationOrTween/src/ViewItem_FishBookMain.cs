///<summary>
///메인 도감 리스트 아이템
///</summary>
using UnityEngine;

/// <summary>
/// Main book list entry: shows the book's icon, title and progress, a number mark for pending
/// completions, and an enter button that calls the delegate supplied to Init.
/// </summary>
public class ViewItem_FishBookMain : IViewItem
{
    #region PUBLIC_VAR

    public FishBookData m_data;
    public int m_iIdx;

    public UISprite m_sprMainIcon;
    public UILabel m_lblGotFishTitle;

    public UILabel m_lblMainTitle;
    public UILabel m_lblProgress;
    public UILabel m_lblEnter;
    public UIButton m_btnEnter;

    /// <summary>
    /// Delegate set by Init and called when the enter button is pressed.
    /// </summary>
    DelegateEnter m_delEnter;

    /// <summary>
    /// Drives the number mark; SetNewComplete leaves it unchanged while the book is level-locked.
    /// </summary>
    public bool m_bNewComplete;
    #endregion

    #region PRIVATE_VAR

    UISprite m_sprProgress;

    #endregion

	#region NUM_MARK
	GameObject m_goNumMark;
	UILabel m_lblCompleteCount;

	/// <summary>
	/// Always removes the existing mark first, then creates a fresh one at (90, 26) on the enter
	/// button only when m_bNewComplete is set, showing count.
	/// </summary>
	void UpdateNumMark(int count)
	{
		if (m_goNumMark != null) 
		{
			GameObject.Destroy (m_goNumMark);
			m_goNumMark = null;
		}

		if (m_bNewComplete && m_goNumMark == null) {

			m_goNumMark = MarkMgr.CreateNumMark (m_btnEnter.transform, new Vector3 (90f, 26f));
			m_lblCompleteCount = m_goNumMark.GetComponent<UILabel> ();
			m_lblCompleteCount.text = count.ToString ();
		}
			
	}
	#endregion

    #region PUBLIC_FUN

    public override void Awake()
    {
        base.Awake();

        // Enter plays the confirm sound, calls the delegate, then sets the sprite of the object
        // named btnClose1 to "btnReturn".
        EventDelegate.Add(m_btnEnter.onClick, delegate ()
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.CONFIRM);
            if (m_delEnter != null)
            {
                m_delEnter(this);
            }

            GameObject.Find("btnClose1").GetComponent<UISprite>().spriteName = "btnReturn";


        });
        mGo.SetActive(true);

        m_sprProgress = _TCommonFunc.FindChildInObject(gameObject, "sprProgress").GetComponent<UISprite>();
    }

	/// <summary>
	/// Books whose next index runs past the table are skipped, so their flag and mark are left as
	/// they are.
	/// </summary>
	public void UpdateUI()
	{
		FishBookDataParam p = FishBookInfo.Instance.GetDataParam(m_data.m_strFishBookID);
		if (p.m_iNextIdx >= BaseGameData.ListFishBook.Count) {
			//최종 도감
			return;
		}
		m_bNewComplete = FishBookInfo.Instance.IsExistNewComplete (m_data.m_strFishBookID);
		SetNewComplete (m_bNewComplete);
		UpdateNumMark (p.m_iCompleteCnt);
	}

    #region CORE

    /// <param name="iNo">Index of data item.</param>
    public void Init(int iNo, FishBookData data, DelegateEnter delEnter)
    {
        m_iIdx = iNo;
        m_bNewComplete = false;

        m_data = data;

        m_delEnter = delEnter;

		string strIconName = data.m_strIconID;
		// Derives the sprite name by replacing "Scene" with "tex" in the icon ID.
		strIconName = strIconName.Replace ("Scene", "tex");

        m_sprMainIcon.spriteName = strIconName;
        
        //cond

        if (UserInfo.Data.m_iLevel < m_data.m_iOpenLevel)
        {
            // A locked book shows its unlock level instead of its name.
            m_lblMainTitle.text = LocalizationFish.Get("*LevelLimit_Available", m_data.m_iOpenLevel);
        }
        else
        {
            //Open
            m_lblMainTitle.text = LocalizationFish.Get(m_data.m_strFishBookID);
        }


        SetDefaultText();
    }

    public bool IsNewComplete()
    {
        return m_bNewComplete;
    }

    void SetDefaultText()
    {
        if(LocalizationFish.IsDE)
        {

        }

        m_lblEnter.SetText("_FishBook_Enter");
        m_lblGotFishTitle.SetText("_FishBook_GotFishTitle");
    }

    public void SetNewComplete(bool bComplete)
    {
        if (UserInfo.Data.m_iLevel < m_data.m_iOpenLevel)
        {
            //NEW 마크 닫힘
            return;
        }

        m_bNewComplete = bComplete;
    }

    /// <summary>
    /// With 3 caught out of 10, the fill becomes 0.3 and the label reads 3/10 between colour tags.
    /// A locked book still gets the fill but shows ??/??.
    /// </summary>
    public void SetProgressText(int iCompleteCount)
    {
        string strCompleteProgress = "[FFFFFF]" + iCompleteCount + "[FFFFFF]/" + m_data.m_iFishCount;
        m_sprProgress.fillAmount = iCompleteCount / (float)m_data.m_iFishCount;

        if (UserInfo.Data.m_iLevel < m_data.m_iOpenLevel)
        {
            strCompleteProgress = "[FFFFFF]??[FFFFFF]/??";
        }

        m_lblProgress.text = strCompleteProgress;
    }
    #endregion
    #endregion
    #region DELEGATES

    public delegate void DelegateEnter(ViewItem_FishBookMain fishbookMapListItem);
    #endregion

}
