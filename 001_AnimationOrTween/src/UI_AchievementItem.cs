/*
 * Drives one row of the achievement list. Init reads an AchievementData, clamps the player's
 * stored count to the target, turns it into a percentage and picks one of three states: in
 * progress, reward claimable or reward already claimed. That state sets the labels, the dark
 * cover, the claim button and the GameObject name, and SetRewardUI then styles the reward icon and
 * its looping animation. Clicking the claim button while the reward is claimable sends a reward
 * request, and the reply moves the row to the claimed state and reruns SetRewardUI. The parent set
 * through SetParent must exist before a click, since both the click and the reply call into it.
 */
using UnityEngine;
using NewFishingDll;

public class UI_AchievementItem : MonoBehaviour {

    public UI_Achievement m_Parent;

    public UILabel m_Title;// 标题
    public UILabel m_Content;// 内容

    public UILabel m_RewardNum;// 奖励数量

    public UISprite m_rewardimg;// 奖励图片

    public UISprite m_sprite;// 成就图片

    public GameObject m_Foreground;

    public GameObject m_bg;

    private UIAtlas m_Atlas_Shopv4icongray;

    public GameObject m_objComplete;           //成就完成
    public UILabel m_textTitle;               // 本成就奖励品名
    public UILabel m_textPercentage;            // 成就达成率百分比

    private bool m_bDown = false;


    private int m_iCompleteCondition;   // 成就标准达成条件值

    private int m_iCurCount;            // 成就独立统计的计数

    public int m_iItemIndex;           // 层项索引号

    private AchievementData m_data;     // 成就数据

    public GameObject m_ProgressBar;    // 进度条对象

    public UIButton m_IconBtn;          // 成就完成按钮

    public UISprite m_objRewardIcon;   // 成就奖励图标

    public GameObject m_objRewardIconBk;  // 成就奖励  图标背景

    public UILabel m_textProgressCount;    // 成就进度    n / n

    public UILabel m_textRewardCnt;        // 获得奖品数



    public int m_iProgressPercentage;      // 实时进度





    public GameObject m_objImgDark;   // 没有完成成就时的图片

    public AchieveItemState m_itemState;

    /// <summary>
    /// Nudges the reward sprite's local position for a few sprite names; other sprites keep their
    /// prefab position. Start runs once, so a sprite name assigned after this point is not
    /// adjusted.
    /// </summary>
    private void Start()
    {
        // 每个奖品的ui初始位置设置
        if (m_rewardimg.spriteName == "Stone_01")
        {
            m_rewardimg.transform.localPosition = new Vector3(10f, 2f, 0f);
        }
        if (m_rewardimg.spriteName == "Shit_01")
        {
            m_rewardimg.transform.localPosition = new Vector3(5.73f, -0.19f, 0f);
        }
        if (m_rewardimg.spriteName == "Stosh_05" || m_rewardimg.spriteName == "Stosh_03")
        {
            m_rewardimg.transform.localPosition = new Vector3(0, 10f, 0f);
        }
        if (m_rewardimg.spriteName == "Drink_01" || m_rewardimg.spriteName == "Drink_05")
        {
            m_rewardimg.transform.localPosition = new Vector3(0f, 5f, 0f);
        }

    }


    public void SetParent(UI_Achievement Parent)
    {
        m_Parent = Parent;
    }

    public AchievementData GetData()
    {
        return m_data;
    }

    // 计算成就完成率
    public static int CalProgressPercentage(int curCount, int completeCount)
    {
        // Returns an integer percentage, truncated rather than rounded: 7 of 30 gives 23.33 and
        // returns 23. A target of zero or less returns 0, and any count at or above the target
        // returns 100.
        if (completeCount <= 0)
        {
            return 0;
        }

        if (curCount >= completeCount)
        {
            return 100;
        }

        float result = (curCount / (float)completeCount) * 100.0f;

        return (int)result;
    }


