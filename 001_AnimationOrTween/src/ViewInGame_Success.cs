/*
 * Runs the result panel shown after a successful landing. LoadResult is the entry point. It reads
 * the last catch result, or the tutorial target info in lesson mode, and from that it fills the
 * labels, decides which stamps apply, clones their sprites and lays out the buttons. It then calls
 * _Play(true), which activates the panel and starts MainRun and the stamp-sound coroutine side by
 * side. MainRun sets m_bReadyToPop so Update pumps popups, then does the post-show work: quests,
 * the first-stage gift, the drop item and the chest offer. Every button handler that checks
 * m_bBtnEventLimit runs at most once per showing and ends in _Play(false); the guard is cleared
 * only at the end of the reset coroutine.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class ViewInGame_Success : MonoBehaviour
{

    /// <summary>
    /// Handler type that receives a LandingSuccessEvent; the two delegate fields below hold this
    /// type.
    /// </summary>
    public delegate void DelegateEvent(LandingSuccessEvent evt);

    #region 板块一 界面加载
    /// <summary>
    /// 所有需要显示的物体
    /// </summary>
    public UILabel m_lblFishNameNew;

    //FishLength
    public UILabel m_lblFishLengthNew;

    //Exp
    public UILabel m_lblExpNew;

    //Gold
    public UILabel m_lblGoldNew;

    //RankingNum
    public UILabel m_lblRankingNumNew;

    //OldMaxRecordLength
    public UILabel m_lblOldMaxRecordLengthNew;

    //MaxGrowGold
    public UILabel m_lblMaxGrowGoldNew;

    //Grade
    public UISprite m_sprGradeNew;

    #region share取消

    /// <summary>
    ///ShareButton  sprite滚动Tweent
    /// </summary>
    public TweenPosition my_ButtonTweenPositon;    

    /// <summary>
    /// Disabled in StartMyTweenPositon and re-enabled and restarted in MoveTweenPositonSpritesize,
    /// so it replays on every non-battle showing.
    /// </summary>
    public TweenScale my_RatingTweenScale;
    #endregion
    /// <summary>
    /// 标题栏
    /// </summary>
    public UIButton m_ButtonPutBackpage;
    #region sprite滚动条使用替换
    /// <summary>
    /// 滚动条使用
    /// </summary>
    public TweenPosition[] my_TweenPositon = new TweenPosition[5];
    /// <summary>
    /// Parallel arrays with five slots each, assigned in the inspector.
    /// </summary>
    public Transform[] my_StartLocalPostion = new Transform[5];
    /// <summary>
    /// SetRareStarNew turns on and restarts the first N of these, one per rarity star.
    /// </summary>
    public TweenRotation[] my_TweenRotation = new TweenRotation[5];
    /// <summary>
    /// One stamp-row tween per stamp kind, indexed by the code below as 0 boss, 1 special, 2 new
    /// fish, 3 new record, 4 big. Their durations also time the stamp clicks in
    /// PlaySoundRecordStamp.
    /// </summary>
    public TweenPosition[] my_RatingTweenPositon = new TweenPosition[5];
    /// <summary>
    /// StartMyGamePositon moves each of these to (-1200, -100) before the stamp tweens slide them
    /// in.
    /// </summary>
    public Transform[] my_RatingLocalPositon = new Transform[5];
    #endregion



    private float m_time;
    /// <summary>
    /// 设置文本Pivot位置  判断条
    /// </summary>
    public UIAnchor m_Anchor;


    public GameObject m_goEnter;

    public DelegateEvent m_delSellFish;

    #region Down 
    public UILabel m_lblFishName;

    public UISprite m_sprHelp;
    public UIGrid m_StarGrid;
    public UIGrid m_StarGridPhantom;
    public UILabel m_lblFishLength;
    public UILabel m_lblFishLengthPhantom;
    public UISprite m_sprGrade;
    public UISprite m_sprLine;
    public UILabel m_lblRankingNum;
    public UILabel m_lblRankingNumPhantom;
    public UILabel m_lblRankingPointDesPhantom;
    public UILabel m_lblExp;
    public UILabel m_lblExpPhantom;
    public UILabel m_lblGold;
    public UILabel m_lblGoldPhantom;
    public UISprite m_sprExpPhantom;
    public UISprite m_sprGoldPhantom;
    public UILabel m_lblMaxGrowDes;
    public UISprite m_sprMaxGrowGoldIcon;
    public UILabel m_lblMaxGrowGold;
    public UILabel m_lblOldMaxRecordDes;
    public UILabel m_lblOldMaxRecordLength;

    /// <summary>
    /// The attribute applies only to m_Step0TweenPos; steps 1–4 stay visible in the inspector.
    /// </summary>
    [HideInInspector]
    public TweenPosition m_Step0TweenPos;
    /// <summary>
    /// InitTweenPos and Action_Step1–4 override the duration of these row tweens before playing
    /// them forward.
    /// </summary>
    public TweenPosition m_Step1TweenPos;
    public TweenPosition m_Step2TweenPos;
    public TweenPosition m_Step3TweenPos;
    public TweenPosition m_Step4TweenPos;

    public UIButton m_btnShare;
    public UIButton m_btnSell;
    public UIButton m_btnPushAqua;
    public UIButton m_btnNextForTut;
    #endregion
    #endregion

    #region STAMP

    /// <summary>
    /// Parent under which InitNewStamp places each cloned stamp, at local origin.
    /// </summary>
    public Transform m_StampPoint;
    /// <summary>
    /// Template cloned once per stamp; each clone tweens from m_StampPoint to its own target slot.
    /// </summary>
    public TweenTransform m_StampBase;
    public Transform m_StampTarget;
    public UIGrid m_StampTargetNormalGrid;
    /// <summary>
    /// Slots for the ordinary stamps. InitStamp fills them in reverse order, so the list of stamp
    /// types must not be longer than this array.
    /// </summary>
    public Transform[] m_StampTargetSlotArr;
    /// <summary>
    /// Slot used only for the boss stamp.
    /// </summary>
    public Transform m_StampTargetSlot04;

    private const float m_StampOnceLength = 0.5f;
    /// <summary>
    /// Position in m_cacheStampList of the next stamp to animate; Action_StampRun sets it back to 0
    /// after the last stamp.
    /// </summary>
    private int m_StampIndex;

    #endregion

    #region Exp && Gold
    /// <summary>
    /// Ceiling of m_fSetPoint, for example 12.3 becomes 13. Action_Step1 counts up to this value.
    /// </summary>
    public int m_rankingPoint;

    [HideInInspector]
    public bool m_ExpAdd;
    [HideInInspector]
    public bool m_GoldAdd;
    [HideInInspector]
    public int m_ExpAddValue;
    [HideInInspector]
    public int m_GoldAddValue;

    /// <summary>
    /// Base exp and gold shown before the bonus count-up; Action_Step2 sets these and the add
    /// values to zero when it finishes.
    /// </summary>
    public int m_ExpValue;
    public int m_GoldValue;
    #endregion

    #region 设定完整的数据
    /// <summary>
    /// Values for the current showing, taken from the catch result in default mode or from the
    /// target info in lesson mode. When the target is a key, LoadResult zeroes the exp, gold and
    /// point fields.
    /// </summary>
    float m_fSetFishLen;
    float m_fSetPoint;

    int m_iSetExp;
    int m_iSetExpBefore;
    int m_iSetGold;
    int m_iSetGoldBefore;
    int m_iSetStarCount;

    string m_strSetFishID;

    /// <summary>
    /// Stamp flags set in LoadResult. Later branches there clear some of them, and SendFishReward
    /// sends them as they are at that point.
    /// </summary>
    bool m_bStampBig;
    bool m_bStampBoss;
    bool m_bStampNewfish;
    bool m_bStampNewrecord;
    bool m_bStampSpecial;

    /// <summary>
    /// Set whenever at least one stamp is built. Action_Step3 clears it and runs the stamp
    /// animation, so that animation runs at most once per LoadResult.
    /// </summary>
    bool m_NewOrNewRecord;
    /// <summary>
    /// True when the caught ID is a key. A key gets no rewards or stamps, shows "--- cm", and its
    /// button leads to JudgeGotAKey instead of selling or storing.
    /// </summary>
    bool m_bTargetIsKey;
    #endregion

    private DelegateEvent m_delegateEvent;

    /// <summary>
    /// True in battle or lesson mode; the panel then shows only the Next button.
    /// </summary>
    private bool m_bSimpleUI;

    /// <summary>
    /// Quest marker that UpdateQuestMark loads onto the push-to-aquarium button; it is hidden when
    /// no matching quest applies.
    /// </summary>
    private GameObject m_objQuestMark;

    public GameObject m_goDropItemCollider;

    private List<IEnumerator> m_ActionList;
    private float m_CurrActionLifeTime;
    private IEnumerator m_CurrAction;
    private int m_ActionIndex;

    /// <summary>
    /// Child transforms of the two star grids. SetRareStar reads both lists with the same index.
    /// </summary>
    private BetterList<Transform> m_gridChilds;
    private BetterList<Transform> m_gridPhantomChilds;

    /// <summary>
    /// Subscription to the TouchFish event, which the drop collider's click raises.
    /// </summary>
    private ISubscriber m_subDropItem;
    private GameObject goDropGray;
    /// <summary>
    /// True only while a drop item is waiting to be claimed; it makes the claim happen once per
    /// drop.
    /// </summary>
    private bool m_bDropOpen;
    /// <summary>
    /// Gates Update. It is set after MainRun's setup and cleared when the panel closes.
    /// </summary>
    private bool m_bReadyToPop;
    /// <summary>
    /// Shared by the buttons: the first click sets it, later clicks return early, and
    /// _ResetTheWorld clears it as its last step.
    /// </summary>
    private bool m_bBtnEventLimit;
    /// <summary>
    /// Cached in Awake because Start and the play and reset code switch this object on and off.
    /// </summary>
    private GameObject mGo;

    /// <summary>
    /// Wires the drop-item claim and the four buttons, and sets the button captions. Start runs
    /// after this and ends by deactivating the panel until LoadResult.
    /// </summary>
    void Awake()
    {
        m_sprGradeNew.gameObject.SetActive(false);
        mGo = base.gameObject;
        // The drop highlight is the child named "gray" under the collider; Start parents the drop
        // effect and the arrow under it, so they show and hide with it.
        goDropGray = m_goDropItemCollider.transform.FindChild("gray").gameObject;
        m_subDropItem = EventManager.Subscribe(UIEVENT.TouchFish.ToString());
        // A touch on the drop item claims it.
        m_goDropItemCollider.AddComponent<UIEventListener>().onClick = (GameObject go) => EventManager.Notify(UIEVENT.TouchFish.ToString());
        // A click notifies TouchFish and this handler answers. The m_bDropOpen check turns any
        // touch before a drop opens, or after it has been claimed, into a no-op.
        m_subDropItem.Handler = delegate(object[] a)
        {
            Debug.Log("Once .");
            if (m_bDropOpen == true)
            {
                m_bDropOpen = false;
                PhantomOfService.Instance.JudgeGetDropItem();
                goDropGray.SetActive(false);
                DropColliderEnable(false);
            }
        };
        // The panel starts with no claimable drop; _OnPlayFinish opens one only when the catch
        // result carries a drop.
        m_bDropOpen = false;
        goDropGray.SetActive(false);
        DropColliderEnable(false);
        // Next button, shown only in simple UI. It credits the lesson rewards and closes the
        // panel. During the reeling lesson it also starts rain, and hides wind only if creating
        // the rain effect succeeded.
        EventDelegate.Add(m_btnNextForTut.onClick, delegate()
        {
            if (m_bBtnEventLimit == true) return;
            m_bBtnEventLimit = true;
            _OnTutNext();
            SoundManager.Instance.PlayUISound(UI_SOUND.BtnCommon);
            _Play(false);
            if (UserInfo.LessonEnd == false && UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonReeling)
            {
                ParticleEffManager particleManager = SceneMgr_InGame.Instance.gameObject.GetComponent<ParticleEffManager>();

                bool isTrue = particleManager.CreateParticle(ParticleEffType.Rain);
                if (isTrue)
                {
                    particleManager.HideEffect(ParticleEffType.Wind);
                }        
            }
        });
        // Sell credits exp and gold through _OnSellOrAqua(true) and then closes the panel.
        EventDelegate.Add(m_btnSell.onClick, delegate()
        {
            if (m_bBtnEventLimit == true) return;
            m_bBtnEventLimit = true;
            _OnSellOrAqua(true);
            SoundManager.Instance.PlayUISound(UI_SOUND.SuccessBtnSell);
            _Play(false);
            View_BarTop.Instance.ShowBackOrPauseBtn(true);
        });
        EventDelegate.Add(m_btnPushAqua.onClick, delegate()
        {
            OnBtnPushAqua();
        });
        // The backpack button, shown only for keys, takes the same path as the aquarium button;
        // for a key, _OnSellOrAqua returns after JudgeGotAKey.
        EventDelegate.Add(m_ButtonPutBackpage.onClick, delegate()
        {
            if (m_bBtnEventLimit == true) return;
            m_bBtnEventLimit = true;
            _OnSellOrAqua(false);
            SoundManager.Instance.PlayUISound(UI_SOUND.Landing_Success_Aqua);
            _Play(false);
            View_BarTop.Instance.ShowBackOrPauseBtn(true);
        });
        // Share stays disabled with a grey label outline; _OnShare has an empty body.
        m_btnShare.isEnabled = false;
        m_btnShare.GetComponentInChildren<UILabel>().effectColor = new Color32(100, 100, 100, 255);
        InitAll();
        // Each call addresses a child by its path under this object and gives it a text key, so
        // these paths must match the prefab hierarchy.
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/GameButton/Label", "ShareBtn");
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/ButtonSell/Label", "_Sell");
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/ButtonAquarium/Label", "_Landing_PushAqua");
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/ButtonNextForTut/Label", "_BtnNext");
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/ButtonAquariumNew/Label", "_Landing_Take");
                
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/GamemainData/Spritepoint/Labelpoint", "_Score");
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/GamemainData/SpriteExp/LabelExp", "_Exp");
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/GamemainData/SpriteAward/LabelAward", "_Reward");
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/GamemainData/SpriteMaxAward/LabelMaxAward", "_MaxReward");
        TCommonFunc.SetText(gameObject, "View_InGameSuccessNew/GamemainData/SpriteHistorylength/LabelHistorylength", "_BestRecord");

        //根据不同语言，修改后面：号
        UILabel lblAward = base.transform.Find("View_InGameSuccessNew/GamemainData/SpriteAward/LabelAward").GetComponent<UILabel>();
        string tempStr = lblAward.text.Replace(":", string.Empty);
        lblAward.text = tempStr;
    }

    /// <summary>
    /// Same guarded path as the backpack button: exp is credited, and the fish goes to an aquarium
    /// tank when one is free.
    /// </summary>
    void OnBtnPushAqua()
    {
        if (m_bBtnEventLimit == true) return;
        m_bBtnEventLimit = true;
        _OnSellOrAqua(false);
        SoundManager.Instance.PlayUISound(UI_SOUND.Landing_Success_Aqua);
        _Play(false);
        View_BarTop.Instance.ShowBackOrPauseBtn(true);
    }

    /// <summary>
    /// Counter of ordinary catches since the chest offer was last considered due.
    /// </summary>
    private int m_nShowChest;
    /// <summary>
    /// Boss, big and special catches always make the offer due and reset the counter. For ordinary
    /// catches the counter rises by two per call, once before the check and once in the postfix
    /// comparison. rd is 2 or 3 because the int overload excludes the maximum. From 0: the first
    /// call checks 1 against rd and leaves the counter at 2; the second call checks 3, which passes
    /// either way. So every second ordinary catch makes the offer due. The offer appears only while
    /// the FirstChest purchase is not owned.
    /// </summary>
    private void ShowGift()
    {
        bool s = false;
        m_nShowChest ++;
        if (m_bStampBoss || m_bStampBig || m_bStampSpecial)
        {
            m_nShowChest = 0;
            s = true;
        }
        else {
            int rd = UnityEngine.Random.Range(2 , 4);
            if(m_nShowChest++ >= rd)
            {
                m_nShowChest = 0;
                s = true;
            }
        }
        if (s && UserInfo.GiftData.GetGiftIsBuy(PayType.FirstChest) == false)
        {
            ViewTiny_FirstChest.Instance.ShowGift(PayType.FirstChest);
        }
    }

    static ViewTiny_ShopBuy.DelegateHide bwy;
    /// <summary>
    /// When scaling is needed, the root is scaled and centred horizontally from the background
    /// sprite width. For example, a screen width of 1280, a width of 1136 and a scale of 1 give an
    /// x offset of 72. The drop effect and arrow are parented under the drop highlight, and the
    /// panel is then hidden until LoadResult shows it.
    /// </summary>
    void Start()
    {
        if (TCommonFunc.IsNeedScale() == true)
        {
            GameObject mRoot = _TCommonFunc.FindChildInObject(this.gameObject, "View_InGameSuccessNew");
            float scale = TCommonFunc.SetScale(mRoot.transform);
            GameObject mPreRoot = _TCommonFunc.FindChildInObject(this.gameObject, "Bk");
            UISprite mRoot_x = mPreRoot.GetComponent<UISprite>();
            float off_x = (PreStart.ScreenWidth - mRoot_x.width * scale) / 2;
            mRoot.transform.localPosition = new Vector3(off_x, mRoot.transform.localPosition.y, mRoot.transform.localPosition.z);
        }
        GameObject o = Instantiate(Resources.Load("ParticleEffect/Prefab/Diaoluo")) as GameObject;
        o.transform.parent = goDropGray.transform;
        o.transform.localPosition = new Vector3(-134.0f, -190.0f, 0);
        GameObject o1 = Instantiate(Resources.Load("UI/Common/Arrow")) as GameObject;
        o1.transform.parent = goDropGray.transform;
        o1.transform.localPosition = new Vector3(-270.0f, 560.0f, 0);
        o1.transform.localScale = Vector3.one;
        mGo.SetActive(false);
    }

    /// <summary>
    /// Popups are pumped only between MainRun's setup and the close, so they do not appear over the
    /// panel's opening.
    /// </summary>
    void Update()
    {
        if (m_bReadyToPop == true)
        {
            PopupPriorityManager.Update();
        }
    }

    void DropColliderEnable(bool isEnable)
    {
        m_goDropItemCollider.SetActive(isEnable);
    }

    void TargetTextureOpen(bool isOpen)
    {
    }

    /// <summary>
    /// The tutorial skips quests, the first-stage gift, drops and the first-chest offer.
    /// </summary>
    void _OnPlayFinish()
    {
        //教程模式
        if (UserInfo.LessonEnd == false)
        {
            DropColliderEnable(false);
            return;
        }
        UserInfo.UpdateQuest_CatchAny();
        UserInfo.UpdateQuest_SkillUse();
        UserInfo.UpdateQuest_SkillNotUse();

        //第一关
        GiveFirstStagePresent();

        // A drop counts only when it has a non-empty ID and a non-zero count. Otherwise the
        // collider is hidden again. When a drop exists, the highlight shows and the touch handler
        // claims it on the first tap.
        string strDropID = UserInfo.LastFishRes.m_strDropItemID;
        int iDropCount = UserInfo.LastFishRes.m_iDropItemCount;
        if (string.IsNullOrEmpty(strDropID) == true || iDropCount == 0)
        {
            DropColliderEnable(false);
        }
        else
        {
            PopupPriorityManager.DropItemRunning = true;
            goDropGray.SetActive(true);
            m_bDropOpen = true;
        }
        ShowGift();
    }

    /// <summary>
    /// Applies the player's choice for the catch. For a key, it judges the key and, only on the
    /// first key, records two first-enter markers and shows the key arrow; no exp or gold is
    /// credited.
    /// </summary>
    void _OnSellOrAqua(bool isSell)
    {
        //仅仅击中钥匙，走流程 
        if (m_bTargetIsKey == true)
        {
            PhantomOfService.Instance.JudgeGotAKey(m_strSetFishID);
            if (UserInfo.GetFirstEnter("First_KeyArrow") == null)
            {
                UserInfo.Instance.AppendFirstEnter("First_KeyArrow");
                UserInfo.Instance.AppendFirstEnter("First_GotKey");
                ViewInner_EquipQuest.Instance.InitArrow_GotKey();
            }
            return;
        }

        //击中鱼  
        bool sendAquaOk = false;
        // For a fish, exp is always credited. Selling adds the gold and sends the reward report
        // with no aquarium flag.
        FishingResFish fishRes = UserInfo.LastFishRes;
        Singleton<MsgManager>.Instance.AddExp(fishRes.m_iRewardExp);
        if (isSell == true)
        {
            Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.FishingSuccSellFish, fishRes.m_iRewardGold);
            SendFishReward(false);
        }
        else
        {
            // An empty tank ID means no tank can take the fish; a "push full" message is shown and
            // sendAquaOk stays false.
            string aquaTankID = Singleton<MsgManager>.Instance.GetPutAquaID();
            if (aquaTankID != string.Empty)
            {
                sendAquaOk = true;
                FishingAquaFish aquarium = new FishingAquaFish();
                aquarium.m_strFishID = fishRes.m_strFishID;
                aquarium.m_fFishLength = fishRes.m_fFishLength;
                aquarium.m_strAquariumID = aquaTankID;
                aquarium.m_strMapID = WorldMapData.GetMapName();
                aquarium.m_iFishGold = fishRes.m_iRewardGold;
                aquarium.m_iFishGrade = fishRes.m_iFishGrade;

                FishData fishData = BaseGameData.GetFish(fishRes.m_strFishID);
                // Growth gold per grade, in the order D, C, B, A, S, SS, SSS. The grade indexes it
                // directly, so grade 0 reads D and 6 reads SSS, and a grade outside 0–6 would
                // throw.
                int[] arrGold = new int[] { fishData.m_iGoldPerGrowthD, fishData.m_iGoldPerGrowthC, fishData.m_iGoldPerGrowthB, fishData.m_iGoldPerGrowthA, fishData.m_iGoldPerGrowthS, fishData.m_iGoldPerGrowthSS, fishData.m_iGoldPerGrowthSSS };

                aquarium.m_nAquaFishUID = fishData.m_iRareRate;//熟成时用到，避免重新读表
                // The booster flag is true when the fish has no positive cash price for completing
                // growth.
                aquarium.m_bBoosterGold = fishData.m_iGrowthCompleteCash > 0 ? false : true;
                aquarium.m_strFishMoveDate = _UnityUtil.GetLeftTimeDateStr(0);
                aquarium.m_iTotalGrowTime = fishData.m_iGrowthMinute;
                aquarium.m_iGrowMax = fishData.m_iGrowthMax;//养成上限增加    
                aquarium.m_iTotalGrowGold = arrGold[fishRes.m_iFishGrade];
                // The fish's key in the tank: the moment it went in, to the tick, so two catches differ.
                aquarium.m_strDate = DateTime.Now.ToString("o");

                Singleton<MsgManager>.Instance.RequesetPutAqua(aquaTankID, aquarium);
            }
            else 
            {
                string strContents = LocalizationFish.Get("_Aqua_PushFull");
                ViewTiny_Common.InstantiateSimple(strContents, true);
            }

            // Only in default, contest or lesson mode is the reward report sent for a catch put
            // into the aquarium; sendAquaOk lets its callback decide whether to update the
            // aquarium quest.
            if (InGameInfo.IsDefaultMode == true
                || _InGameInfo.IsContestMode == true
                || InGameInfo.IsLessonMode == true
                )
            {
                SendFishReward(sendAquaOk);
                AchievementInfo.UpdateAchievementAddAquaFish();
            }
        }
    }

    void _OnShare()
    {
        //pass
    }

    /// <summary>
    /// Credits the lesson target's exp and gold directly, with no server report, and saves right
    /// away.
    /// </summary>
    void _OnTutNext()
    {
        //加经验与金币， 
        Singleton<MsgManager>.Instance.AddExp(_TargetFishInfo.m_iFishExp);
        Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.Lesson, _TargetFishInfo.m_iFishGold); 
        UserInfo.Save();
    }

    /// <summary>
    /// Called at the end of the reset. Lesson mode shuts fishing down; other modes return to
    /// departure and apply the equipment change after landing.
    /// </summary>
    void _OnEnd()
    {
        if (InGameInfo.IsLessonMode == true)
        {
            Singleton<InGameProc>.Instance.ChangeFishingState(FISHING_STATE.SHUTDOWN);
        }
        else
        {
            Singleton<InGameProc>.Instance.ChangeFishingState(FISHING_STATE.DEPART);
            UI_InGame.Instance.LandingAfterEquipChange();
        }
    }

    #region Run Time

    void InitAll()
    {
    }

    /// <summary>
    /// Moves each step row 600 units right, then sets its tween to slide from x 600 to x 10: 0.2 s
    /// for rows 1–2 and 0.3 s for rows 3–4.
    /// </summary>
    void InitTweenPos()
    {
        //step1
        float xOff = 600;
        m_Step1TweenPos.transform.localPosition += new Vector3(xOff, 0f, 0f);
        m_Step2TweenPos.transform.localPosition += new Vector3(xOff, 0f, 0f);
        m_Step3TweenPos.transform.localPosition += new Vector3(xOff, 0f, 0f);
        m_Step4TweenPos.transform.localPosition += new Vector3(xOff, 0f, 0f);

        float tempFormX = 600;
        float tempToX = 10;
        m_Step1TweenPos.from.x = tempFormX;
        m_Step1TweenPos.to.x = tempToX;
        m_Step1TweenPos.duration = 0.2f;

        m_Step2TweenPos.from.x = tempFormX;
        m_Step2TweenPos.to.x = tempToX;
        m_Step2TweenPos.duration = 0.2f;

        m_Step3TweenPos.from.x = tempFormX;
        m_Step3TweenPos.to.x = tempToX;
        m_Step3TweenPos.duration = 0.3f;

        m_Step4TweenPos.from.x = tempFormX;
        m_Step4TweenPos.to.x = tempToX;
        m_Step4TweenPos.duration = 0.3f;
    }

    /// <summary>
    /// Showing first notifies the top bar to slide in and then starts the action; hiding stops the
    /// popup pump before the reset starts.
    /// </summary>
    void _Play(bool isShow)
    {
        if (isShow == true)
        {
            EventManager.Notify(UIEVENT.TopBarPosIn.ToString());
            ActionGoGoGo();
        }
        else
        {
            m_bReadyToPop = false;
            ResetTheWorld();
        }

    }

    /// <summary>
    /// The panel is switched on if needed, then the stamp sounds and the main sequence run as two
    /// coroutines at the same time.
    /// </summary>
    void ActionGoGoGo()
    {
        if (mGo.activeSelf == false)
        {
            mGo.SetActive(true);
        }
        StartCoroutine(PlaySoundRecordStamp());
        StartCoroutine(MainRun());
    }
    /// <summary>
    /// Plays one click as each active stamp row's tween ends, checked in the fixed order new
    /// record, big, new fish, boss, special. fElaspedTime holds the time of the last click, so each
    /// wait is only the rest of the next duration. For example, new record at 0.5 s and big at 0.8
    /// s wait 0.5 s and then 0.3 s.
    /// </summary>
    IEnumerator PlaySoundRecordStamp()
    {
        float fElaspedTime = 0f;
        float fTemp = 0f;
        if (m_bStampNewrecord)
        {
            fTemp = my_RatingTweenPositon[3].duration - fElaspedTime;
            yield return new WaitForSeconds(fTemp);
            SoundManager.Instance.PlayUISound(UI_SOUND.StampClick);
            fElaspedTime = my_RatingTweenPositon[3].duration;
        }
        if (m_bStampBig)
        {
            fTemp = my_RatingTweenPositon[4].duration - fElaspedTime;
            yield return new WaitForSeconds(fTemp);
            SoundManager.Instance.PlayUISound(UI_SOUND.StampClick);
            fElaspedTime = my_RatingTweenPositon[4].duration;
        }
        if (m_bStampNewfish)
        {
            fTemp = my_RatingTweenPositon[2].duration - fElaspedTime;
            yield return new WaitForSeconds(fTemp);
            SoundManager.Instance.PlayUISound(UI_SOUND.StampClick);
            fElaspedTime = my_RatingTweenPositon[2].duration;
        }
        if (m_bStampBoss)
        {
            fTemp = my_RatingTweenPositon[0].duration - fElaspedTime;
            yield return new WaitForSeconds(fTemp);
            SoundManager.Instance.PlayUISound(UI_SOUND.StampClick);
            fElaspedTime = my_RatingTweenPositon[0].duration;
        }
        if (m_bStampSpecial)
        {
            fTemp = my_RatingTweenPositon[1].duration - fElaspedTime;
            yield return new WaitForSeconds(fTemp);
            SoundManager.Instance.PlayUISound(UI_SOUND.StampClick);
            fElaspedTime = my_RatingTweenPositon[1].duration;
        }
    }

    /// <summary>
    /// The drop collider is enabled before the 0.2 s wait. After the widgets are hidden, one frame
    /// passes before popups are allowed and the post-show work runs.
    /// </summary>
    IEnumerator MainRun()
    {
        TargetTextureOpen(true);
        DropColliderEnable(true);

        yield return new WaitForSeconds(0.2f);
        ReadyToRun();
        yield return null;
        m_bReadyToPop = true;
        _OnPlayFinish();
    }

    /// <summary>
    /// Stops every coroutine on this behaviour, including a reset in progress.
    /// </summary>
    void ActionStop()
    {
        StopAllCoroutines();
    }

    void ResetTheWorld()
    {
        StartCoroutine(_ResetTheWorld());
    }
    /// <summary>
    /// Clears the tutorial flag and destroys the stamp clones, then asks Unity to unload unused
    /// assets and forces a garbage collection. After short waits it changes the fishing state and
    /// hides the panel. The button guard is cleared last, so no click acts before the reset
    /// finishes.
    /// </summary>
    IEnumerator _ResetTheWorld()
    {
        TutMode = false;
        yield return null;
        Vector3 eTweenGo = new Vector3(1000, 0, 0);

        StampClear();
        yield return new WaitForSeconds(0.45f);
        //resource gc
        var waitUnLoad = Resources.UnloadUnusedAssets();
        while (waitUnLoad.progress < 0)
        {
            yield return null;
        }
        System.GC.Collect();
        yield return new WaitForSeconds(0.25f);

        _OnEnd();
        mGo.SetActive(false);
        m_bBtnEventLimit = false;
    }

    #region Tut Mode
    /// <summary>
    /// Extra seconds added to several waits and to GetAnimationLength(Component).
    /// </summary>
    [HideInInspector]
    public float m_speedAmend = 0.1f;

    /// <summary>
    /// Write-only; the coroutines read m_bTutMode directly.
    /// </summary>
    private bool TutMode
    {
        set
        {
            m_bTutMode = value;
        }
    }
    bool m_bTutMode;
    #endregion

    #region Reseter

    /// <summary>
    /// Hides the phantom and secondary widgets that the step coroutines bring back one at a time;
    /// HideG tolerates null references here.
    /// </summary>
    void ReadyToRun()
    {
        #region star效果

        HideG(m_StarGridPhantom);
        HideG(m_lblFishLength);
        HideG(m_lblFishLengthPhantom);
        #endregion
        HideG(m_sprLine);
        HideG(m_lblRankingNumPhantom);
        HideG(m_lblRankingPointDesPhantom);
    }

    #endregion

    #region STEP

    #region 0
    IEnumerator Action_Step0()
    {
        timeOn = 0.2f;
        yield return new WaitForSeconds(timeOn);
    }
    #endregion

    #region 1
    /// <summary>
    /// Slides row 1 in. Outside the tutorial it then shows the two star grids 0.3 s apart. The
    /// length label flashes in as a copy that starts at alpha 0.1 and scale (2, 1.8) and shrinks to
    /// 1 while fading in, over 0.2 s plus m_speedAmend. The real label then appears, and a second
    /// copy grows and fades out over the top of it.
    /// </summary>
    IEnumerator Action_Step1()
    {
        #region v1.9

        timeOn = 0.2f;
        m_Step1TweenPos.duration = timeOn;
        m_Step1TweenPos.PlayForward();
        float t = m_Step1TweenPos.duration + m_speedAmend;
        yield return new WaitForSeconds(t);
        //显示名字&长度  
        float tempLength;
        if (m_bTutMode == false)
        {
            #region 稀有度
            ShowG(m_StarGrid);
            timeOn = 0.3f;
            tempLength = timeOn;
            yield return new WaitForSeconds(tempLength);
            ShowG(m_StarGridPhantom);
            //特效
            yield return new WaitForSeconds(tempLength);
            #endregion
        }
        // Shadows are inactive clones, so their tweens are set up before they first render; each
        // one is destroyed after its tween time plus a frame.
        GameObject tempPhantom = CreateInActiveShadow(m_lblFishLength.gameObject);
        tempPhantom.GetComponent<UIWidget>().alpha = 0.1f;
        tempPhantom.transform.localScale = new Vector3(2f, 1.8f, 0);
        timeOn = 0.2f + m_speedAmend;
        tempLength = timeOn;
        Tween_Alpha(tempPhantom, tempLength, 1f);
        Tween_Scale(tempPhantom, tempLength, new Vector3(1, 1, 0));
        ShowG(tempPhantom);
        InGameProc.SafePlayEffectSound(INGAME_EFFECT_SOUND.FishReward_SuccessFlashNumber);
        yield return new WaitForSeconds(tempLength);
        yield return null;
        Destroy(tempPhantom);
        ShowG(m_lblFishLength);

        tempPhantom = CreateInActiveShadow(m_lblFishLengthPhantom.gameObject);
        Tween_Alpha(tempPhantom, tempLength, 0.1f);
        Tween_Scale(tempPhantom, tempLength, new Vector3(1.4f, 2f, 0));
        tempPhantom.SetActive(true);
        yield return new WaitForSeconds(tempLength);
        yield return null;
        Destroy(tempPhantom);
        yield return null;
        // Outside the tutorial the grade sprite (skipped for keys), the divider line and the
        // ranking count follow, each waiting for its own animation clip length.
        if (m_bTutMode == false)
        {
            if (m_bTargetIsKey == false)
            {
                ShowG(m_sprGradeNew);
                timeOn = GetAnimationLength(m_sprGradeNew);
                tempLength = timeOn;
                yield return new WaitForSeconds(tempLength);
            }

            ShowG(m_sprLine);
            timeOn = GetAnimationLength(m_sprLine);
            tempLength = timeOn;
            yield return new WaitForSeconds(tempLength);

            #region 获得点数
            yield return null;
            string rkNum = m_rankingPoint + string.Empty;

            ShowG(m_lblRankingNum);
            int start = 0;
            int end = m_rankingPoint;
            timeOn = 0.02f;
            tempLength = timeOn * 100f;
            // The step per frame is ceil(points × deltaTime × 2), which takes about half a second.
            // For example, 300 points at a deltaTime of 0.016 give a step of 10, so about 30
            // frames. A step of 0 becomes 1; with 0 points the loop does not run.
            int increment = Mathf.CeilToInt((end) * Time.deltaTime * tempLength);
            increment = increment == 0 ? 1 : increment;
            while (start < end)
            {
                start += increment;
                m_lblRankingNum.text = start + string.Empty;
                yield return null;
            }
            // Counting can overshoot, for example to 310 with a step of 10, so the exact value is
            // written afterwards.
            m_lblRankingNum.text = rkNum;
            m_lblRankingNumPhantom.text = rkNum;
            yield return null;
            timeOn = 0.2f + m_speedAmend;
            tempLength = timeOn;
            tempPhantom = CreateInActiveShadow(m_lblRankingNumPhantom.gameObject);
            GameObject tempPhantom2 = CreateInActiveShadow(m_lblRankingPointDesPhantom.gameObject);

            Tween_Scale(tempPhantom, tempLength, new Vector3(1.3f, 2.2f, 0f));
            Tween_Scale(tempPhantom2, tempLength, new Vector3(1.3f, 2.2f, 0f));
            Tween_Alpha(tempPhantom, tempLength, 0.1f);
            Tween_Alpha(tempPhantom2, tempLength, 0.1f);
            tempPhantom.SetActive(true);
            tempPhantom2.SetActive(true);
            InGameProc.SafePlayEffectSound(INGAME_EFFECT_SOUND.FishReward_SuccessFlashNumber);
            yield return new WaitForSeconds(tempLength);
            yield return null;
            Destroy(tempPhantom);
            Destroy(tempPhantom2);
            #endregion
        }

        #endregion

    }
    #endregion

    #region 2
    /// <summary>
    /// Writes the base exp and gold, slides row 2 in, then counts up each bonus that is non-zero
    /// using the same per-frame step rule as the ranking count. A phantom label showing the bonus
    /// rises 26 units over 0.5 s and is hidden 0.2 s after the count ends.
    /// </summary>
    IEnumerator Action_Step2()
    {
        m_lblExp.text = string.Format("{0:n0}", m_ExpValue);
        m_lblGold.text = string.Format("{0:n0}", m_GoldValue);

        timeOn = 0.2f;
        m_Step2TweenPos.duration = timeOn;

        m_Step2TweenPos.PlayForward();
        yield return new WaitForSeconds(m_Step2TweenPos.duration);
        #region 经验值
        if (m_ExpAdd == true && m_ExpAddValue != 0)
        {
            int start = m_ExpValue;
            int end = m_ExpValue + m_ExpAddValue;

            int increment = Mathf.CeilToInt((m_ExpAddValue) * Time.deltaTime * 2);
            increment = increment == 0 ? 1 : increment;
            timeOn = 0.5f;
            float tempTime = timeOn;
            m_lblExpPhantom.text = m_ExpAddValue + string.Empty;
            Tween_Position(m_sprExpPhantom.gameObject, tempTime, new Vector3(0, 26f, 0f));
            Tween_Position(m_lblExpPhantom.gameObject, tempTime, new Vector3(0, 26f, 0f));
            ShowG(m_sprExpPhantom);
            ShowG(m_lblExpPhantom);
            
            ShowG(m_lblExp);
            while (start < end)
            {
                start += increment;
                m_lblExp.text = string.Format("{0:n0}", start);
                yield return null;
            }

            // Overwrites any overshoot from the per-frame step with the exact total.
            m_lblExp.text = string.Format("{0:n0}", end);
            timeOn = 0.2f;
            yield return new WaitForSeconds(timeOn);
            HideG(m_sprExpPhantom);
            HideG(m_lblExpPhantom);
            yield return null;
            RePosG(m_sprExpPhantom);
            RePosG(m_lblExpPhantom);
        }
        // Zeroing here means a replay without a new LoadResult shows no count-up.
        m_ExpValue = 0;
        m_ExpAddValue = 0;
        #endregion
        #region 金币值
        if (m_GoldAdd == true && m_GoldAddValue != 0)
        {
            int start = m_GoldValue;
            int end = m_GoldValue + m_GoldAddValue;

            int increment = Mathf.CeilToInt((m_GoldAddValue) * Time.deltaTime * 2);
            increment = increment == 0 ? 1 : increment;

            timeOn = 0.5f;
            float tempTime = timeOn;
            m_lblGoldPhantom.text = m_GoldAddValue + string.Empty;
            Tween_Position(m_sprGoldPhantom.gameObject, tempTime, new Vector3(0, 26f, 0f));
            Tween_Position(m_lblGoldPhantom.gameObject, tempTime, new Vector3(0, 26f, 0f));
            ShowG(m_sprGoldPhantom);
            ShowG(m_lblGoldPhantom);

            while (start < end)
            {
                start += increment;
                m_lblGold.text = string.Format("{0:n0}", start);
                yield return null;
            }

            m_lblGold.text = string.Format("{0:n0}", end);
            timeOn = 0.2f;
            yield return new WaitForSeconds(timeOn);
            HideG(m_sprGoldPhantom);
            HideG(m_lblGoldPhantom);
            yield return null;

            RePosG(m_sprExpPhantom);
            RePosG(m_lblExpPhantom);
        }
        m_GoldValue = 0;
        m_GoldAddValue = 0;
        #endregion
        yield return null;
    }
    #endregion

    #region 3
    /// <summary>
    /// Outside the tutorial, row 3 slides in over 0.3 s plus m_speedAmend. When stamps exist, the
    /// old-record caption tween plays and the stamps fly to their slots one after another.
    /// </summary>
    IEnumerator Action_Step3()
    {
        if (m_bTutMode == false)
        {

            timeOn = 0.3f;
            m_Step3TweenPos.duration = timeOn;
            m_Step3TweenPos.PlayForward();

            yield return new WaitForSeconds(timeOn + m_speedAmend);


        }
        if (m_NewOrNewRecord)
        {
            
            m_NewOrNewRecord = false;
            m_lblOldMaxRecordDes.GetComponent<UITweener>().PlayForward();
            yield return StartCoroutine(Action_StampRun());

            timeOn = 0.2f;
            yield return new WaitForSeconds(timeOn);
        }
        else
        {
            if (m_bTutMode == false)
            {
                timeOn = 0.2f;
                yield return new WaitForSeconds(timeOn);
            }
        }
        yield return null;
    }
    #endregion

    #region 4
    /// <summary>
    /// Slides row 4 in over 0.3 s and waits one more frame.
    /// </summary>
    IEnumerator Action_Step4()
    {
        timeOn = 0.3f;
        m_Step4TweenPos.duration = timeOn;
        m_Step4TweenPos.PlayForward();
        yield return new WaitForSeconds(timeOn);
        yield return null;
    }
    #endregion

    #region StampRun

    /*!
    记录了三种图章的类型，每种最多只有一个
    */
    public void InitStamp(
        List<FishStampType> normalTypes,
        FishStampType bossOrWild = FishStampType.Nil)
    {
        if (normalTypes == null && bossOrWild == FishStampType.Nil)
        {
            return;
        }
        for (int i = 0; i < m_StampTargetSlotArr.Length; i++)
        {
            m_StampTargetSlotArr[i].gameObject.SetActive(false);
        }
        m_StampTargetSlot04.gameObject.SetActive(false);
        List<FishStampType> stampTypeArr = new List<FishStampType>(4);
        List<Transform> stampTargetArr = new List<Transform>(4);
        //////////////////////////////////////////////////////  Normal
        int tempSlotIndex = normalTypes.Count - 1;
        for (int i = 0; i < normalTypes.Count; i++)
        {
            stampTypeArr.Add(normalTypes[i]);
            stampTargetArr.Add(m_StampTargetSlotArr[tempSlotIndex]);
            stampTargetArr[i].gameObject.SetActive(true);
            tempSlotIndex--;
        }
        //////////////////////////////////////////////////////  Boss || Wild
        if (bossOrWild != FishStampType.Nil)
        {
            stampTypeArr.Add(bossOrWild);
            m_StampTargetSlot04.gameObject.SetActive(true);
            stampTargetArr.Add(m_StampTargetSlot04);
        }
        InitNewStamp(stampTypeArr, stampTargetArr);
    }

    /// <summary>
    /// Expects the cache to be empty, as StampClear leaves it; otherwise an error is logged and a
    /// new list is started. Each clone is parented under m_StampPoint, given its target slot, named
    /// after the enum value, sized to the slot sprite, and left inactive at local origin with unit
    /// scale.
    /// </summary>
    void InitNewStamp(List<FishStampType> typeArr, List<Transform> targetArr)
    {
        if (m_cacheStampList == null || m_cacheStampList.Count != 0)
        {
            m_cacheStampList = new List<GameObject>();
            Debug.LogError("初始化Stamp失败.");
        }
        for (int i = 0; i < typeArr.Count; i++)
        {
            TweenTransform tempTrans = GameObject.Instantiate(m_StampBase);
            tempTrans.transform.parent = m_StampPoint;
            tempTrans.to = targetArr[i];
            UISprite tempSprite = tempTrans.GetComponent<UISprite>();
            tempSprite.spriteName = typeArr[i].ToString();

            UISprite targetSprite = targetArr[i].GetComponent<UISprite>();
            tempSprite.width = targetSprite.width;
            tempSprite.height = targetSprite.height;

            tempTrans.gameObject.SetActive(false);
            tempTrans.transform.localPosition = Vector3.zero;
            tempTrans.transform.localScale = Vector3.one;
            m_cacheStampList.Add(tempTrans.gameObject);
        }
    }

    /// <summary>
    /// Stamp clones in animation order, matching the type order passed to InitNewStamp.
    /// </summary>
    private List<GameObject> m_cacheStampList = new List<GameObject>(5);

    /// <summary>
    /// Activates the current stamp with a 0.2 s delay and a 0.3 s flight, waits 0.35 s, and then
    /// recurses for the next one. For example, three stamps start about 0.35 s apart, plus a frame
    /// each. After the last one the index returns to 0 so the next showing starts from the first
    /// stamp.
    /// </summary>
    IEnumerator Action_StampRun()
    {
        yield return null;
        float tempTweenDuration = 0f;
        float tempTweenDelay = 0f;
        timeOn = 0.5f;
        m_cacheStampList[m_StampIndex].SetActive(true);
        TweenTransform tweenTrans = m_cacheStampList[m_StampIndex].GetComponent<TweenTransform>();
        tempTweenDuration = 0.3f;
        tempTweenDelay = 0.2f;
        tweenTrans.duration = tempTweenDuration;
        tweenTrans.delay = tempTweenDelay;
        yield return new WaitForSeconds(timeOn - 0.15f);
        m_StampIndex++;
        if (m_StampIndex >= m_cacheStampList.Count)
        {
            m_StampIndex = 0;
            yield break;
        }
        yield return StartCoroutine(Action_StampRun());
        yield return null;

    }

    /// <summary>
    /// Destroys every clone and empties the list, which InitNewStamp requires before building
    /// again.
    /// </summary>
    void StampClear()
    {
        for (int i = 0; i < m_cacheStampList.Count; i++)
        {
            Destroy(m_cacheStampList[i]);
        }
        m_cacheStampList.Clear();
    }

    /// <summary>
    /// The copy becomes a sibling of the source with the same local position and scale and the same
    /// world rotation; it is returned inactive.
    /// </summary>
    GameObject CreateInActiveShadow(GameObject source)
    {

        GameObject tempPhantom = GameObject.Instantiate<GameObject>(source);
        tempPhantom.transform.parent = source.transform.parent;
        tempPhantom.SetActive(false);
        tempPhantom.transform.localPosition = source.transform.localPosition;
        tempPhantom.transform.localScale = source.transform.localScale;
        tempPhantom.transform.rotation = source.transform.rotation;
        return tempPhantom;
    }

    /// <summary>
    /// ShowG overloads do no null check; the HideG overloads below skip null references.
    /// </summary>
    void ShowG(GameObject go)
    {
        go.SetActive(true);
    }
    void ShowG(Component go)
    {
        go.gameObject.SetActive(true);
    }
    void HideG(GameObject go)
    {
        if (go != null)
        {
            go.SetActive(false);
        }
    }
    void HideG(Component go)
    {
        if (go != null && go.gameObject != null)
        {
            go.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Moves a phantom back to its parent's origin after its rise tween.
    /// </summary>
    void RePosG(Component go)
    {
        go.transform.localPosition = Vector3.zero;
    }
    void RePosG(GameObject go)
    {
        go.transform.localPosition = Vector3.zero;
    }
    #endregion

    #endregion

    /// <summary>
    /// Scratch duration shared by the step coroutines; each step writes it before waiting.
    /// </summary>
    float timeOn;

    #region 工具
    /// <summary>
    /// Reads the length of the clip on the object's legacy Animation component. Only the Component
    /// overload adds m_speedAmend, and the UISprite calls in Action_Step1 resolve to that overload.
    /// </summary>
    float GetAnimationLength(GameObject go)
    {
        return go.GetComponent<Animation>().clip.length;
    }
    float GetAnimationLength(Transform tm)
    {
        return tm.GetComponent<Animation>().clip.length;
    }
    float GetAnimationLength(Component go)
    {
        return go.GetComponent<Animation>().clip.length + m_speedAmend;
    }
    /// <summary>
    /// These wrap the NGUI static Begin helpers, which start a tween on the object toward the
    /// target value.
    /// </summary>
    void Tween_Scale(GameObject go, float duration, Vector3 toScale)
    {
        TweenScale.Begin(go, duration, toScale);
    }
    void Tween_Alpha(GameObject go, float duration, float toAlpha)
    {
        TweenAlpha.Begin(go, duration, toAlpha);
    }
    void Tween_Position(GameObject go, float duration, Vector3 toPos)
    {
        TweenPosition.Begin(go, duration, toPos);
    }
    #endregion

    #region 分数条滚动条动画

    /// <summary>
    /// Restarts the rating scale tween and the button slide from their first frame.
    /// </summary>
    void MoveTweenPositonSpritesize()
    {

        my_RatingTweenScale.enabled = true;
        my_RatingTweenScale.ResetToBeginning();

        #region Down
        my_ButtonTweenPositon.enabled = true;
        my_ButtonTweenPositon.ResetToBeginning();
        #endregion
    }
    void MoveTweenPositonHistoryLength()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.PanelSlide);
    }

    /// <summary>
    /// 开始时所有的滚动条及按键复位 
    /// </summary>
    void StartMyTweenPositon()
    {
        //按钮回弹
        for (int i = 0; i < my_RatingTweenPositon.Length; i++)
        {
            // Every stamp row starts disabled; LoadResult re-enables only the rows whose stamp
            // applies.
            my_RatingTweenPositon[i].enabled = false;
        }

        #region Down
        my_ButtonTweenPositon.enabled = false;
        my_ButtonTweenPositon.ResetToBeginning();
        #endregion

        my_RatingTweenScale.enabled = false;

    }
    void StartMyGamePositon()
    {
        // Places each stamp row off-screen so its tween slides it in from the left.
        for (int j = 0; j < my_RatingLocalPositon.Length; j++)
        {
            my_RatingLocalPositon[j].localPosition = new Vector3(-1200, -100, 0);
        }
    }
    #endregion

    #region
    /// <summary>
    /// A key shows a tier sprite with a click: king SSS, silver SS, copper S. A key matching none
    /// of these keeps the previous sprite. A fish shows the sprite for its grade number.
    /// </summary>
    void SetGradeNew(int grade)
    {
        m_sprGradeNew.transform.transform.gameObject.SetActive(true);
        if (m_bTargetIsKey == true)
        {
            if (BaseGameData.IsKey_King(m_strSetFishID) == true)
            {
                m_sprGradeNew.spriteName = "SSS";
                SoundManager.Instance.PlayUISound(UI_SOUND.StampClick);
            }
            else if (BaseGameData.IsKey_Silver(m_strSetFishID) == true)
            {
                m_sprGradeNew.spriteName = "SS";
                SoundManager.Instance.PlayUISound(UI_SOUND.StampClick);
            }
            else if (BaseGameData.IsKey_Copper(m_strSetFishID) == true)
            {
                m_sprGradeNew.spriteName = "S";
                SoundManager.Instance.PlayUISound(UI_SOUND.StampClick);
            }
        }
        else
        {
            string newName = TCommonFunc._GetGradeSpriteName(grade);
            if (m_sprGradeNew == null)
            {
                Debug.LogError("------m_sprGradeNew  is  null ");
                return;
            }
            m_sprGradeNew.spriteName = newName;
        }
    }
    #endregion

    /// <summary>
    /// Prepares the panel for the latest catch and starts it. Row positions and tweens are reset
    /// first, so the stamp rows re-enabled later start clean.
    /// </summary>
    public void LoadResult()
    {
        StartMyGamePositon();
        StartMyTweenPositon();
        m_lblRankingNum.gameObject.SetActive(true);
        // Switching off and on again makes Unity run the OnDisable and OnEnable handlers of the
        // panel's components.
        mGo.SetActive(false);
        mGo.SetActive(true);
        View_BarTop.Instance.ShowBackOrPauseBtn(false);

        Singleton<LocalMsg>.Instance.CheckSuccessFish();    // 成就刷新放在了这里,为了和倒带计算的成就分离,所以使用过率事件Achievement_ShowEvent[FishCatch]执行这里的刷新
        Singleton<LocalMsg>.Instance.ClearBossRatio();

        #region Set Value

        // Simple UI covers battle and lesson modes.
        m_bSimpleUI = _InGameInfo.IsBattleMode || InGameInfo.IsLessonMode;

        FishingResFish fishRes = UserInfo.LastFishRes;

        // In default mode, a new fish means there is no earlier record, because its best length is
        // 0. A new record means the catch is longer than the best. For example, a best of 42.0 and
        // a catch of 45.5 set only the record; a best of 0 sets both.
        if (InGameInfo.IsDefaultMode == true)
        {
            TutMode = false;
            m_strSetFishID = fishRes.m_strFishID;
            m_fSetFishLen = fishRes.m_fFishLength;
            m_fSetPoint = fishRes.m_iRewardPoint;
            m_iSetExp = fishRes.m_iRewardExp;
            m_iSetExpBefore = fishRes.m_iRewardExpBefore;
            m_iSetGold = fishRes.m_iRewardGold;
            m_iSetGoldBefore = fishRes.m_iRewardGoldBefore;
            m_iSetStarCount = _TargetFishInfo.currentFish.m_iRareRate;

            float oldFishLength = GetOldFishLength(fishRes.m_strFishID);
            m_bStampNewfish = 0f == oldFishLength;
            m_bStampNewrecord = fishRes.m_fFishLength > oldFishLength;

            m_bStampBoss = _TargetFishInfo.m_bBossHit;
            m_bStampBig = _TargetFishInfo.m_bBigHit;
            m_bStampSpecial = _TargetFishInfo.m_bSpecialHit;
        }
        else if (InGameInfo.IsLessonMode == true)
        {
            // The lesson uses the target info with before equal to after, so exp and gold show
            // without a count-up, and every stamp is off.
            TutMode = true;
            FishData fishData = _TargetFishInfo.currentFish;
            m_strSetFishID = fishData.m_strID;
            m_fSetFishLen = _TargetFishInfo.m_fFishLength;
            m_fSetPoint = 0;
            m_iSetExp = _TargetFishInfo.m_iFishExp;
            m_iSetExpBefore = m_iSetExp;
            m_iSetGold = _TargetFishInfo.m_iFishGold;
            m_iSetGoldBefore = m_iSetGold;
            m_iSetStarCount = 0;

            m_bStampBoss = false;
            m_bStampBig = false;
            m_bStampSpecial = false;
            m_bStampNewfish = false;
            m_bStampNewrecord = false;
        }
        #endregion

        // Key status is taken from the ID now, after mode-specific values are set and before
        // rewards and stamps are derived from it.
        m_bTargetIsKey = BaseGameData.IsKey(m_strSetFishID);
        if (m_lblFishNameNew == null)
        {
            Debug.LogError("-------m_lblFishNameNew  is  null ");
            return;
        }
        m_lblFishNameNew.SetText(m_strSetFishID, true);

        if (m_bTargetIsKey == true)
        {
            m_iSetExp = 0;
            m_iSetExpBefore = 0;
            m_iSetGold = 0;
            m_iSetGoldBefore = 0;
            m_fSetPoint = 0;
        }
        else
        {
            //收集需要显示的属性章
            var stampTypes = new List<FishStampType>();
            // A new fish takes priority over a new record, so at most one of the two stamps is
            // built.
            if (m_bStampNewfish == true && m_bStampNewrecord == true)
            {
                m_bStampNewfish = true;
                m_bStampNewrecord = false;
            }
            if (m_bStampNewfish == true || m_bStampNewrecord == true)
            {
                FishStampType tempType = m_bStampNewfish ? FishStampType.NewType : FishStampType.RecordType;
                stampTypes.Add(tempType);
            }
            if (m_bStampSpecial == true)
            {
                stampTypes.Add(FishStampType.FishReward_Special);
            }
            if (m_bStampBig == true)
            {
                stampTypes.Add(FishStampType.FishReward_Big);
            }
            FishStampType bossOrWild = m_bStampBoss ? FishStampType.Boss : FishStampType.Nil;
            // Any stamp at all, normal or boss, lets Action_Step3 run the stamp animation.
            if (stampTypes.Count != 0 || bossOrWild != FishStampType.Nil)
            {
                m_NewOrNewRecord = true;
            }
            InitStamp(stampTypes, bossOrWild);
        }
        #region 战绩显示

        string strFishLength;
        if (m_bTargetIsKey == false)
        {
            strFishLength = LocalizationFish.GetLengthOfFish(m_fSetFishLen);
        }
        else
        {
            strFishLength = "--- cm";
        }

        if (m_lblFishLengthNew == null)
        {
            Debug.LogError("--------m_lblFishLengthNew  is  null");
            return;
        }
        m_lblFishLengthNew.text = strFishLength; 
        m_lblFishNameNew.SetText(m_strSetFishID, true);

        //RankingPercent
        m_rankingPoint = Mathf.CeilToInt(m_fSetPoint);
        if (m_lblRankingNumNew == null)
        {
            Debug.LogError("------m_lblRankingNumNew  is  null");
            return;
        }
        m_lblRankingNumNew.text = m_rankingPoint.ToString();

        //ExpAndGold  经验值 && 金币
        // 兼容 瞬间 直接跳转到经验值 
        m_ExpValue = m_iSetExpBefore;
        // Exp animates from the catch's base reward to the reward with its bonuses. Example: 30 base
        // and 45 with bonuses gives m_ExpAddValue 15. Equal values mean no count-up.
        if (m_iSetExp == m_iSetExpBefore)
        {
            m_ExpAddValue = 0;
            m_ExpAdd = false;
        }
        else
        {
            m_ExpAddValue = m_iSetExp - m_iSetExpBefore;
            m_ExpAdd = true;
        }

        if (m_lblExpNew == null)
        {
            Debug.LogError("-------m_lblExpNew  is  null");
            return;
        }  

        if (m_ExpAdd && m_ExpAddValue != 0)
        {
            m_lblExpNew.text = string.Format("{0:n0}", (m_ExpValue + m_ExpAddValue));
        }
        else
            m_lblExpNew.text = string.Format("{0:n0}", m_ExpValue);
        // Gold follows the same rule as exp: the shown value starts at the base reward and the
        // difference is the bonus.
        m_GoldValue = m_iSetGoldBefore;
        if (m_iSetGold == m_iSetGoldBefore)
        {
            m_GoldAddValue = 0;
            m_GoldAdd = false;
        }
        else
        {
            m_GoldAddValue = m_iSetGold - m_iSetGoldBefore;
            m_GoldAdd = true;
        }

        if (m_lblGoldNew == null)
        {
            Debug.LogError("------m_lblGoldNew   is  null ");
            return;
        }
        if (m_GoldAdd && m_GoldAddValue != 0)
        {
            m_lblGoldNew.text = string.Format("{0:n0}", (m_GoldValue + m_GoldAddValue));
        }
        else
            m_lblGoldNew.text = string.Format("{0:n0}", m_GoldValue);
        SetGradeNew(_TargetFishInfo.m_iFishGrade);

        // The best record comes from UserInfo; when it is zero or less, "---" is shown.
        float idOldMaxLen = UserInfo.Instance.GetMyBestFish(m_strSetFishID);
        string strOldMaxLen;
        if (idOldMaxLen > 0)
        {
            strOldMaxLen = LocalizationFish.GetLengthOfFish(idOldMaxLen);
        }
        else
        {
            strOldMaxLen = "---";
        }
        if (m_lblOldMaxRecordLengthNew == null)
        {
            Debug.LogError("-------m_lblOldMaxRecordLengthNew  is  null ");
            return;
        }
        m_lblOldMaxRecordLengthNew.text = strOldMaxLen;

        #region Battle
        // Battle clears every stamp flag, and a non-fish catch clears all of them except boss.
        // This happens after the stamp clones are built, but before the rows are enabled and the
        // reward report is sent.
        if (_InGameInfo.IsBattleMode == true)
        {
            m_bStampNewfish = false;
            m_bStampNewrecord = false;
            m_bStampBig = false;
            m_bStampSpecial = false;
            m_bStampBoss = false;
        }
        else
        {
            if (IsFish() == false)
            {
                m_bStampNewfish = false;
                m_bStampNewrecord = false;
                m_bStampBig = false;
                m_bStampSpecial = false;
            }
            //Boss || Wild
            if (m_bStampBoss == true)
            {
                // Index map: 0 boss, 1 special, 4 big, 3 new record, 2 new fish.
                my_RatingTweenPositon[0].enabled = true;
                my_RatingTweenPositon[0].ResetToBeginning();
            }
            //special 
            if (m_bStampSpecial == true)
            {
                my_RatingTweenPositon[1].enabled = true;
                my_RatingTweenPositon[1].ResetToBeginning();
            }
            //big 
            if (m_bStampBig == true)
            {
                my_RatingTweenPositon[4].enabled = true;
                my_RatingTweenPositon[4].ResetToBeginning();
            }
            //newrecord 
            if (m_bStampNewrecord == true)
            {
                my_RatingTweenPositon[3].enabled = true;
                my_RatingTweenPositon[3].ResetToBeginning();
            }
            //newfish 
            if (m_bStampNewfish == true)
            {
                my_RatingTweenPositon[2].enabled = true;
                my_RatingTweenPositon[2].ResetToBeginning();

            }
            MoveTweenPositonSpritesize();
        }
        #endregion

        #endregion
        //兼容   教程模式，碰到钥匙的兼容性调整
        if (m_bSimpleUI == true)
        {
            m_btnNextForTut.gameObject.SetActive(true);
            m_btnPushAqua.gameObject.SetActive(false);
            m_btnSell.gameObject.SetActive(false);
            m_btnShare.gameObject.SetActive(false);
            m_ButtonPutBackpage.gameObject.SetActive(false);
            SetAquaGrowthInfo(false);
        }
        else
        {
            m_btnNextForTut.gameObject.SetActive(false);
            m_btnPushAqua.gameObject.SetActive(true);
            m_btnSell.gameObject.SetActive(true);
            m_btnShare.gameObject.SetActive(true);
            m_ButtonPutBackpage.gameObject.SetActive(false);
            if (m_objQuestMark != null)
            {
                m_objQuestMark.SetActive(false);
            }
            m_btnSell.isEnabled = true;

            // A key swaps the buttons for the backpack button alone. Any other non-fish item keeps
            // the aquarium button visible but disabled.
            if (IsFish() == false)
            {
                if (m_bTargetIsKey == true)
                {
                    m_btnSell.gameObject.SetActive(false);
                    m_btnShare.gameObject.SetActive(false);
                    m_btnPushAqua.gameObject.SetActive(false);//takeover
                    m_ButtonPutBackpage.gameObject.SetActive(true);
                    m_btnSell.isEnabled = false;
                    m_btnPushAqua.isEnabled = true;
                }
                else
                {
                    m_btnPushAqua.isEnabled = false;
                }
                SetAquaGrowthInfo(false);
            }
            else
            {
                SetAquaGrowthInfo(true);
                UpdateQuestMark();
            }
        }
        _Play(true);
    }

    /// <summary>
    /// Shows and restarts the first nStar rotation tweens and hides the rest. For example, nStar 3
    /// with five entries shows entries 0–2.
    /// </summary>
    void SetRareStarNew(int nStar)
    {
        for (int i = 0; i < my_TweenRotation.Length; i++)
        {
            bool enable = false;
            if (i < nStar)
            {
                enable = true;
            }
            my_TweenRotation[i].gameObject.SetActive(enable);
            my_TweenRotation[i].enabled = enable;
            if (enable == true)
            {
                my_TweenRotation[i].ResetToBeginning();
            }
        }
    }

    /// <summary>
    /// True only when the target carries no item ID and its landing type is 1.
    /// </summary>
    bool IsFish()
    {
        return TargetFishInfo.m_strFishItemID.Length > 0 == false && _TargetFishInfo.currentFish.m_iLandingType == 1;
    }

    /// <summary>
    /// 获取鱼的历史记录的最大值，不存在不更新
    /// </summary>
    float GetOldFishLength(string fishId)
    {
        float maxLen = 0f;
        List<float> recordList = new List<float>();
        foreach (FishingRecord record in UserInfo.Data.m_listRecord)
        {
            if (record.m_strFishID == fishId)
            {
                recordList.Add(record.m_fFishLength);
            }
        }
        foreach (float len in recordList)
        {
            if (len > maxLen)
            {
                maxLen = len;
            }
        }
        return maxLen;
    }

    /// <summary>
    /// Builds the reward report from the target info plus this panel's stamp flags, so flags
    /// cleared earlier are sent as false. The contest ID is always empty. A mission fish updates
    /// mission progress before the request is sent.
    /// </summary>
    void SendFishReward(bool iAquaOk)
    {
        FishingReqFishReward req = new FishingReqFishReward();
        req.m_strMapID = MapInfo.currentMap.m_strID;
        req.m_strFishID = _TargetFishInfo.currentFish.m_strID;
        req.m_fFightingTime = _TargetFishInfo.m_fRunTime;
        req.m_fFishLength = _TargetFishInfo.m_fFishLength;
        req.m_fFishPoint = _TargetFishInfo.m_iFishPoint;
        req.m_iAddExp = _TargetFishInfo.m_iFishExp;
        req.m_iAddGold = _TargetFishInfo.m_iFishGold;
        req.m_strAddItemID = TargetFishInfo.m_strFishItemID;
        req.m_bStampBoss = this.m_bStampBoss;
        req.m_bStampSpecial = this.m_bStampSpecial;
        req.m_bStampBigFish = this.m_bStampBig;
        req.m_bStampNewRecord = this.m_bStampNewrecord;
        req.m_bStampNewFish = this.m_bStampNewfish;
        req.m_bBoosterGold = _TargetFishInfo.m_bUseGoldBooster;
        req.m_iFishGrade = _TargetFishInfo.m_iFishGrade;
        
        //检查是否任务鱼
        req.m_bMissionFish = MissionInfo.CheckMissionFish();
        if(req.m_bMissionFish == true)
        {
            MissionInfo.UpdateGotFish();
			MissionInfo.m_bUpdateUI = true;
        }

        string strContestID = string.Empty;
        req.m_strContestID = strContestID;

        PhantomOfService.Instance.SendRequest(req, (FishingResFishReward res) =>
        {
            // On failure only a message is shown. On success, the aquarium quest is updated only
            // after the lesson has ended and when the fish went into a tank. The catch count then
            // rises, the game saves, and input is locked briefly.
            if (res.IsReturnFail == true)
            {
                ViewTiny_Common.InstantiateSimple("_Aqua_AddFishFail", true);
            }
            else
            {
                if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd && iAquaOk == true && iAquaOk == true)
                {
                    UserInfo.UpdateQuest_AquaPushFish(_TargetFishInfo.currentFish.m_strID);
                }
                UserInfo.PlayData.m_iCatchCount++;   
                SoundManager.Instance.PlayUISound(UI_SOUND.RewardFocus);
                UserInfo.Save();
                ViewMask.Instance.LockSecondAndWaiting(1);
            }
        });
    }
    /*!
    养成456 || 熟成
    */
    void SetAquaGrowthInfo(bool bShow)
    {
        FishData fishData = BaseGameData.GetFish(m_strSetFishID);

        int currentRealGold = BaseGameData.GetGrowthGoldPerGrade(_TargetFishInfo.m_iFishGrade, fishData);
        int maxRealGold = _TargetFishInfo.m_iFishGold + fishData.m_iGrowthMax * currentRealGold;

        Color tempColor = Color.white;
        string tempString = null;
        bool isCash = false;
        if (bShow == false)
        {
            tempColor = Color.white;
            tempString = "---";
        }
        else
        {
            if (BaseGameData.IsFish(m_strSetFishID) == true)
            {
                if (fishData.m_iGrowthCompleteCash > 0)
                {
                    tempColor = ShopInfo.colorCash_OnDarkBG;
                    tempString = LocalizationFish.GetRealCurrency(fishData.m_iGrowthCompleteCash);
                    isCash = true;
                }
                else
                {
                    if (maxRealGold > 0)
                    {
                        tempColor = ShopInfo.colorGold_OnDarkBG;
                        tempString = LocalizationFish.GetRealCurrency(maxRealGold);
                    }
                    else
                    {
                        tempColor = Color.white;
                        tempString = "---";
                    }
                }

            }
        }
        m_sprMaxGrowGoldIcon.spriteName = isCash == true ? "iconCash2" : "iconGold2";
        if (m_lblMaxGrowGoldNew == null)
        {
            Debug.LogError("-----m_lblMaxGrowGoldNew  is  null");
            return;
        }
        m_lblMaxGrowGoldNew.text = tempString;
        SetRareStarNew(fishData.m_iRareRate);
    }

    #region 苦逼代码
    // 兼容一下特效，感觉可能会导致闪烁情况
    void SetRareStar(int star)
    {
        ShowG(m_StarGrid);
        ShowG(m_StarGridPhantom);

        for (int i = 0; i < m_gridChilds.size; i++)
        {
            m_gridChilds[i].gameObject.SetActive(i < star);
            m_gridPhantomChilds[i].gameObject.SetActive(i < star);
        }
        m_StarGrid.repositionNow = true;
        m_StarGridPhantom.repositionNow = true;
    }

    /// <summary>
    /// Runs at most once, because the "BossFail" marker is checked first and written once the
    /// checks pass. It requires catching a specific fish while a specific quest is running on the
    /// current map. It then shows a present dialog and adds the rod with random options and an
    /// upgrade level of 1–5; the int range excludes 6.
    /// </summary>
    void GiveFirstStagePresent()
    {
        if (UserInfo.GetFirstEnter("BossFail") != null) return;
        //美人鱼大结局
        if (_TargetFishInfo.currentFish.m_strID != "Fish_01_01_07") return;

        QuestDataAndParam quest = QuestInfo.Instance.GetQuestRunning_MapId(MapInfo.currentMap.m_strID);//Map_01_01

        //通过检查当前地图是否为第一关，捕获的鱼是否任务鱼

        if (quest == null) return;
        if (quest.m_data.m_strID != "Q01010_05") return;//捕获boss---任务 
        UserInfo.Instance.AppendFirstEnter("BossFail");

        //通常触发的是通关任务，目前限制：没有鱼的条件
        string mapid = MapInfo.currentMap.m_strID;
        ShopItemData shopItem = ShopItemData.Create("Rod_12");

        bool isCash = !(shopItem.m_iCashPrice == 0);
        bool isGold = !(shopItem.m_iGoldPrice == 0);
        long nItemUID = shopItem.m_nItemUID;

        ViewTiny_ShopBuy viewBuy = ViewTiny_ShopBuy.Instantiate();
        viewBuy.TitleName = "LimitExperience";
        viewBuy.ContentsText = LocalizationFish.Get("Accesspresented", LocalizationFish.Get(mapid + "_Name"), LocalizationFish.Get(shopItem.m_strItemID));
        viewBuy.ButtonNormal = "_Confirm";


        viewBuy.Init(1, shopItem.m_iGrade, shopItem.m_strIcon);
        #region Delegate
        viewBuy.ActHide = delegate(ViewTiny_ShopBuy a)
        {
        };
        viewBuy.ActJudge = delegate(ViewTiny_ShopBuy.ButtonType b)
        {
            viewBuy.Hide();
        };
        #endregion
        viewBuy.TryShow();
        FishingItem fi = new FishingItem()
        {
            m_strItemID = shopItem.m_strItemID,
            m_strAttr = BaseGameData.GetRandomRodOption(shopItem.m_iGrade),
            m_iUpgrade = UnityEngine.Random.Range(1, 6),
            m_iCount = shopItem.m_iBuyCount

        };
        UserInfo.Instance.AddItem_Enhance(fi);
    }

    #region QuestMark
    /// <summary>
    /// The marker shows when a running "acvarist" quest with an "entry" condition on this map
    /// (compared case-insensitively) has all its targets met, or targets this fish and is not yet
    /// complete. Otherwise an existing marker is hidden.
    /// </summary>
    void UpdateQuestMark()
    {
        List<QuestDataAndParam> arrQuest = QuestInfo.Instance.GetQuestList_Running();
        bool isShow = false;
        string curMapId = MapInfo.currentMap.m_strID;

        foreach (QuestDataAndParam quest in arrQuest)
        {
            if (quest.m_data.m_strCategory == "acvarist"
                && quest.m_data.m_strPerformCondition == "entry"
                && string.Compare(curMapId, quest.m_data.m_strMap, true) == 0)
            {
                if (quest.CheckTargetAll() == true)
                {
                    isShow = true;
                    break;
                }
                if (quest.CheckPerformTarget(_TargetFishInfo.currentFish.m_strID) == true
                    && quest.IsComplete == false)
                {
                    isShow= true;
                    break;
                }
            }
        }
        if (isShow == false)
        {
            if (m_objQuestMark != null)
            {
                m_objQuestMark.SetActive(false);
            }
            return;
        }

        m_objQuestMark = UnityUtil.LoadQuestMark(m_btnPushAqua.transform, new Vector3(85.71f, 49f, 0.0f));
        m_objQuestMark.SetActive(true);
    }
    #endregion

    #endregion

    #endregion


}
