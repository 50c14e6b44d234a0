/*
 * Lists the main quests of one map inside ViewTiny_Quest's grids. Init stores the map ID, sets the
 * title and builds one ViewItem_MainQuest per quest from QuestInfo, each placed under a grid child
 * chosen by map ID and told which quest is running. Tapping an item opens ViewTiny_QuestDes, and
 * when that popup hides, the running state of every item is refreshed. Back and OK both wait 0.1
 * s, call m_delBack or m_delHide, then deactivate, call Out and destroy the object 0.3 s later.
 */
using System.Collections.Generic;
using UnityEngine;

public class ViewTiny_MapQuest : IView_Tiny
{
    public delegate void DelegateBack();
    public delegate void DelegateHide();

    public UILabel m_lblMapName;
    public UIButton m_btnBack;
    public UIButton m_btnOk;

    string m_strMapId;

    /// <summary>
    /// HideAfter calls these without a null check, so both must be set before Back, Hide or the
    /// escape key are used.
    /// </summary>
    public DelegateBack m_delBack;
    public DelegateHide m_delHide;


    public ViewItem_MainQuest m_prefabMainQuestItem;
    public UIPanel m_panelByScrollView;
    public UIGrid m_gridByMain;
    /// <summary>
    /// Filled by AddMainQuestListInfo so that UpdateMainQuestListInfo can refresh each item later.
    /// </summary>
    public List<ViewItem_MainQuest> m_listMainQuestItem = new List<ViewItem_MainQuest>();

    public static ViewTiny_MapQuest Instance
    {
        get
        {
            return InstantiateIt("ViewTiny_MapQuest") as ViewTiny_MapQuest;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_btnBack.onClick, () =>
        {
            Back();
        });

        EventDelegate.Add(m_btnOk.onClick, () =>
        {
            Hide();
        });

        // The prefab reference is an inactive template; GetNewMainItem activates each copy.
        m_prefabMainQuestItem.gameObject.SetActive(false);
    }

    public override void OnTinyEscape()
    {
        Back();
    }

    public void Init(string strMapId)
    {
        m_strMapId = strMapId;

        // The title localization key is the map ID followed by "_Name".
        m_lblMapName.SetText(m_strMapId + "_Name");

        m_btnOk.Text.SetText(LocalizationKey._Confirm);

        AddMainQuestListInfo();
    }

    void AddMainQuestListInfo()
    {
        m_listMainQuestItem.Clear();

        int iCnt = 0;
   
        List<QuestDataAndParam> listMainQuest = QuestInfo.Instance.GetQuestList_ByMapID(m_strMapId);

        QuestDataAndParam qpRunning = QuestInfo.Instance.GetQuestRunning_MapId(m_strMapId);

        // Stays -1 when the map has no running quest.
        int iRunningQuestIdx = -1;
        int iTotalMapQuest = QuestInfo.Instance.GetQuestList_ByMapID(m_strMapId).Count;
        if (qpRunning != null)
        {
            iRunningQuestIdx = qpRunning.m_iQuestIdxInMap;
        }
        
        foreach (var item in listMainQuest)
        {
            ViewItem_MainQuest mainQuestItem = GetNewMainItem();

            // iCnt++ passes the old value as the index and the new value to the position, so item
            // 0 sits at y = -190, item 1 at y = -350, and the first name is "equipment1".
            mainQuestItem.Init(iCnt++, iRunningQuestIdx, item);
            mainQuestItem.transform.localPosition = new Vector3(0, -30 - 160 * iCnt , 0);

            mainQuestItem.m_callBack = delegate(ViewItem_MainQuest item2)
            {
                // The tapped quest's map replaces m_strMapId before the popup opens, and that
                // popup receives it.
                m_strMapId = item2.GetData().m_data.m_strMap;
                ShowDescPopup(item2.GetData(), iTotalMapQuest);
            };

            mainQuestItem.name = "equipment" + iCnt;

            m_listMainQuestItem.Add(mainQuestItem);
        }

        // All six of ViewTiny_Quest's main quest grids are flagged for repositioning, whatever the
        // map.
        ViewTiny_Quest.Instance.m_gridByMainQuest1.repositionNow = true;
        ViewTiny_Quest.Instance.m_gridByMainQuest2.repositionNow = true;
        ViewTiny_Quest.Instance.m_gridByMainQuest3.repositionNow = true;
        ViewTiny_Quest.Instance.m_gridByMainQuest4.repositionNow = true;
        ViewTiny_Quest.Instance.m_gridByMainQuest5.repositionNow = true;
        ViewTiny_Quest.Instance.m_gridByMainQuest6.repositionNow = true;
    }

