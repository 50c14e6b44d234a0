/*
 * Drives the in-game panel shown when a fish gets away, from setup to the follow-up fishing state.
 * GoOn is the entry point: it registers OnReverse to run when the panel is dismissed, then either
 * plays a one-time tutorial dialog, offers a gift panel, or goes straight to _RunForward.
 * _RunForward prepares the retry price, the retry button and a cloned fish model, then shows the
 * name, stars and animation. The quit and retry buttons set m_bReverseIsQuit and close the panel,
 * so _Reverse later either stands the player up or resumes reeling. The shop, backpack and chest
 * buttons snapshot the equipped gear first and reapply equipment only if it changed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Security.Cryptography;

public class ViewInGame_FailV2 : IView_Tiny
{
    private const int DESC_COUNT = 3;
    /// 放棄，離開房間
    public System.Action ActQuit;
    /// 前往背包
    public System.Action ActGoBackpack;
    /// 前往商店
    public System.Action ActGoShop;
    /// 再來一次
    public System.Action ActAgain;

    public System.Action ActIn_Once;
    
    public UIButton m_btnQuit;
    public UIButton m_btnGoBackPack;
    public UIButton m_btnGoShop;
    public UIButton m_btnAgain;
    public UIButton m_btnmore;
	public bool GoShopOrBag = true ;

    // 免費重試功能改為使用手機廣告支援
    private System.DateTime m_timeEscape;
    
    private int m_RetryJewel;

    private bool m_bReverseIsQuit = true;    // 是否為離開遊戲，用是來決定 返回 or 返回並重新開始釣魚

	public static int RetryJewel = 1;
    public static bool ResumeGame;

    private Shader m_shaderMobile;

    private bool m_VideoContinue;
    /// <summary>
    /// Video continue is offered only when the ad flag still allows it and SinglePay reports an
    /// available video ad; _Reverse clears the flag after one use.
    /// </summary>
    private bool GetVideoContinue()
    {
        return AdsParams.CanContinueWithVideoAds && Singleton<SinglePay>.Instance.HasVideoAds;
    }


    #region >>>>>>>> PrivateMember

    private bool bEventBinding = false;
    private long m_nOldRodUID;
    private long m_nOldReelUID;
    private long m_nOldLureUID;
    private long m_nOldLineUID;
    private bool isShowChest = true;
    private System.Collections.Generic.List<string> m_listDescTag = new List<string>();
    private InGameProc m_InGameProc;
    private GameObject m_goFish;
    private ParticleSystem m_particleBubble;
    private int m_nIndex = 1;
    private int m_nVerse = -1;
    private float tempOn;

    public Transform m_tmParentFish;
    public UISprite[] m_arrSprStar;
    public UILabel m_lblFishName;
    public UILabel m_lblFishLength;
    #endregion

    protected override void Awake()
    {
        // The setup below runs once per panel instance. It localizes the fixed labels, caches the
        // mobile shader that _ShowFishInfo puts on the fish, closes the main menu and wires each
        // button.
        base.Awake();
        TCommonFunc.SetText(this.gameObject, "Labelagain", "_Fishingagain");
        TCommonFunc.SetText(this.gameObject, "Labelmy", "_MenuMyBag");
        TCommonFunc.SetText(this.gameObject, "Labelshop", "_MenuShop");
        TCommonFunc.SetText(this.gameObject, "Labelchest", "_MainView_Gacha");
        TCommonFunc.SetText(this.gameObject, "Label88","_tryequip");
        m_shaderMobile = Shader.Find("Mobile/Diffuse");
        
        View_MenuMain.Instance._Out();

        EventDelegate.Add(m_btnQuit.onClick, () => { _Quit(); });
        EventDelegate.Add(m_btnGoBackPack.onClick, () => { _GoBackpack(); });
        EventDelegate.Add(m_btnGoShop.onClick, () => { _GoShop(); });
        EventDelegate.Add(m_btnAgain.onClick, () => { _Again(); });
        // The chest button uses the same gear snapshot and restore as the shop. Its close callback
        // clears itself, so it runs only for this opening.
        EventDelegate.Add(m_btnmore.onClick, () =>
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.U_btn_MainUInextpage);
            OnBeforeShowUI();
            var panel = ViewTiny_TreasureChest.Instance;
            panel.m_actCloseView = () => 
            { 
                OnAfterShowUI();
                panel.m_actCloseView = null;
            };
            panel.m_iEntryIdxFromBoxBtn = 0;
            panel.In(Pose.Fast);
        });

    }

    #region >>>>>>>> UIEvent

    private void OnReverse()
    {
        // Started through PreStart rather than on this object, which lets the coroutine keep
        // running after mGo is deactivated.
        PreStart.GoCoroutine(_Reverse());
    }
    private IEnumerator _Reverse()
    {
        // Frees memory before play resumes. The loop polls the unload operation each frame until
        // its progress reaches 1, then waits a short 0.15 s.
        System.GC.Collect();
        var async = Resources.UnloadUnusedAssets();
        while (async.progress < 1f)
            yield return null;

        yield return new WaitForSeconds(0.15f);

        // m_bReverseIsQuit is true by default and after _Quit, and false only after an accepted
        // retry in _Again.
        if (m_bReverseIsQuit)
        {
            Singleton<LocalMsg>.Instance.ClearQuestTargetRatio();
            Singleton<InGameProc>.Instance.ChangeFishingState(FISHING_STATE.StandUp);
        }            
        else
        {
            if (m_VideoContinue)
            {
                // Waits until the seconds part of the time since the ad started is above 5.
                // Clearing the flag afterwards means GetVideoContinue returns false on the next
                // failure.
                yield return new WaitUntil(() => (DateTime.Now - m_timeEscape).Seconds > 5);
                AdsParams.CanContinueWithVideoAds = false;
            }
            Singleton<InGameProc>.Instance.ChangeFishingState(FISHING_STATE.Reel);
        }

        // Cleanup runs on both paths: the preview fish is destroyed, the bubbles are hidden and
        // the panel is deactivated.
        if (m_goFish != null)
        {
            Transform.DestroyImmediate(m_goFish);
            m_goFish = null;
        }
        if (m_particleBubble != null)
        {
            m_particleBubble.gameObject.SetActive(false);
        }
        this.mGo.SetActive(false);
    }

    #endregion

    #region >>>>>>>> CallBack

    public override void OnTinyEscape()
    {
        // The escape or back action is treated the same as pressing quit.
        _Quit();
    }

    #endregion

    public void GoOn()
    {
        // Registered before anything is shown, so whichever button closes the panel, OnReverse
        // then picks the follow-up state from m_bReverseIsQuit.
        mPanel.SetOnceAct_DisMissAfter(OnReverse);
        mGo.SetActive(false);
        m_bFromGift = false;

        // A one-time tutorial branch for one specific fish and quest. GetFirstEnter returns null
        // until _ExperienceQuit records "BossFail", so this branch runs at most once.
        if (UserInfo.GetFirstEnter("BossFail") == null && _TargetFishInfo.currentFish.m_strID == "Fish_01_01_07")
        {
            QuestDataAndParam currQuest = QuestInfo.Instance.GetQuestRunning_MapId(MapInfo.currentMap.m_strID);
            if (currQuest.m_data.m_strID == "Q01010_05")
            {
                NpcDialogUISytle npcPar = new NpcDialogUISytle(Dialog_Style.Style4, Dialog_InputType.Nouse_Touch, Dialog_ContentPlace.MaxRight, Dialog_NpcType.TinyClient2, 0.5f);
                View_DialogCtrl.Instance.ShowDialog_Custom("_Intro_BossFail", npcPar);
                View_DialogCtrl.Instance.ActHide = () =>
                {
                    PreStart.GoCoroutine(_ExperienceQuit());
                };
                return;
            }
        }

        // Gift choice by map page. On page 0 the IronRod gift comes first, then BlueprintIron once
        // IronRod is bought. Page 1 offers BlueprintFox only at level 16 or higher. Otherwise no
        // gift is shown.
        PayType giftType = PayType.Gift_Type_IronRod;
        bool showGift = false;
        if (!UserInfo.GiftData.GetGiftIsBuy(PayType.Gift_Type_IronRod) && WorldMapData.nSelMapPage == 0)
        {
            giftType = PayType.Gift_Type_IronRod;
            showGift = true;
        }
        else if (WorldMapData.nSelMapPage == 0)
        {
            if (!UserInfo.GiftData.GetGiftIsBuy(PayType.Gift_Type_BlueprintIron))
            {
                giftType = PayType.Gift_Type_BlueprintIron;
                showGift = true;
            }
        }
        else if (WorldMapData.nSelMapPage == 1 && !UserInfo.GiftData.GetGiftIsBuy(PayType.Gift_Type_BlueprintFox) && UserInfo.Data.m_iLevel >= 16)
        {
            giftType = PayType.Gift_Type_BlueprintFox;
            showGift = true;
        }

        if (showGift)
        {
            var panel = ViewTiny_FirstChest.Instance;
            panel.ShowGift(giftType);
            // When a gift panel is shown, the fail view starts only after that panel's ActJudge
            // callback. m_bFromGift then shortens the delay in _RunForward.
            panel.ActJudge = () =>
            {
                PreStart.GoCoroutine(_RunForward());
            };
            m_bFromGift = true;
            return;
        }
        PreStart.GoCoroutine(_RunForward());
    }

    #region >>>>>>>> Action

    private IEnumerator _ExperienceQuit()
    {
        // Recorded first so the tutorial branch in GoOn is skipped from now on. The item is then
        // built with a random rod option and a random upgrade from 1 to 5, since the int Range
        // upper bound is exclusive.
        UserInfo.Instance.AppendFirstEnter("BossFail");
        var rod0012 = new FishingItem()
        {
            m_strItemID = "Rod_12",
            m_strAttr = BaseGameData.GetRandomRodOption(4),
            m_iCount = 10,
            m_iUpgrade = UnityEngine.Random.Range(1, 6),
        };
        UserInfo.Instance.AddItem_Enhance(rod0012);
        // One frame passes between adding, equipping and refreshing the scene equipment. Equip
        // uses the m_nItemUID of the item that was just added.
        yield return null;
        UserInfo.Instance.Equip(rod0012.m_nItemUID);
        yield return null;
        m_InGameProc = Singleton<InGameProc>.Instance;
        SceneMgr_InGame.Instance.ChangeEquip(true);
        yield return null;
        // Named mode is switched on only the first time; after bHasNamedMode is set, IsNamedMode
        // is left alone.
        if (!_InGameInfo.bHasNamedMode)
        {
            _InGameInfo.bHasNamedMode = true;
            _InGameInfo.IsNamedMode = true;
        }
    }

    private void _Quit()
    {
        // Logs a cancelled retry with a zero amount before running the external quit callback.
        GoogleData.buy_life(EBuyLifType.Cancel, 0);
        SoundManager.Instance.PlayUISound(UI_SOUND.U_btn_back);

        if (ActQuit != null)
            ActQuit();

        m_bReverseIsQuit = true;
        // Stops the key wobble in Update before the panel closes.
        m_bStart = false;
        Out(Pose.Fast);
    }

    private void OnBeforeShowUI()
    {
        // Saves the four equipment UIDs so OnAfterShowUI can tell if the player changed gear in
        // the panel that opens next. The preview fish is hidden so it doesn't show over that
        // panel.
        m_nOldRodUID = UserInfo.Data.m_equipment.m_nRodUID;
        m_nOldReelUID = UserInfo.Data.m_equipment.m_nReelUID;
        m_nOldLureUID = UserInfo.Data.m_equipment.m_nLureUID;
        m_nOldLineUID = UserInfo.Data.m_equipment.m_nLineUID;

        if (m_goFish != null)
        {
            m_goFish.SetActive(false);
        }
        
    }
    private void OnAfterShowUI()
    {
        if (m_goFish != null)
        {
            m_goFish.SetActive(true);
        }
        // Equipment is refreshed only when at least one of rod, reel, lure or line changed. The
        // snapshot is updated first, so a second call with no further change does nothing.
        if (m_nOldRodUID != UserInfo.Data.m_equipment.m_nRodUID ||
            m_nOldReelUID != UserInfo.Data.m_equipment.m_nReelUID ||
            m_nOldLureUID != UserInfo.Data.m_equipment.m_nLureUID ||
            m_nOldLineUID != UserInfo.Data.m_equipment.m_nLineUID)
        {
            m_nOldRodUID = UserInfo.Data.m_equipment.m_nRodUID;
            m_nOldReelUID = UserInfo.Data.m_equipment.m_nReelUID;
            m_nOldLureUID = UserInfo.Data.m_equipment.m_nLureUID;
            m_nOldLineUID = UserInfo.Data.m_equipment.m_nLineUID;
            SceneMgr_InGame.Instance.ChangeEquip(false);
        }
    }

    private void _GoBackpack()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.U_btn_MainUInextpage);
        OnBeforeShowUI();

        // The hide callback clears itself after one use, so later shop closings elsewhere won't
        // run this view's restore.
        ShopInfo.Instance.m_delegateHide = () =>
        {
            OnAfterShowUI();
            ShopInfo.Instance.m_delegateHide = null;
        };
        ShopInfo.Instance.ShowGotoInMy(-9999, BagViewItemType.All);
    }
    private void _GoShop()
    {
        OnBeforeShowUI();
        m_InGameProc = Singleton<InGameProc>.Instance;
        SoundManager.Instance.PlayUISound(UI_SOUND.U_btnFail_shop);
        ShopInfo.Instance.m_delegateHide = () =>
        {
            OnAfterShowUI();
            ShopInfo.Instance.m_delegateHide = null;
        };
		// GoShopOrBag selects the shop's rod tab or the backpack. The backpack choice applies to
		// one press only, because the flag is reset to true afterwards.
		if (GoShopOrBag){
        ShopInfo.Instance.ShowGotoInShop(-9999, BagViewItemType.Rod);
        
		}else{
			ShopInfo.Instance.ShowGotoInMy(-9999, BagViewItemType.All);
			GoShopOrBag = true ;
		}
    }
    private void _Again()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.U_btnFail_OK);
        m_bStart = false;
        // ActAgain runs before the cost check, so it fires even when the player can't pay.
        if (ActAgain != null)
            ActAgain();
        // The retry goes ahead if the cash covers the price or a video ad is available; video
        // takes priority. For example, with price 3 and cash 2, a retry works only through video.
        if (UserInfo.Data.m_iCash >= m_RetryJewel || m_VideoContinue)
        {
            m_bReverseIsQuit = false;
            print(m_VideoContinue);
            if (m_VideoContinue)
            {
                GoogleData.buy_life(EBuyLifType.Video, 0);

                // This timestamp is what _Reverse waits on before resuming reeling. The panel
                // closes after 4 s instead of the fast pose.
                m_timeEscape = DateTime.Now;

                Singleton<SinglePay>.Instance.ShowVideoAds();
                Out(4f);
            }
            else
            {
                GoogleData.buy_life(EBuyLifType.Cash, m_RetryJewel);
                // Cash is spent by adding the negative price.
                Singleton<MsgManager>.Instance.AddCash(DataEyeSDK.LevelFail_Retry, -m_RetryJewel);
                Out(Pose.Fast);
            }

        }
        else
        {
            ViewTiny_Common.FastType_NotEnoughJewel();
        }
    }

    #endregion

    #region >>>>>>>> InfoLoading

    private void _ReadyToRun()
    {
        // The static default price is replaced by the price of the first fish entry on the current
        // map whose ID matches the escaped fish.
        m_RetryJewel = RetryJewel;
        foreach (var fish in MapInfo.currentMap.m_fishes)
        {
            if (fish.m_strFishID == _TargetFishInfo.currentFish.m_strID)
            {
                m_RetryJewel = fish.m_iRetryCashPrice;
                break;
            }
        }

        Transform tmSprIcon = m_btnAgain.transform.FindChild("sprIcon");

        // 決定顯示內容
        m_VideoContinue = GetVideoContinue();

        // The retry button shows either a TV icon with the free-video text, or a fixed 78×78 cash
        // icon with the price as its label.
        if (m_VideoContinue)
        {
            tmSprIcon.GetComponent<UISprite>().spriteName = "tv";
            tmSprIcon.GetComponent<UISprite>().MakePixelPerfect();
            string desc = LocalizationFish.Get("_FreeVideo", true);
            m_btnAgain.transform.FindChild("text").GetComponent<UILabel>().text = desc;
        }
        else
        {
            tmSprIcon.GetComponent<UISprite>().spriteName = "iconCash";
            tmSprIcon.GetComponent<UISprite>().width = 78;
            tmSprIcon.GetComponent<UISprite>().height = 78;
            tmSprIcon.localPosition = new Vector3(-70, 4, tmSprIcon.position.z);
            m_btnAgain.transform.FindChild("text").GetComponent<UILabel>().text = m_RetryJewel.ToString();
        }
        mGo.SetActive(true);


        // Any earlier preview clone is destroyed before a new copy of the in-game fish is made
        // under m_tmParentFish.
        if (m_goFish != null)
        {
            Transform.DestroyImmediate(m_goFish);
            m_goFish = null;
        }
        m_goFish = (GameObject)Transform.Instantiate(Singleton<InGameProc>.Instance.m_objFish);
        m_goFish.name = "FishView";
        Transform tmFish = m_goFish.transform;
        tmFish.parent = m_tmParentFish;
        float fScale = 1.0f;
        {
            // Keys are laid on their side by a 90° Z rotation and raised to y 55. Copper and
            // silver keys also shift 300 along x. Fish sit at y -35, turned -90° about Y. Both get
            // a uniform scale of 640, since fScale stays 1.
            if (BaseGameData.IsKey(_TargetFishInfo.currentFish.m_strID))
            {
                tmFish.localRotation = Quaternion.Euler(0, 0, 90);
                float fOffsetX = 0;
                if (BaseGameData.IsKey_Copper(_TargetFishInfo.currentFish.m_strID) 
                    || BaseGameData.IsKey_Silver(_TargetFishInfo.currentFish.m_strID))
                {
                    fOffsetX = 300;
                }
                tmFish.localPosition = new Vector3(fOffsetX, 55, 180);
            }
            else
            {
                tmFish.localPosition = new Vector3(0f, -35f, 180);
                tmFish.localRotation = Quaternion.Euler(0f, -90f, 0f);
            }
            tmFish.localScale = new Vector3(640f, 640f, 640f) * fScale;
        }
        // Kept hidden until _ShowFishInfo fills in the labels.
        m_goFish.SetActive(false);

        // The bubble effect is loaded once and reused on later failures. Its render queue of 3025
        // is above the fish material's 3020, so it draws after the fish.
        if (m_particleBubble == null)
        {
            // 背後噴氣泡
            GameObject particleContainer = Transform.Instantiate(Resources.Load("ParticleEffect/Prefab/shibai")) as GameObject;
            Transform tmContainer = particleContainer.transform;
            tmContainer.parent = m_tmParentFish;
            tmContainer.localPosition = new Vector3(0, 0, 100);
            
            m_particleBubble = tmContainer.GetChild(0).GetComponent<ParticleSystem>(); // 粒子效果
            m_particleBubble.GetComponent<Renderer>().material.renderQueue = 3025;
        }
        m_particleBubble.gameObject.SetActive(false);
    }

#endregion
    private bool m_bFromGift;

    private IEnumerator _RunForward()
    {
        // The view mask stays locked from setup until the panel has started its entry, blocking
        // input during the delay.
        ViewMask.Instance.Lock(true);
        mGo.SetActive(true);
        _ReadyToRun();
        // The wait is 0.45 s after a gift panel and 1.35 s otherwise.
        float waitTime = m_bFromGift ? 0.45f : 1.35f;
        yield return new WaitForSeconds(waitTime);

        // Picks an NPC description key by break reason. For SnagPow one of four variants is chosen
        // at random: Range(1, 5) gives 1 to 4, formatted as 01 to 04.
        m_eLineBreakReason = _TargetFishInfo.LastLineBreakReason;
        string desc00 = string.Empty;
        if (m_eLineBreakReason == _TargetFishInfo.LineBreakReason.InitPairBreak)
        {
            desc00 = LocalizationFish.Get("_LandingFail_NPCDesc_01");
        }
        else if (m_eLineBreakReason == _TargetFishInfo.LineBreakReason.HandleForceMax)
        {
            desc00 = LocalizationFish.Get("_LandingFail_NPCDesc_02");
        }
        else if (m_eLineBreakReason == _TargetFishInfo.LineBreakReason.SnagPow)
        {
            desc00 = LocalizationFish.Get(string.Format("_LandingFail_NPCDesc_03_{0:00}" , UnityEngine.Random.Range(1, 5)));
        }

        _ShowFishInfo();
        
        // ActIn_Once is cleared after it runs, so it fires only on the first showing following its
        // assignment.
        In(0.4f);
        yield return new WaitForSeconds(0.2f);
        if (ActIn_Once != null)
        {
            ActIn_Once();
            ActIn_Once = null;
        }
        
        if (UserInfo.LessonEnd) UserInfo.UpdateQuest_SkillUse();

        ViewMask.Instance.Lock(false);
    }

    public _TargetFishInfo.LineBreakReason m_eLineBreakReason;

    private void _ShowFishInfo()
    {
        // m_iRareRate sets how many stars show. With a value of 3 and five star sprites, indices 0
        // to 2 are active and the grid is told to repack them.
        int fish_level = _TargetFishInfo.currentFish.m_iRareRate;
        string fish_depth = string.Empty;
        string name = LocalizationFish.Get(_TargetFishInfo.currentFish.m_strID);
        bool IsKey = BaseGameData.IsKey(_TargetFishInfo.currentFish.m_strID);
        if (!IsKey)
        {
            fish_depth = LocalizationFish.GetLengthOfFish(_TargetFishInfo.m_fFishLength);
        }
        else
        {
            fish_depth = string.Empty;
        }

        for (int i = 0; i < m_arrSprStar.Length; i++)
        {
            m_arrSprStar[i].gameObject.SetActive(i < fish_level);
        }
        m_arrSprStar[0].transform.parent.GetComponent<UIGrid>().repositionNow = true;
        m_lblFishLength.text = fish_depth;
        m_lblFishName.text = name;
        m_goFish.SetActive(true);

        // 設置物件的圖層
        int guiLayer = LayerMask.NameToLayer("NGUI");
        m_goFish.layer = guiLayer;
        // A layer set on the root isn't passed to its children, so every transform in the clone,
        // the root included, is moved to the NGUI layer.
        foreach (Transform tm in m_goFish.GetComponentsInChildren<Transform>())
        {
            tm.gameObject.layer = guiLayer;
        }
        
        // Fish play their first animation looping at 0.7 speed; the added FishResumeAnim component
        // is given a callback that replays it. Keys have no animation and are wobbled in Update
        // instead.
        if (!IsKey)         // - 設定魚的動畫
        {
            m_bStart = false;
            Animation aniFish = m_goFish.transform.GetComponentInChildren<Animation>();
            aniFish.gameObject.AddComponent<FishResumeAnim>().ac = () =>
            {
                aniFish.Play(FishAni.strAni[0]);
            };
            aniFish.Play(FishAni.strAni[0]);
            aniFish[FishAni.strAni[0]].wrapMode = WrapMode.Loop;
            aniFish[FishAni.strAni[0]].speed = 0.7f;
        }
        else
        {
            m_bStart = true;
            m_fStartTime = 0;
        }

        // The material is switched to the mobile shader at queue 3020 so it sorts just below the
        // bubbles.
        var mat = _TCommonFunc.GetMaterial(m_goFish);
        if (mat != null)
        {
            mat.renderQueue = 3020;
            mat.shader = m_shaderMobile;
        }

        m_particleBubble.gameObject.SetActive(true);
        m_particleBubble.Play();
    }
    private bool m_bStart = false;
    private float m_fCur;
    private float m_fStartTime;
    private float m_fMax;

    /// <summary>
    /// Wobbles a key only while m_bStart is set. Four phases of 0.1875 s each (0.75 s per cycle)
    /// tilt X from 0 up to 6 and back, then 0 up to 7 and back, with Z fixed at 90 to match the
    /// key's pose. Halfway through phase 1, for example, 0.09375 / 0.1875 × 6 = 3°. On the frame
    /// where a phase wraps, the timer resets and the rotation isn't updated.
    /// </summary>
    void Update()
    {
        if (!m_bStart)
            return;
        float fDuration = 0.1875f;
        m_fStartTime += Time.deltaTime;
        if (m_fStartTime > fDuration)
        {
            m_fStartTime = 0;
            m_nIndex++;
            if (m_nIndex == 5)
            {
                m_nIndex = 1;
            }
        }
        else
        {
            if (m_nIndex == 1)
            {
                m_nVerse *= -1;
                m_fMax = 6;
                m_fCur = m_fStartTime / fDuration * m_fMax;
            }
            else if (m_nIndex == 2)
            {
                m_fCur = (fDuration - m_fStartTime) / fDuration * m_fMax;
            }
            else if (m_nIndex == 3)
            {
                m_nVerse *= -1;
                m_fMax = 7;
                m_fCur = m_fStartTime / fDuration * m_fMax;
            }
            else if (m_nIndex == 4)
            {
                m_fCur = (fDuration - m_fStartTime) / fDuration * m_fMax;
            }
            m_goFish.transform.localRotation = Quaternion.Euler(m_fCur, 0, 90);
        }
    }
}