    /// <summary>
    /// NGUI sends OnPress(true) when the pointer goes down on this object's collider and
    /// OnPress(false) on release. Each call plays the matching clip and records the state in
    /// m_bDown. Without an Animation component nothing changes, m_bDown included.
    /// </summary>
    private void OnPress(bool bPress)
    {
        if (bPress == true)
        {
            Animation theAni = GetComponent<Animation>();

            if (theAni == null)
            {
                return;
            }
            theAni.Play("Achievement_ItemClick");
            m_bDown = true;
        }
        else
        {
            Animation theAni = GetComponent<Animation>();
            if (theAni == null)
            {
                return;
            }
            theAni.Play("Achievement_ItemClickUp");
            m_bDown = false;
        }


    }



    //成就组预制条ui初始化
    public void Init(int idx, AchievementData achieveData)
    {
        // Every call starts from NoneComplete, so a reused row does not keep the state of the
        // achievement it showed before.
        m_itemState = AchieveItemState.NoneComplete;
        m_iItemIndex = idx;
        m_data = achieveData;

        if (null == m_data)
        {
            if (DebugSwitch.bOn) { Debug.LogError("m_data null"); }
        }

        string str = LocalizationFish.Get(achieveData.m_strID + "_04");

        m_textTitle.text = str;

        // The button is shown here and may be hidden again by the state checks below.
        // EventDelegate.Set replaces earlier handlers on onClick, so a second Init on the same row
        // still binds one handler.
        m_IconBtn.gameObject.SetActive(true);

        // 领取奖励按钮 点击事件接收
        EventDelegate.Set(m_IconBtn.onClick, delegate()
        {
            this.OnIconClick();
        }); 

        // 最大计数值
        m_iCompleteCondition = m_data.m_iTargetParam;

        // 计算当前进度
        m_iCurCount = AchievementInfo.GetAchievementCount(m_data.m_strID02);
        // Clamps the count so the label and percentage never pass the target: a stored count of 35
        // against a target of 30 shows "30 / 30" and 100%.
        if (m_iCurCount > m_iCompleteCondition)
            m_iCurCount = m_iCompleteCondition;

        // 计数 UI
        m_textProgressCount.text = m_iCurCount.ToString() + " / " + m_data.m_iTargetParam.ToString();

        // 设置进度条
        m_iProgressPercentage = CalProgressPercentage(m_iCurCount, m_iCompleteCondition);

        // 成就进度 达到 100% 时，点亮和解锁
        if (m_iProgressPercentage == 100)
        {
            SetDarkImage(false);
            str = achieveData.m_strID + "_01";
            m_textTitle.text = LocalizationFish.Get(str);

            m_textProgressCount.text = LocalizationFish.Get(achieveData.m_strID + "_04");

            m_itemState = AchieveItemState.AchieveComplete;
            // jiangli ends true when the reward item ID is "0" or when this achievement's ID is
            // already in the player's completed list; either way nothing is left to claim.
            bool jiangli = false;
            if (achieveData.m_strRewardItemID == "0")
            {
                jiangli = true;
            }
            else
            {
                for (int i = 0; i < UserInfo.Data.m_listAchievementComplete.Count; i++)
                {
                    string strachieveid = UserInfo.Data.m_listAchievementComplete[i].m_strID;
                    if (strachieveid == achieveData.m_strID)
                    {
                        jiangli = true;

                    }
                }

            }
            if (jiangli)
            {
                m_itemState = AchieveItemState.RewardComplete;
                SetComplete(true);
                m_IconBtn.gameObject.SetActive(false);
            }
            else
            {
                SetComplete(false);
                m_IconBtn.gameObject.SetActive(true);
            }

            m_textPercentage.text = string.Empty;

            // The GameObject name holds the state and then the zero-padded index: 0_ for
            // claimable, 1_ for in progress, 2_ for claimed, so a claimed row at index 7 is named
            // 2_007.
            if (m_itemState == AchieveItemState.RewardComplete)
            {
                name = string.Format("2_{0:000}", m_iItemIndex);
            }
            else if (m_itemState == AchieveItemState.AchieveComplete)
            {
                name = string.Format("0_{0:000}", m_iItemIndex);
            }
        }
            // 未达到时
        else
        {
            m_IconBtn.gameObject.SetActive(false);
            SetDarkImage(true);
            SetComplete(false);

            m_textPercentage.text = m_iProgressPercentage.ToString() + "%";
            name = string.Format("1_{0:000}", m_iItemIndex);
        }

        // 设置奖品图标
        if (achieveData.m_strRewardItemID == "0")
        {
            // An item ID of "0" means no reward item, so the icon background is hidden; any other
            // ID is also used as the icon's sprite name.
            m_objRewardIconBk.SetActive(false);
        }
        else
        {
            m_objRewardIconBk.SetActive(true);
            m_objRewardIcon.spriteName = achieveData.m_strRewardItemID;
        }

        // Runs last because FirstCheckAlreadyReward inside it may still change the state to
        // RewardComplete. It matches IDs case-insensitively, where the loop above compares them
        // exactly.
        SetRewardUI(achieveData, m_iProgressPercentage, m_itemState);

    }