    ViewItem_MainQuest GetNewMainItem()
    {
        ViewItem_MainQuest qui;

        qui = Instantiate(m_prefabMainQuestItem);
        qui.gameObject.SetActive(true);

        // Maps BattleFront_11 to 13 and 21 to 23 onto grid children 0 to 5 and then onto each
        // child's fifth child; any other map ID leaves the copy without a SetParent call.
        switch (m_strMapId)
        {
            case "BattleFront_11":
                qui.SetParent(ViewTiny_Quest.Instance.m_gridByMainQuest.transform.GetChild(0).transform.GetChild(4));
                break;
            case "BattleFront_12":
                qui.SetParent(ViewTiny_Quest.Instance.m_gridByMainQuest.transform.GetChild(1).transform.GetChild(4));
                break;
            case "BattleFront_13":
                qui.SetParent(ViewTiny_Quest.Instance.m_gridByMainQuest.transform.GetChild(2).transform.GetChild(4));                
                break;
            case "BattleFront_21":
                qui.SetParent(ViewTiny_Quest.Instance.m_gridByMainQuest.transform.GetChild(3).transform.GetChild(4));                
                break;
            case "BattleFront_22":
                qui.SetParent(ViewTiny_Quest.Instance.m_gridByMainQuest.transform.GetChild(4).transform.GetChild(4));
                break;
            case "BattleFront_23":
                qui.SetParent(ViewTiny_Quest.Instance.m_gridByMainQuest.transform.GetChild(5).transform.GetChild(4));
                break;
        }

        return qui;
    }

    public void UpdateMainQuestListInfo()
    {
        // Recomputes the running quest index, -1 when there is none, and passes it to every item
        // built by the last Init.
        QuestDataAndParam qpRunning = QuestInfo.Instance.GetQuestRunning_MapId(m_strMapId);

        int iRunningQuestIdx = -1;
        if (qpRunning != null)
        {
            iRunningQuestIdx = qpRunning.m_iQuestIdxInMap;
        }

        foreach (var item in m_listMainQuestItem)
        {
            item.UpdateData(iRunningQuestIdx);
        }
    }

    void ShowDescPopup(QuestDataAndParam qp, int iTotalMapQuest)
    {
        ViewTiny_QuestDes qdi = ViewTiny_QuestDes.Instance;
        
        if (DebugSwitch.QuestLog)
        {
            Debug.Log("MapQuest.ShowDescPopup.Line:140...");
        }
        
        qdi.ShowMainQuestReview(m_strMapId, qp, iTotalMapQuest);
        // Set after ShowMainQuestReview, so the list refreshes its running state when the
        // description popup hides.
        qdi.m_actHide = delegate { UpdateMainQuestListInfo(); };
    }

    System.Collections.IEnumerator HideListPanel()
    {
        yield return null;

        Out(Pose.Fast);
    }

    public void Show()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.WINDOW_OPEN);
        PreStart.GoCoroutine(_Show());
    }

    System.Collections.IEnumerator _Show()
    {
        mGo.SetActive(true);

        In(0f);     

        // The scroll panel is placed one depth above the popup panel, and the scroll position is
        // reset one frame later.
        m_panelByScrollView.depth = mPanel.depth + 1;

        yield return null;

        m_panelByScrollView.GetComponent<UIScrollView>().ResetPosition();
    }

    public void Back()
    {
        StartCoroutine(HideAfter(true));
    }

    public void Hide()
    {
        StartCoroutine(HideAfter(false));
    }

    System.Collections.IEnumerator HideAfter(bool back)
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.WINDOW_OPEN);
        // Plays the sound, waits 0.1 s, runs the chosen delegate, then deactivates, calls Out and
        // destroys the object after 0.3 s.
        yield return new WaitForSeconds(.1f);
        if (back)
        {
            m_delBack();
        }
        else
        {
            m_delHide();
        }
        mGo.SetActive(false);

        Out(Pose.Fast);

        Destroy(mGo, 0.3f);
    }

}
