/*
 * A popup that offers to enlarge an aquarium. Init stores the aquarium ID. UpdateUI compares the
 * current aquarium definition with the next one, shows the slot increase, picks the currency and
 * price, and passes these to the price view and the shared aquarium view. The buy button sends
 * IncreaseAquaSize with the stored ID, currency and price. On success, a callback logs the unlock,
 * calls the optional handler set through SetBuyCall and closes the popup. The buy handler reads
 * the fields when it is clicked, so Init must have run first.
 */
using System;
using UnityEngine;

public class View_AquaIncreaseSize : IView_Tiny {
  private UIButton m_objClose;
  private string m_strAquaID;
  private int m_nPrice;
  private bool m_bCash;
  private Action<string> m_CallBack;

  protected override void Awake() {
    base.Awake();

    m_bDestroy = true;

    m_objClose = _TCommonFunc.FindChildInObject(gameObject, "btnClose")
                             .GetComponent<UIButton>();
    // EventDelegate.Set replaces any delegates already on onClick, so only this close handler
    // stays.
    EventDelegate.Set(m_objClose.onClick, delegate {
      SoundManager.Instance.PlayUISound(UI_SOUND.CLOSE_SOUND);
      Out(Pose.Fast);
    });

    UIButton btnBuy = _TCommonFunc.FindChildInObject(gameObject, "btnYes")
                                  .GetComponent<UIButton>();

    // m_strAquaID, m_bCash and m_nPrice are read at click time, so they hold the values from the
    // most recent Init.
    EventDelegate.Set(btnBuy.onClick, delegate {
      Singleton<MsgManager>.Instance.IncreaseAquaSize(m_strAquaID, m_bCash,
                                                      m_nPrice,
                                                      strNewAquaID => {
                                                        GoogleData
                                                            .ulock_aquarium(
                                                                            EAquaType
                                                                                .Extend,
                                                                            strNewAquaID,
                                                                            m_bCash,
                                                                            m_nPrice);

                                                        // The handler is optional; without SetBuyCall the
                                                        // purchase still logs and closes.
                                                        if (m_CallBack !=
                                                            null) {
                                                          m_CallBack(
                                                                     strNewAquaID);
                                                        }

                                                        OnTinyEscape();
                                                      });
    });
  }

  public void Show() {
    In();
  }

  private void UpdateUI() {
    var textTitle = _TCommonFunc.FindChildInObject(gameObject, "textTitle")
                                .GetComponent<UILabel>();
    textTitle.SetText("_AddSlot", true);

    SetTitleText(gameObject, "textTitle", "_AddSlot");
    var tfMain = _TCommonFunc.FindChildInObject(gameObject, "textContent")
                             .GetComponent<UILabel>();
    var tfSub = _TCommonFunc.FindChildInObject(gameObject, "textSubContent")
                            .GetComponent<UILabel>();
    // The next aquarium definition sets both the slot gain and the price.
    string strNextAquaID = UserInfo.m_AquaData.GetNextAquariumID(m_strAquaID);
    var curAquaData = BaseGameData.GetAquarium(m_strAquaID);
    AcvaristData nextAquaData = BaseGameData.GetAquarium(strNextAquaID);

    // Example: a current maximum of 10 and a next maximum of 12 give an increase of 2; the sub
    // text receives 10 and 12.
    int nIncreaseNum = nextAquaData.m_iMaxSize - curAquaData.m_iMaxSize;
    string strMain = LocalizationFish.Get("_BuyAqua_SlotDesc1", nIncreaseNum);
    int nSizelevel = nextAquaData.m_iMaxSize;
    string strSub = LocalizationFish.Get("*BuyAquaSlotDESC",
                                         curAquaData.m_iMaxSize, nSizelevel);
    tfMain.SetText(strMain, false);
    tfSub.SetText(strSub, false);


    // Reset first, so values from an earlier Init cannot carry over.
    m_bCash = false;
    m_nPrice = 0;

    // Cash wins whenever it is set. Cash 50 with gold 1000 gives a cash price of 50; cash 0 gives
    // a gold price of 1000.
    if (nextAquaData.m_iCashPrice > 0) {
      m_bCash = true;
      m_nPrice = nextAquaData.m_iCashPrice;
    } else {
      m_nPrice = nextAquaData.m_iGoldPrice;
    }
    var viewPrice = _TCommonFunc
        .FindChildInObject(gameObject, "View_FishValue")
        .GetComponent<View_FishValue>();

    viewPrice.Init(m_bCash, m_nPrice);

    var viewAqua = _TCommonFunc
        .FindChildInObject(gameObject, "View_AquaCommon")
        .GetComponent<View_AquaCommon>();
    // Gets the current aquarium's ID, not the next one's.
    viewAqua.Init(m_strAquaID);
  }

  public void Init(string strAqua) {
    m_strAquaID = strAqua;
    UpdateUI();
  }

  /// <summary>
  /// Only one handler is kept; a later call replaces the earlier one.
  /// </summary>
  public void SetBuyCall(Action<string> CallBack) {
    m_CallBack = CallBack;
  }
}