    private void SetRewardUI(AchievementData achieveData, int iCompleteProgress, AchieveItemState item_state)
    {



        // Rows with a reward count above zero get the icon styling. Rows without one only report a
        // finished achievement under m_strID02.
        if (achieveData.m_iRewardItemCnt > 0)       // 有奖励
        {
            string strID = achieveData.m_strRewardItemID;
            int itemGrade = 0;
            if (strID == "Line_0010_01")
            { Debug.Log("e"); }



            if (BaseGameData.IsRod(strID))
            {
                itemGrade = BaseGameData.GetItemRod(strID).m_iGrade;

            }

            else if (BaseGameData.IsLine(strID))
            {
                itemGrade = BaseGameData.GetItemLine(strID).m_iGrade;
            }
            else if (BaseGameData.IsLure(strID))
            {
                itemGrade = BaseGameData.GetItemLure(strID).m_iGrade;
            }
            else if (BaseGameData.IsReel(strID))
            {
                itemGrade = BaseGameData.GetItemReel(strID).m_iGrade;
            }
            else
            {
                ItemEtcData itemEtcData = BaseGameData.GetItemEtc(strID);
                if (null == itemEtcData)
                {
                    itemGrade = -1;
                }
                else
                {
                    itemGrade = -1;
                }
            }

            m_textRewardCnt.text = "X" + achieveData.m_iRewardItemCnt.ToString();


            // 检测是否已经有领取过了调用上层接口
            FirstCheckAlreadyReward(achieveData);

            string eventId = achieveData.m_strID;

            // 动画效果
            Animation anim = m_objRewardIconBk.GetComponent<Animation>();
            // Without an Animation on the icon background, the method returns here and none of the
            // state styling below is applied.
            if (null == anim)
            {
                return;
            }

            // Branches on the field, not on item_state, because FirstCheckAlreadyReward may have
            // just changed it. The claimed look hides the foreground, greys the text and moves
            // both sprites to the grey atlas. That atlas is loaded from Resources once and then
            // cached in m_Atlas_Shopv4icongray.
            if (m_itemState == AchieveItemState.RewardComplete)
            {
                //且  成就领取完成
                //设置已领取动画
                anim.Stop("AchievementIcon");
                anim.playAutomatically = false;
                m_objComplete.SetActive(true);
                m_bg.SetActive(true);
                m_Foreground.SetActive(false);
                m_RewardNum.effectColor = new Color32(79, 79, 79, 255);
                m_Content.color = new Color32(76, 76, 76, 255);
                m_Title.color = new Color32(102, 102, 102, 255);
                if (null == m_Atlas_Shopv4icongray)
                {
                    m_Atlas_Shopv4icongray = Resources.Load("Atlas/Atlas_ShopV4IconGray", typeof(UIAtlas)) as UIAtlas;
                }
                m_rewardimg.atlas = m_Atlas_Shopv4icongray;
                m_sprite.atlas = m_Atlas_Shopv4icongray;
            }
            else
            {
                // 设置只能点击动画
                m_objComplete.SetActive(false);
                m_bg.SetActive(false);
                if (m_itemState == AchieveItemState.AchieveComplete)
                {
                    //设置可领取动画
                    if (!anim.isPlaying)
                    {
                        anim.playAutomatically = true;
                        anim.CrossFade("AchievementIcon");

                        anim.wrapMode = WrapMode.Loop;
                    }

                }
                else
                {

                    anim.Stop("AchievementIcon");
                    anim.playAutomatically = false;
                }
            }

        }
        else     // 无奖励
        {
            // An achievement without a reward item is reported as fully done once its progress
            // reaches 100.
            if (iCompleteProgress == 100)
            {
                AchievementInfo.ReportAchievement(achieveData.m_strID02, 100f);
            }
        }
    }

