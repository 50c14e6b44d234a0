/*
 * Row views for the quest screen: a daily quest row, a main quest row and an expandable map row.
 * Each row stores its QuestDataAndParam in Init and styles labels, sprites and buttons by whether
 * the quest is finished, running or locked. Clicks go out through callback fields that the owning
 * screen assigns. Map rows share ViewTiny_Quest.m_oldOpenMap so that opening one closes the row
 * opened before it, and a main quest click records its enclosing map row in
 * ViewTiny_Quest.CurrectIndexQuest.
 */
using UnityEngine;

/// <summary>
/// Row for one daily quest. Both buttons report the same quest, and which of them is visible
/// depends on the claim state.
/// </summary>
public class ViewItem_DailyQuest : IViewItem
{
    public UILabel m_lblDailyDes;
    public UILabel m_lblRunning;
    public UILabel m_lblDailyButtonDes;

    public System.Action<QuestDataAndParam> m_callBack;

    public UIButton m_btn;
    public UIButton m_btnBlue;

    public UISprite m_sprRightBg1;
    public UISprite[] sprRightBg;

    bool m_bComplete;
    QuestDataAndParam m_data;
    string m_strQuestId;

    public override void Awake()
    {
        base.Awake();

        // The handlers read m_data at click time, so they report whatever the last Init set;
        // before Init they pass null.
        EventDelegate.Add(m_btn.onClick, () =>
        {
            if (m_callBack != null)
            {
                m_callBack(m_data);
            }
        });

        EventDelegate.Add(m_btnBlue.onClick, () =>
        {
            if (m_callBack != null)
            {
                m_callBack(m_data);
            }
        });
    }

    /// <summary>
    /// Finished means IsComplete plus a param equal to CompleteParam ignoring case, and only then
    /// is the Done child shown. A finished row hides the normal button, while a running row shows
    /// only the normal button.
    /// </summary>
    public void Init(QuestDataAndParam qd)
    {
        m_data = qd;
        m_strQuestId = m_data.m_param.m_strQuestID;

        m_lblDailyDes.SetText("_" + m_strQuestId);
        m_lblDailyButtonDes.SetText("_FishBook_Enter");

        // Looked up on every Init, so this row needs a child named Done.
        var packageate = _TCommonFunc.FindChildInObject(this.gameObject, "Done");
        if (m_data.IsComplete && string.Compare(m_data.m_param.m_strParam, QuestInfo.CompleteParam, true) == 0)
        {
            m_bComplete = true;
            // A claimed quest's row says so, with no button left.
            bool bClaimed = UserInfo.IsDailyClaimed(m_data.m_param);
            m_lblRunning.SetText(bClaimed ? "_QuestRewarded" : "_QuestComplete_WaitTitle");
            // SetText fills in the localized text first, and the underline tags are then wrapped
            // around that result.
            m_lblRunning.text = "[u]" + m_lblRunning.text + "[/u]";

            m_btn.gameObject.SetActive(false);
            m_btnBlue.gameObject.SetActive(!bClaimed);

            m_lblDailyDes.color = new Color32(107, 107, 107, 255);
            m_lblRunning.color = Color.gray;
            m_sprRightBg1.spriteName = "ItemBk_3";

            
            packageate.SetActive(true);
        }
        else
        {
            m_bComplete = false;

            m_lblRunning.SetText("_QuestRunning");
            m_lblRunning.text = "[u]" + m_lblRunning.text + "[/u]";

            m_btn.gameObject.SetActive(true);
            m_btnBlue.gameObject.SetActive(false);

            m_lblDailyDes.color = new Color32(234,95,5,255);
            m_lblRunning.color = new Color32(70,87,200,255);
            m_sprRightBg1.spriteName = "ItemBk_1";

            packageate.SetActive(false);
        }
    }

    public string GetItemQuestId()
    {
        return m_strQuestId;
    }

    public bool IsComplete()
    {
        return m_bComplete;
    }

    public QuestDataAndParam GetData()
    {
        return m_data;
    }

}

/// <summary>
/// Row for one main quest inside a map row. Clicks pass through only when the row is active, and
/// SetBackgroundImage makes it active only for finished quests.
/// </summary>
public class ViewItem_MainQuest : IViewItem
{

    public UIButton m_btn;

    public UISprite m_sprRightBg;

    public UILabel m_lblIdx;

    public UILabel m_lblTitle;
    public UILabel m_lblRunning;

    public TweenAlpha m_tween;

    bool m_bActive;
    int m_iItemIndex;
    int m_iCurrDoingQuestIdx;

    QuestDataAndParam m_data;

    public System.Action<ViewItem_MainQuest> m_callBack;

    public UISprite State;

