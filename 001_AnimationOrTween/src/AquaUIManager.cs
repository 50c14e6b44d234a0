/*
 * Runs the in-aquarium screen. Awake hides the background aquarium UI, then creates or fetches the
 * sale, top, list, switch, fish-info and progress views and routes their callbacks back into this
 * manager. Clicking a fish goes through OnAquaItemClick, which records the index in m_nCurSel,
 * shows the info and progress panels and hides the sale panel. While a fish stays selected, Update
 * refreshes those panels every frame from UserInfo.m_AquaData. Moving or selling a fish first
 * clears the selection through OnCurFishMovedOrSaled, then unloads the fish from the scene and
 * rebuilds the list; OnSceneEscape tears everything down and leaves the scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Aquarium;

public class AquaUIManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake to the most recently awakened instance.
    /// </summary>
    public static AquaUIManager Instance;

    /// <summary>
    /// InitBtn creates m_UIFishInfor, m_UIFishPro and m_UISwitch only when they are still null, so
    /// a reference already set on the component is kept.
    /// </summary>
    public View_FishInfor m_UIFishInfor = null;
    public UI_InAquarium m_UIInAqua = null;
    public View_FishProgress m_UIFishPro = null;
    public View_SaleAllFish m_UISale = null;
    public View_AquaSwitch m_UISwitch = null;
    public View_AquariumTop m_UITop = null;
    public UI_MoveToOtherAqua m_UIMoveToAqua = null;

    /// <summary>
    /// True while the overlay (top bar, switch button, fish list) is visible. OnSwitch flips it,
    /// and while it is false Update reopens the overlay on a new touch.
    /// </summary>
    public bool m_bShowUI = true;

    /// <summary>
    /// Index of the fish whose info and progress panels are showing, or -1 when none. UpdateUI does
    /// nothing while it is negative.
    /// </summary>
    private int m_nCurSel = -1;

    void Awake( )
    {
        Instance = this;
        //低端机消耗内存过大  先把背后的关闭
        UI_Aquarium.Instance.Out(Pose.Fast);

        // The sale panel is created and shown first, so it is visible while no fish is selected.
        // Its three callbacks are: sell fish at full growth, sell every fish, and open the rename
        // dialog.
        m_UISale = IViewInner.InstantiateIt(VIEWType.View_SaleAllFish.ToString()) as View_SaleAllFish;
        m_UISale.In();
        m_UISale.SetCallBack(
            delegate()
            {
                OnSaleAll(true);
            },
            delegate()
            {
                OnSaleAll(false);
            }
            , delegate()
            {
                ChangeNames();
            }
            );

        // The top bar comes from the scene UI pool. HideAll only sends it out and deactivates it,
        // unlike the instantiated views it destroys.
        m_UITop = UI_ViewPool.Instance.GiveSceneUI("View_AquariumTop") as View_AquariumTop;
        m_UITop.SetCall(() =>
            {
                OnSceneEscape();
            });

        m_UIInAqua = IViewInner.InstantiateIt(VIEWType.UI_InAquarium.ToString()) as UI_InAquarium;
        m_UIInAqua.Show();
        m_UIInAqua.SetItemClickCall(
            (int nID) =>
            {
                // The shared AquaCurData.m_nCurSel is written before the click is checked, so it
                // holds the clicked index even when OnAquaItemClick rejects it. The list view
                // receives OnAquaItemClick's result.
                AquaCurData.m_nCurSel = nID;

                bool bRet = OnAquaItemClick(nID);

                return bRet;
            });
        m_UIInAqua.SetCloseBtnCall(
            (bool bCheck) =>
            {
                OnCloseBtn(bCheck);
            });

        // Fills the list for the current aquarium id. The same call runs again after every move or
        // sale to rebuild it.
        m_UIInAqua.Init(AquaCurData.m_strCurAquaID);

        // Creates the switch, fish-info and progress views that OnAquaItemClick and OnCloseBtn
        // use.
        InitBtn();
    }

    //AquaMg 场景返回时的入口
    public void OnSceneEscape()
    {
        // Destroys or hides every view this manager owns, then sets the restore flag, disposes the
        // aquarium scene manager if one exists, switches to the scene type stored in
        // AquaCurData.m_eLastType and forces a garbage collection.
        HideAll();

        UISceneManager.Instance.m_bRestoreAquaUI = true;

        if (AquaSceneManager.Instance != null)
        {
            AquaSceneManager.Instance.OnDestroy();
        }

        UISceneManager.Instance.ChangeScene(AquaCurData.m_eLastType);

        GC.Collect();

    }

    void Update( )
    {
        // This is checked every frame, so the camera drops back to depth 11 as soon as the popup
        // queue empties.
        if (TinyPanelMgr.QueueSize > 0) //弹出弹出框上升UICamera
        {
            ChangeUICameraDepth(true);
        }
        else
        {
            ChangeUICameraDepth(false);
        }

        //update ui
        UpdateUI();

        //check click fish
        bool bClicked = false;
        Ray ray = new Ray(Vector3.zero, Vector3.zero);
        Vector3 pos = Vector3.zero;

        //for multi touch
        if (Input.touchCount > 0)
        {
            // Only touch input counts, and only the first touch in the frame it begins. Mouse
            // clicks never set bClicked.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                bClicked = true;

                pos = Input.GetTouch(0).position;
                ray = Camera.main.ScreenPointToRay(pos);
            }
        }

        // While the overlay is hidden, a new touch anywhere brings it back through OnSwitch. While
        // the overlay is shown, this check ignores touches.
        if (bClicked && !m_bShowUI)
        {
            OnSwitch();
            return;
        }
    }

    void OnCurFishMovedOrSaled(bool bRemove)
    {
        // Does nothing when no fish is selected. Otherwise it drops the selection, unchecks the
        // list item by passing -1, hides the 3D fish info and swaps the info and progress panels
        // back for the sale panel. bRemove additionally removes the fish info camera's first
        // chain.
        if (m_nCurSel > -1)
        {
            MarkMgr.Instance.ReStart();

            m_nCurSel = -1;
            m_UIInAqua.EnableItemCheck(m_nCurSel);

            if (iQuariumFishInfoCamera.Instance != null)
            {
                iQuariumFishInfoCamera.Instance.HideFishInfo();

                if (bRemove)
                {
                    iQuariumFishInfoCamera.Instance.RemoveFirstChain();
                }
            }

            m_UIFishInfor.Out();
            m_UIFishPro.Out();

            m_UISale.In();
        }
    }

    bool OnAquaItemClick(int nID)
    {
        // Clicking the fish that is already selected returns false and changes nothing.
        if (m_nCurSel == nID)
        {
            return false;
        }

        bool bCash;
        int nCurMoney, nTotalMoney;
        int nPro = 0;
        // If GetCurMoney or ShowFishInfo returns false, the click is rejected before any panel
        // changes, and the previous selection stays in place.
        bool bRet = UserInfo.m_AquaData.GetCurMoney(AquaCurData.m_strCurAquaID, nID, out bCash, out nCurMoney, out nPro);
        
        if (!bRet)
        {
            return false;
        }

        // nID indexes the current aquarium's fish list directly, so it must be within ListAqua's
        // range.
        BCryptList<FishingAquaFish> ListAqua = UserInfo.m_AquaData.GetAquaData(AquaCurData.m_strCurAquaID);
        FishingAquaFish objData = ListAqua[nID];
        bRet = iQuariumFishInfoCamera.Instance.ShowFishInfo(objData.m_strDate, objData.m_strFishID, 0);

        if (!bRet)
        {
            return false;
        }

        //fish info
        m_UIFishInfor.Init(nID, bCash, nCurMoney);
        // In() runs only when a panel isn't already running. Switching from one fish to another
        // therefore re-initialises the open panels without bringing them in again.
        if (!m_UIFishInfor.Running)
        {
            m_UIFishInfor.In();
        }

        //fish progress
        UserInfo.m_AquaData.GetTotalMoney(AquaCurData.m_strCurAquaID, nID, out bCash, out nTotalMoney);
        m_UIFishPro.Init(bCash);
        if (!m_UIFishPro.Running)
        {
            m_UIFishPro.In();
        }

        // The sale panel stays hidden while a fish is selected. OnCurFishMovedOrSaled brings it
        // back.
        if (m_UISale.Running)
        {
            m_UISale.Out();
        }

        // The selection is recorded only after both panels are set up, so UpdateUI starts
        // refreshing them from the next frame.
        m_nCurSel = nID;

        SoundManager.Instance.PlayUISound(UI_SOUND.UI_SOUND_BTN);

        //游戏数据统计
        DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua, DataEyeSDK.EventBagParam_ShowItem);

        return true;
    }

    void UpdateUI()
    {
        // Called from Update every frame. It re-reads the selected fish's current value, total
        // value, progress and remaining time.
        if (m_nCurSel < 0)
        {
            return;
        }

        bool bCash;
        int nCurMoney, nTotalMoney;
        int nPro = 0;
        bool bRet = UserInfo.m_AquaData.GetCurMoney(AquaCurData.m_strCurAquaID, m_nCurSel, out bCash, out nCurMoney, out nPro);

        if (!bRet)
        {
            return;
        }

        // Each panel is refreshed only while its GameObject is active.
        if (m_UIFishInfor != null && m_UIFishInfor.gameObject.activeSelf)
        {
            m_UIFishInfor.UpdateIt(bCash, nCurMoney);
        }

        if (m_UIFishPro != null && m_UIFishPro.gameObject.activeSelf)
        {
            UserInfo.m_AquaData.GetTotalMoney(AquaCurData.m_strCurAquaID, m_nCurSel, out bCash, out nTotalMoney);
            string strTime = string.Empty;
            int nLeftTime = 0;
            int nTotalTime = 0;
            int nDay;
            int nHour;
            int nMinute;

            UserInfo.m_AquaData.GetCurTimeLeft(AquaCurData.m_strCurAquaID, m_nCurSel, out nLeftTime, out nTotalTime);

            // The time values are split as minutes. For example, nLeftTime 1565 gives nDay 1
            // (1565/1440), then 125 minutes remain, giving nHour 2 and nMinute 5. A negative
            // nLeftTime leaves strTime empty.
            if (nLeftTime >= 0)
            {
                nDay = nLeftTime / (24 * 60);
                nHour = (nLeftTime % (24*60)) / 60;  
                nMinute = (nLeftTime % (24 * 60)) % 60;

                strTime = LocalizationFish.Get("*FishRemainTime", nDay, nHour, nMinute, nTotalTime);

                // Leading parts of the localized text are cut as they reach zero. Under one day,
                // everything up to the first '/' plus one more character is dropped. Under one
                // hour, the text up to the next space also goes, and under one minute, one more
                // space-separated part goes.
                if (nDay < 1)
                {
                    strTime = GetArrayEndString(strTime, '/', 1);

                    if (nHour < 1)
                    {
                        strTime = GetArrayEndString(strTime, ' ');

                        if (nMinute < 1)
                        {
                            strTime = GetArrayEndString(strTime, ' ');
                        }
                    }
                }
            }

            m_UIFishPro.UpdateIt(nPro, bCash, nTotalMoney, nCurMoney, strTime);
        }
    }

    /// <summary>
    /// Returns the text after the first ch, skipping nOffset more characters, with every '/'
    /// removed whatever ch is. If ch does not occur, the input is returned unchanged. Example: "a/
    /// b/c" with '/' and offset 1 has a first part of length 1, so the substring starts at 3,
    /// giving "b/c" and then "bc".
    /// </summary>
    string GetArrayEndString(string strContent, char ch, int nOffset = 0)
    {
        string strRetValue = string.Empty;
        string[] strArray = strContent.Split(ch);
        int len = strArray.Length;
        if (len > 1)
        {
            int nPreLen = strArray[0].Length;
            strRetValue = strContent.Substring(nPreLen + 1 + nOffset, strContent.Length - nPreLen - 1 - nOffset);
            strRetValue = strRetValue.Replace("/", string.Empty);
        }
        else
        {
            strRetValue = strContent;
        }
        return strRetValue;
    }
    /// <summary>
    /// Each view is created only if its field is null. Repeated calls reuse the views that exist
    /// and recreate those that HideAll has nulled.
    /// </summary>
    void InitBtn()
    {
        if (m_UISwitch == null)
        {
            m_UISwitch = IViewInner.InstantiateIt(VIEWType.View_AquaSwitch.ToString()) as View_AquaSwitch;
            m_UISwitch.SetClickCallBack(() =>
            {
                OnSwitch();
            });
        }
        if (m_UIFishInfor == null)
        {
            m_UIFishInfor = IViewInner.InstantiateIt(VIEWType.View_FishInfor.ToString()) as View_FishInfor;
            // The info panel's move and sell buttons call OnMoveAqua and OnSaleFish with the index
            // the panel was last initialised with.
            m_UIFishInfor.SetBtnClickCall(
                (int nIndex) =>
                {
                    OnMoveAqua(nIndex);
                },
                (int nIndex) =>
                {
                    OnSaleFish(nIndex);
                });
        }
        if (m_UIFishPro == null)
        {
            m_UIFishPro = IViewInner.InstantiateIt(VIEWType.View_FishProgress.ToString()) as View_FishProgress;
        }
    }

    void OnMoveAqua(int nIndex)
    {
        // The move dialog is fetched from the tiny-UI pool once and reused after that.
        if (m_UIMoveToAqua == null)
        {
            m_UIMoveToAqua = UI_ViewPool.Instance.GiveTinyUI(VIEWType.UI_MoveToOtherAqua, CustomPrefix.InAquarium) as UI_MoveToOtherAqua;
        }

        // The first callback is empty. The second receives a string, which is passed to UnloadFish
        // to remove that fish from the scene.
        m_UIMoveToAqua.Init(delegate()
        {
        },
        delegate(string strData)
        {
            // The selection is cleared before the fish is unloaded and the list rebuilt, because
            // the index it holds would point at a different entry afterwards.
            OnCurFishMovedOrSaled(true);

            AquaSceneManager.Instance.m_InAquaProc.UnloadFish(strData);

            m_UIInAqua.Init(AquaCurData.m_strCurAquaID);

            //游戏数据统计
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua, DataEyeSDK.EventBagParam_MoveFish);

        });

        m_UIMoveToAqua.Show();
    }

    void OnSaleFish(int nIndex)
    {
        bool bCash;
        int nCurMoney;
        int nPro = 0;
        // The price is the fish's current value, counted as cash when bCash is true and as gold
        // otherwise. The other currency stays 0.
        UserInfo.m_AquaData.GetCurMoney(AquaCurData.m_strCurAquaID, nIndex, out bCash, out nCurMoney, out nPro);

        int nSoldGold = 0;
        int nSoldCash = 0;

        if (bCash)
        {
            nSoldCash = nCurMoney;
        }
        else
        {
            nSoldGold = nCurMoney;
        }

        BCryptList<FishingAquaFish> ListAqua = UserInfo.m_AquaData.GetAquaData(AquaCurData.m_strCurAquaID);
        FishingAquaFish objData = ListAqua[nIndex];
        string strName = LocalizationFish.Get(objData.m_strFishID, true);
        string strContent = LocalizationFish.Get("_Aqua_SellFishDESC", strName);

        UI_SaleAquarium view = UI_ViewPool.Instance.GiveTinyUI(VIEWType.View_SaleAquarium, CustomPrefix.Aquarium) as UI_SaleAquarium;
        view.In(Aquarium.Pose.Nil);
        view.Init(nSoldGold, nSoldCash, strContent, string.Empty);
        // Cancel does nothing. On confirm the value is read again, so the amount sent is the
        // fish's value at confirmation, while the dialog shows the value from when it opened.
        // objData was captured when the dialog opened, and its m_strDate identifies the fish to
        // unload.
        view.SetCallBack(
            delegate()
            {
            },
            delegate()
            {
                OnCurFishMovedOrSaled(true);

                // A single sale goes through the same SaleAllFish message as bulk sales, with a
                // one-element index list.
                List<int> SaleList = new List<int>();
                SaleList.Add(nIndex);
                UserInfo.m_AquaData.GetCurMoney(AquaCurData.m_strCurAquaID, nIndex, out bCash, out nCurMoney, out nPro);
                int nGold = 0;
                int nCash = 0;
                if (bCash)
                {
                    nCash += nCurMoney;
                }
                else
                {
                    nGold += nCurMoney;
                }
                                
                AquaSceneManager.Instance.m_InAquaProc.UnloadFish(objData.m_strDate);

                
                Singleton<MsgManager>.Instance.SaleAllFish(AquaCurData.m_strCurAquaID, SaleList, nGold, nCash);

                m_UIInAqua.Init(AquaCurData.m_strCurAquaID);

                //游戏数据统计
                DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua, DataEyeSDK.EventBagParam_SaleFish);

            });
    }

    void ChangeUICameraDepth(bool bUp)
    {
        // The camera is looked up by path under PreStart's object on every call. If it is not
        // found, the depth is left as it is. 11 is the normal depth and 13 the popup depth.
        GameObject obj = _TCommonFunc.FindChildInObject(PreStart.Instance.gameObject, "UI_Root/Camera", true);
        if (obj != null)
        {
            int nDepth = 11;
            if(bUp)  //弹出弹出框后上调uicamera层级, 以做出了弹出框效果
            {
                nDepth = 13;
            }
            obj.GetComponent<Camera>().depth = nDepth;
        }
    }

    void ChangeNames()
    {
        // After the rename, the callback refreshes the list's shared display through
        // UpdateAquaCommon.
        UI_NamesChange view = UI_ViewPool.Instance.GiveTinyUI(VIEWType.View_NamesChange, CustomPrefix.Aquarium) as UI_NamesChange;
        //语言切换后需要更新UI
        view.SetNamesChang(delegate()
        {
             m_UIInAqua.UpdateAquaCommon();
        });
        view.In(Aquarium.Pose.Nil);
        view.ShowIconByText();
    }

    void OnSaleAll(bool bMax)
    {
        int nTotalGold = 0;
        int nTotalCash = 0;
        // The totals are fixed when the dialog opens, and confirming sends them without
        // recomputing.
        List<int> listFishIDs = GetAllFish(bMax, out nTotalGold, out nTotalCash);

        if (listFishIDs.Count > 0)
        {
            UI_SaleAquarium view = UI_ViewPool.Instance.GiveTinyUI(VIEWType.View_SaleAquarium, CustomPrefix.Aquarium) as UI_SaleAquarium;
            view.In(Aquarium.Pose.Nil);

            string strTitleKey = LocalizationFish.Get("_Aqua_SellFish");
            string strContentKey = LocalizationFish.Get("_Aqua_SellAllDesc");
            if (bMax)
            {
                strTitleKey = LocalizationFish.Get("_Aqua_SellMaxTitle");
                strContentKey = LocalizationFish.Get("_Aqua_SellAllMaxDesc");
            }

            view.Init(nTotalGold, nTotalCash, strContentKey, strTitleKey);

            view.SetCallBack(
                delegate()
                {
                },
                delegate()
                {
                    OnCurFishMovedOrSaled(true);

                    SoundManager.Instance.PlayUISound(UI_SOUND.UI_SOUND_SELL);
                    BCryptList<FishingAquaFish> ListAqua = UserInfo.m_AquaData.GetAquaData(AquaCurData.m_strCurAquaID);
                    // The fish list is read once, and each chosen fish is unloaded from the scene
                    // by its m_strDate. After that, one SaleAllFish message carries every index
                    // together with both totals.
                    for (int i = 0; i < listFishIDs.Count; i++)
                    {
                        FishingAquaFish objData = ListAqua[listFishIDs[i]];
                        AquaSceneManager.Instance.m_InAquaProc.UnloadFish(objData.m_strDate);
                    }
                    Singleton<MsgManager>.Instance.SaleAllFish(AquaCurData.m_strCurAquaID, listFishIDs, nTotalGold, nTotalCash);

                    m_UIInAqua.Init(AquaCurData.m_strCurAquaID);

                    //游戏数据统计
                    if (bMax)
                    {
                        DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua, DataEyeSDK.EventAquaParam_SaleAllMax);
                    }
                    else
                    {
                        DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua, DataEyeSDK.EventAquaParam_SaleAll);
                    }

                });
        }
        else
        {
            // With nothing to sell, a notice popup is shown. The camera is raised for it and
            // lowered again when the popup is hidden or confirmed.
            ChangeUICameraDepth(true);
            ViewTiny_Common view = ViewTiny_Common.InstantiateIt();
            view.m_lblContent.SetText("_Aqua_NoSell", true);
            view.m_btnYes1.Text.SetText("_Confirm", true);
            view.ActHide = delegate(ViewTiny_Common popupTemp)
            {
                ChangeUICameraDepth(false);
            };
            view.ActJudge1 = delegate(ViewTiny_Common popupTemp, bool yes)
            {
                ChangeUICameraDepth(false);
                view.Hide();
            };

            view.m_btnNo.gameObject.SetActive(true);

            view.Show();
        }
    }

    /// <summary>
    /// With bMax, only fish whose progress is exactly 100 are chosen; otherwise every fish is. Each
    /// chosen fish's value goes to cash or gold by its bCash. Example: gold 100 at 100%, cash 5 at
    /// 40% and gold 30 at 100% give [0,2] with gold 130 and cash 0 under bMax, or [0,1,2] with gold
    /// 130 and cash 5 without it.
    /// </summary>
    List<int> GetAllFish(bool bMax, out int nTotalGold, out int nTotalCash)
    {
        List<int> listFishIDs = new List<int>();
        nTotalGold = 0;
        nTotalCash = 0;

        bool bCash;
        int nCurMoney;
        int nPro = 0;
        BCryptList<FishingAquaFish> ListAqua = UserInfo.m_AquaData.GetAquaData(AquaCurData.m_strCurAquaID);
        int nCount = ListAqua.Count;

        for (int i = 0; i < nCount; ++i)
        {
            UserInfo.m_AquaData.GetCurMoney(AquaCurData.m_strCurAquaID, i, out bCash, out nCurMoney, out nPro);
            if (bMax)
            {
                if (nPro == 100)
                {
                    listFishIDs.Add(i);

                    if (bCash)
                    {
                        nTotalCash += nCurMoney;
                    }
                    else
                    {
                        nTotalGold += nCurMoney;
                    }
                }
            }
            else
            {
                listFishIDs.Add(i);

                if (bCash)
                {
                    nTotalCash += nCurMoney;
                }
                else
                {
                    nTotalGold += nCurMoney;
                }
            }
            
        }
        
        return listFishIDs;
    }

    void OnCloseBtn(bool bCheck)
    {
        // Opening or closing the list always drops the current fish selection first, without
        // removing a chain.
        OnCurFishMovedOrSaled(false);

        PlayAnimation(bCheck);
        InitBtn();
        // Opening the list (bCheck true) plays the show animation, hides the switch button and
        // shows the sale panel. Closing plays the hide animation and does the reverse.
        ShowTinyUI(m_UISwitch, !bCheck);
        //语言版本没有出售指定品质的鱼, 不按品质出鱼
        ShowTinyUI(m_UISale, bCheck);

        if (bCheck)
        {
            //游戏数据统计
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua, DataEyeSDK.EventBagParam_OpenList);
        }
        else
        {
            //游戏数据统计
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua, DataEyeSDK.EventBagParam_CloseList);
        }
    }

    void PlayAnimation(bool bShow)
    {
        string strAni = "UI_InAquariumHide";
        if (bShow)
        {
            strAni = "UI_InAquariumShow";
        }
        m_UIInAqua.gameObject.GetComponent<Animation>().Play(strAni);
    }

    void OnSwitch()
    {
        // Shows or hides the top bar, the switch button and the fish list object together,
        // following the new m_bShowUI.
        m_bShowUI = !m_bShowUI;
        ShowSceneUI(m_UITop, m_bShowUI);
        ShowTinyUI(m_UISwitch, m_bShowUI);
        m_UIInAqua.gameObject.SetActive(m_bShowUI);
        
        //游戏数据统计
        if (m_bShowUI)
        {
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua, DataEyeSDK.EventBagParam_OpenAllUI);
        }
        else
        {
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua, DataEyeSDK.EventBagParam_CloseAllUI);
        }
    }

    /// <summary>
    /// Views passed here use In/Out with no pose. ShowSceneUI below uses Pose.Fast for scene views.
    /// </summary>
    void ShowTinyUI( IViewInner objUI, bool bVisible )
    {
        if (bVisible)
        {
            objUI.In();
        }
        else
        {
            objUI.Out();
        }
    }

    void ShowSceneUI(IView_UI objUI, bool bVisible )
    {
        if (bVisible)
        {
            objUI.In(Pose.Fast);
        }
        else
        {
            objUI.Out(Pose.Fast);
        }
    }

    public void HideAll()
    {
        // Instantiated views are destroyed and their fields nulled, so InitBtn would create fresh
        // ones. The sale panel, top bar and move dialog are only sent out and deactivated.
        // m_UISale and m_UITop must be non-null, as Awake leaves them.
        if (m_UIFishPro != null)
        {
            Destroy(m_UIFishPro.gameObject);
            m_UIFishPro = null;
        }

        if (m_UIFishInfor != null)
        {
            Destroy(m_UIFishInfor.gameObject);
            m_UIFishInfor = null;
        }

        if (m_UIInAqua != null)
        {
            Destroy(m_UIInAqua.gameObject);
            m_UIInAqua = null;
        }

        if (m_UIFishPro != null)
        {
            Destroy(m_UIFishPro.gameObject);
            m_UIFishPro = null;
        }

        if (m_UISwitch != null)
        {
            Destroy(m_UISwitch.gameObject);
            m_UISwitch = null;
        }

        m_UISale.Out();
        m_UISale.gameObject.SetActive(false);

        m_UITop.Out(Pose.Fast);
        m_UITop.gameObject.SetActive(false);

        if (m_UIMoveToAqua != null)
        {
            m_UIMoveToAqua.Out(Pose.Fast);
            m_UIMoveToAqua.gameObject.SetActive(false);
        }
    }

}