    // 是否显示前景黑幕
    private void SetDarkImage(bool bActive)
    {
        // true shows the foreground cover and hides the background. false only hides m_objImgDark
        // and leaves the foreground and background as they were.
        if (true == bActive)
        {
            m_Foreground.SetActive(true);
            m_bg.SetActive(false);
        }
        else
        {
            m_objImgDark.SetActive(false);
        }

    }

    // 设置完成图标显示
    private void SetComplete(bool bShow)
    {
        m_objComplete.SetActive(bShow);
        if (bShow)
        {
            m_textPercentage.text = string.Empty;
        }
    }

    // ------------------------------------------------------
    // 请求成就完成信息
    // ------------------------------------------------------
    void RequestAchieveComplete(AchievementData achieveData)
    {
        // The request carries m_data's ID rather than the argument's. The callback runs when the
        // reply arrives, after OnIconClick has already hidden the button.
        FishingReqEventReward req = new FishingReqEventReward();
        req.m_strEventID = m_data.m_strID;

        Singleton<MsgManager>.Instance.RequestAchieve(req, delegate(FishingResEventReward res)
        {
            // The state becomes claimed before SetRewardUI runs, so that call takes the claimed
            // branch. m_bg and m_Foreground are set again after it because SetRewardUI returns
            // early when the icon background has no Animation.
            m_itemState = AchieveItemState.RewardComplete;
            m_Parent.AchieveRewardSave();


            m_objComplete.SetActive(true);
            m_objComplete.GetComponent<Animation>().Play();

            SoundManager.Instance.PlayUISound(UI_SOUND.BOX_GET);

            SetRewardUI(m_data, 100, m_itemState);
            m_bg.SetActive(true);
            m_Foreground.SetActive(false);

            MarkMgr.Instance.ReStart();
        });
    }

    // ------------------------------------------------------
    // 点击“完成”按钮
    // ------------------------------------------------------
    void OnIconClick()
    {
        // Only the claimable state sends a request, and a claimed row only logs. In every case the
        // button is hidden at once and the parent refreshes its completion tip without waiting for
        // the reply.
        SoundManager.Instance.PlayUISound(UI_SOUND.BUTTON_CONFIRM);
        string itemID = m_data.m_strRewardItemID;
        int cnt = m_data.m_iRewardItemCnt;

        // 如果完成后点击则设置   完成动画 并发送服务器
        if (m_itemState == AchieveItemState.AchieveComplete)       // 可领取状态
        {
            RequestAchieveComplete(m_data);

        }
        else if (m_itemState == AchieveItemState.RewardComplete)
        {
            if (DebugSwitch.bOn) { Debug.Log("achieve already complete"); }
        }

        m_IconBtn.gameObject.SetActive(false);

        m_Parent.RefreshCompleteTip();
    }

    // 初次调用会根据玩家数据判断是否已经获得过奖励
    private void FirstCheckAlreadyReward(AchievementData achieveData)
    {
        // Stops at the first case-insensitive ID match in the player's completed list. A match
        // marks the row claimed and reports m_strID01 at 100.
        foreach (var kv in UserInfo.Data.m_listAchievementComplete)
        {
            if ((string.Compare(kv.m_strID, achieveData.m_strID, true) == 0))
            {
                if (DebugSwitch.bOn) { Debug.Log("achieveItem : " + achieveData.m_strRewardItemID); }
                m_itemState = AchieveItemState.RewardComplete;
                AchievementInfo.ReportAchievement(achieveData.m_strID01, 100f);   // 小成就更新到进度吧
                break;
            }
        }
    }

} // end class