    public override void Awake()
    {
        base.Awake();

        EventDelegate.Add(m_btn.onClick, () =>
        {
            if (m_bActive == false)
                return;

            if (m_callBack != null)
            {
                SoundManager.Instance.PlayUISound(UI_SOUND.CLICK);

                // Assumes this row sits two levels below a map row in the hierarchy; the map row
                // found there is recorded before the callback runs.
                ViewTiny_Quest.Instance.CurrectIndexQuest = transform.parent.parent.GetComponent<ViewItem_MapQuest>();

                m_callBack(this);
            }
        });
    }

    /// <summary>
    /// Rebinds child references through fixed paths under mTm, so these child names must stay as
    /// they are.
    /// </summary>
    public override void Reset()
    {
        base.Reset();

        m_sprRightBg = mTm.FindChild("sprRightBg").GetComponent<UISprite>();
        m_lblIdx = mTm.FindChild("sprLeftBg/lblIdx").GetComponent<UILabel>();
        m_lblTitle = mTm.FindChild("lblTitle").GetComponent<UILabel>();
        m_lblRunning = mTm.FindChild("lblRunning").GetComponent<UILabel>();
        m_tween = m_lblRunning.GetComponent<TweenAlpha>();
    }

    /// <summary>
    /// idx is this row's position in the map list and currDoingQuestIdx is the running quest's
    /// position; the label shows idx counted from one.
    /// </summary>
    public void Init(int idx, int currDoingQuestIdx, QuestDataAndParam qp)
    {
        m_iItemIndex = idx;
        m_iCurrDoingQuestIdx = currDoingQuestIdx;
        m_data = qp;

        if (m_data == null && DebugSwitch.bOn)
        {
            Debug.LogError("m_data null");
        }

        m_lblIdx.text = "" + (m_iItemIndex + 1); 
        m_lblTitle.SetText("_" + m_data.m_param.m_strQuestID);

        SetUI();
    }

    /// <summary>
    /// Restyles the row after the running quest moves on, without changing the quest shown.
    /// </summary>
    public void UpdateData(int currDoingQuestIdx)
    {
        m_iCurrDoingQuestIdx = currDoingQuestIdx;
        SetUI();
    }

    public QuestDataAndParam GetData()
    {
        return m_data;
    }

    /// <summary>
    /// Three states: finished (gray text, done sprite, tween off); locked when this row lies after
    /// the running quest; otherwise running with the alpha tween on. Example: with
    /// currDoingQuestIdx 2, an unfinished row at index 2 shows running and one at index 3 shows
    /// locked. Alpha is reset to 1 where the tween stops, so the label is not left faded.
    /// </summary>
    void SetUI()
    {
        State.gameObject.SetActive(true);
        bool isComplete = m_data.IsComplete;

        if (isComplete)
        {
            SetBackgroundImage(true);
            m_tween.enabled = false;

            m_lblRunning.SetText("_QuestComplete_WaitTitle");
            m_lblRunning.text = "[u]" + m_lblRunning.text + "[/u]";
            m_lblRunning.color = new Color32(100, 100, 100, 255);

            State.spriteName = "ItemDone";

            m_lblTitle.color = new Color32(100,100,100,255);
            m_lblIdx.color = new Color32(100, 100, 100, 255);
            m_lblRunning.alpha = 1f;
        }
        else
        {
            SetBackgroundImage(false);

            if (m_iCurrDoingQuestIdx < m_iItemIndex)
            {
                m_tween.enabled = false;
                m_lblRunning.SetText("_QuestLock");
                m_lblRunning.text = "[u]" + m_lblRunning.text + "[/u]";

                m_lblRunning.color = new Color32(70, 90, 200, 255);

                State.spriteName = "ItemLock";
                m_lblRunning.alpha = 1f;
            }
            else
            {
                m_lblRunning.gameObject.SetActive(true);
                m_lblRunning.SetText("_QuestRunning");
                m_lblRunning.color = new Color32(70, 90, 200, 255);

                State.spriteName = "ItemDoing";
                m_lblRunning.text = "[u]" + m_lblRunning.text + "[/u]";
                m_tween.enabled = true;
            }
        }
    }

    void SetBackgroundImage(bool bActive)
    {
        m_bActive = bActive;
        m_sprRightBg.spriteName = m_bActive ? "ChildItemDone" : "ChildItemDoing";
    }


}

/// <summary>
/// Header row for one map's quests. It toggles open and closed, shows progress and can be locked.
/// </summary>
public class ViewItem_MapQuest : IViewItem
{
    public UIButton m_btn;

    public UISprite m_sprLeftBg;
    public UISprite m_sprRightBg;

    public UILabel m_lblIdx;

    public UILabel m_lblTitle;
    public UISprite m_prograssValue;

    public UILabel m_lblLock;
    public GameObject m_goUnLock;
    public GameObject m_goLock;

    bool m_bActive;
    int m_iItemIndex;
    string m_strMapId;
    QuestDataAndParam m_data;

