/*
 * Shows one aquarium's name, icon and capacity figures. Awake finds the child widgets. The Name
 * label and the IconImg sprite are required, while the Number, NumberCurrent and NumberTo labels
 * are optional. Init reads the fish list for the aquarium ID and the aquarium definition. UpdateUI
 * then sets the name and icon, and SetCurNum fills whichever optional widgets exist. Init relies
 * on the components found in Awake and on m_Data, which SetCurNum also reads.
 */
using System;
using UnityEngine;

public class View_AquaCommon : IViewInner {
  private AcvaristData m_Data;
  private string m_strAquaID;


  #region Component

  private UILabel m_objName;
  private UILabel m_objNum;
  private UILabel m_lblNumCurrent;
  private UILabel m_lblNumTo;
  private UISprite m_objIcon;
  public UISprite m_progressBar;

  #endregion

  protected override void Awake() {
    base.Awake();

    // 获取组件
    if (_TCommonFunc
        .FindChildInObject(gameObject, "NumberCurrent")) {
      m_lblNumCurrent = _TCommonFunc
          .FindChildInObject(gameObject, "NumberCurrent")
          .GetComponent<UILabel>();
    }
    if (_TCommonFunc
        .FindChildInObject(gameObject, "NumberTo")) {
      m_lblNumTo = _TCommonFunc
          .FindChildInObject(gameObject, "NumberTo")
          .GetComponent<UILabel>();
    }
    m_objName =
        _TCommonFunc.FindChildInObject(gameObject, "Name")
                  .GetComponent<UILabel>();
    if (_TCommonFunc
        .FindChildInObject(gameObject, "Number")) {
      m_objNum = _TCommonFunc
          .FindChildInObject(gameObject, "Number")
          .GetComponent<UILabel>();
    }
    m_objIcon =
        _TCommonFunc.FindChildInObject(gameObject, "IconImg")
                  .GetComponent<UISprite>();
  }

  private void UpdateUI(int nNum) {
    //---(1) 根据ID 设置名称
    string szName = UserInfo.m_AquaData.GetAquaName(m_Data.m_strID);
    SetTitleText(gameObject, "Name", szName);

    //---(2)
    m_objIcon.spriteName = "AquaIcon" + m_Data.m_strID.Substring(5, 1);

    SetCurNum(nNum);
  }

  public void Init(string strAquaID) {
    var list = UserInfo.m_AquaData.GetAquaData(strAquaID);
    m_Data = BaseGameData.GetAquarium(strAquaID);

    // The current count is the number of entries returned for this aquarium.
    UpdateUI(list.Count);
  }

  public void SetCurNum(int nCurNum) {
    if (m_objNum != null) {
      m_objNum.text = nCurNum.ToString() + "/" + m_Data.m_iMaxSize.ToString();
    }
    if (m_lblNumCurrent != null) {
      m_lblNumCurrent.text = LocalizationFish.Get("_Capacity") +
                             m_Data.m_iMaxSize.ToString();
    }
    if (m_lblNumTo != null) {
      // NumberTo shows the maximum size plus 2; for example, a maximum of 10 shows 12.
      m_lblNumTo.text = (m_Data.m_iMaxSize + 2).ToString();
    }
    if (m_progressBar != null) {
      // Example: 4 fish with a maximum of 10 gives a fill of 0.4. A maximum of 0 gives Infinity or
      // NaN from the float division.
      m_progressBar.fillAmount = nCurNum / (float)m_Data.m_iMaxSize;
    }
  }

  public void ShowIcon(bool bVisible) {
    m_objIcon.gameObject.SetActive(bVisible);
  }
}
