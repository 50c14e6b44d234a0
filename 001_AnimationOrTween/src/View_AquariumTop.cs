/*
 * A top bar for the aquarium screen that borrows the shared View_BarTop. Awake sets the title and
 * adds a back handler to the shared back button. In moves the bar under this view and shows the
 * button with the Return sprite. The back handler acts only while the bar's parent name contains
 * "View_Aquar". It then runs the optional hide callback and plays Out.
 */
using System;
using UnityEngine;


/// 鱼缸栏
/// 中间为标题
/// 左侧返回
public class View_AquariumTop : IView_UI {
  private UIButton m_objClose;
  private Action m_HideCallBack ;

  protected override void Awake() {
    base.Awake();
    UpdateUI();
    m_objClose = View_BarTop.Instance.m_btnBackOrPause;
    // Add keeps other handlers on the shared button. The parent-name check limits this one to
    // times when the bar sits under an aquarium view.
    EventDelegate.Add(m_objClose.onClick, delegate {
                                            if (View_BarTop.Instance.transform.parent.name.Contains("View_Aquar")) {
                                             if (m_HideCallBack!=null) {
                                               m_HideCallBack();
                                             }
                                              Out(Pose.Fast);
                                            }
                                          });
  }

  public void SetCall(Action HideCallBack) {
    m_HideCallBack = HideCallBack;
  }

  public void UpdateUI() {
    NGUICommonFunc.SetLabelText(gameObject, "AquariumText/Label",
                                "_MenuAquarium", true);
  }

  #region In Out Anim

  /// 入场动画
  public override void In(Pose pose = Pose.Fast) {
    base.In(pose);

    View_BarTop tfTop = View_BarTop.Instance;
    // Moving the bar under this transform is what lets the back handler's parent-name check pass
    // when this object's name matches.
    tfTop.SetParent(transform);
    tfTop.transform.localPosition = Vector3.zero;

    tfTop.m_btnBackOrPause.gameObject
         .SetActive(true);
    tfTop.m_btnBackOrPause.GetComponent<UISprite>().spriteName
        = "Return";
    tfTop.In();
  }

  #endregion
}