    public System.Action<ViewItem_MapQuest> m_delSelect;
    public System.Action<ViewItem_MapQuest> m_delDelete;
    public bool bOpened;
    public UISprite goUnLock;

    public override void Awake()
    {
        base.Awake();

        TCommonFunc.SetText(this.gameObject, "lblPresentTask", "_Quest_PresentTask");
        // Clicks are ignored while the row is locked or before m_delSelect is set. Closing calls
        // m_delDelete, so both callbacks must be assigned. Opening a row first closes any other
        // open map row.
        EventDelegate.Add(m_btn.onClick, () =>
        {
            if (m_bActive == false)
                return;

            if (m_delSelect != null)
            {
                if (!bOpened)
                {
                    bOpened = true;
                    if (ViewTiny_Quest.m_oldOpenMap != null && ViewTiny_Quest.m_oldOpenMap != this)
                    {
                        CloseItem(ViewTiny_Quest.m_oldOpenMap);
                    }
                    OpenItem(this);
                }
                else
                {
                    bOpened = false;
                    if (ViewTiny_Quest.m_oldOpenMap == this)
                    {
                        CloseItem(ViewTiny_Quest.m_oldOpenMap);
                    }
                }
            }
        });
    }
    /// <summary>
    /// Runs the select callback, flips the icon and records this row as the open one.
    /// </summary>
    void OpenItem(ViewItem_MapQuest cur)
    {
        cur.m_delSelect(cur);
        cur.goUnLock.spriteName = "ToCloseBtn";
        ViewTiny_Quest.m_oldOpenMap = cur;
    }
    /// <summary>
    /// Does not clear m_oldOpenMap, so reopening the same row later skips the close step.
    /// </summary>
    void CloseItem(ViewItem_MapQuest cur)
    {
        cur.m_delDelete(cur);
        cur.goUnLock.spriteName = "ToOpenBtn";
        cur.bOpened = false;
    }
    public override void Reset()
    {
        base.Reset();

        m_btn = mTm.GetComponent<UIButton>();
        m_sprLeftBg = mTm.FindChild("sprLeftBg").GetComponent<UISprite>();
        m_sprRightBg = mTm.FindChild("sprRightBg").GetComponent<UISprite>();
        m_lblIdx = mTm.FindChild("sprLeftBg/lblIdx").GetComponent<UILabel>();
        m_lblTitle = mTm.FindChild("lblTitle").GetComponent<UILabel>();
        m_lblLock = mTm.FindChild("lblLock").GetComponent<UILabel>();
        m_goUnLock = mTm.FindChild("lblLock/goUnLock").gameObject;
    }

    /// <summary>
    /// Call before QuestLock, because Init marks the row active and hides the lock. The left sprite
    /// name comes from idx+1: idx 0 gives tex_fb001_01 and idx 9 gives tex_fb0010_01.
    /// </summary>
    public void Init(int idx, string mapId)
    {
        m_iItemIndex = idx;
        m_strMapId = mapId;
        m_data = QuestInfo.Instance.GetQuestRunning_MapId(m_strMapId);

        m_lblTitle.SetText(mapId + "_Name");
        m_lblLock.SetText("_QuestLock");
        SetBackgroundImage(true);

        SetLockText(false);
        SetUI();

        m_sprLeftBg.spriteName = "tex_fb00" + (idx + 1) + "_01";
    }

    /// <summary>
    /// Blocks clicks and shows the lock, overriding what Init set.
    /// </summary>
    public void QuestLock()
    {
        SetBackgroundImage(false);
        SetLockText(true);
    }
    
    public string GetItemMapId()
    {
        return m_strMapId;
    }

    public QuestDataAndParam GetData()
    {
        return m_data;
    }

    /// <summary>
    /// A null quest means every quest on the map is finished, so the bar is full. Otherwise the
    /// running quest's index counts the finished quests before it: 2 of 5 shows 2/5 and fills 0.4.
    /// </summary>
    void SetUI()
    {
        if (m_data == null)
        {
            string strText = string.Format("{0}", LocalizationFish.Get("_Complete"));
            m_prograssValue.fillAmount = 1f;
            m_lblIdx.text = strText;
        }
        else
        {
            int mapQuestCount = QuestInfo.Instance.GetQuestList_ByMapID(m_strMapId).Count;
            string strText = string.Format("{0}/{1}", m_data.m_iQuestIdxInMap, mapQuestCount);
            m_prograssValue.fillAmount = m_data.m_iQuestIdxInMap / (float)mapQuestCount;
            m_lblIdx.text = strText;
        }
    }

    void SetLockText(bool bShow)
    {
        m_goLock.SetActive(bShow);
        m_goUnLock.SetActive(!bShow);
    }

    /// <summary>
    /// Only stores the active flag that gates clicks; no sprite changes here.
    /// </summary>
    void SetBackgroundImage(bool bActive)
    {
        m_bActive = bActive;
    }
}
