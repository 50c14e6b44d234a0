/*
 * Moves a chosen aquarium fish into a close-up view under SubCamera and back again. ShowFishInfo
 * starts a coroutine that saves the fish's position and scale, moves the fish under a created
 * parent, places it at a start point taken from its data and switches its layer. Update then eases
 * the fish in the chain toward targets each frame. With two fish, the new one moves to the centre
 * while the old one leaves and is put back. With one fish, it moves to the centre, or to the exit
 * point once a hide coroutine has set m_bDisappearAni. While the close-up is shown, a one-finger
 * drag and a pinch set the rotation and zoom that Update applies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;


public class iQuariumFishInfoCamera : MonoBehaviour {
  /// <summary>
  /// Start is set by ShowFishInfo and End by EndAnimation. Invalid is set by Reset, and by
  /// RemoveFirstChain when it finds nothing to remove. IsEndAnimation is true for End and for
  /// Invalid.
  /// </summary>
  private enum FishAniState {
    Start = 0,
    End,
    Invalid = -1,
  }

  private FishAniState m_eAniState;
  public static iQuariumFishInfoCamera Instance;
  private bool m_bDisappearAni;
  private bool m_bShow;
  private bool m_bShowing;
  private Quaternion m_qtFishRot;
  private bool b_zoomIn;
  private UIPanel m_fishInfoPanel;
  public UIButton m_fishTouchZoneBtn;
  public GameObject m_goFishInfoLight;
  /// <summary>
  /// Index 0 is the oldest fish and index 1 is a newly chosen one. Each entry in m_listOriginTm
  /// holds that fish's original local position and scale at the same index.
  /// </summary>
  private List<Transform> m_listFishChain;
  private List<Vector3[]> m_listOriginTm;
  private iQuariumProc m_iQuariumProc;
  private Transform m_tmFishParent;
  private Transform m_tmOriginal;
  private Transform m_tmParent;
  private Vector3[] m_vOriginTm;
  private Vector3 m_vStartPos;
  private Vector3 m_vTargetCenterPos;
  private Vector3 m_vTargetEndPos;
  public UISprite m_spriteBlackBG;
  private Vector3 fish_Rotation;
  /// <summary>
  /// Overwritten with the fish's data scale in ShowFishInfoAfter, and used as the unzoomed target
  /// scale.
  /// </summary>
  private Vector3 first_fish_Scale = new Vector3(1.3f, 1.3f, 1.3f);

  private void Awake() {
    Instance = this;
  }

  private void EndAnimation() {
    EndAnimation(false);
  }

  /// <summary>
  /// Puts the head fish back only when bLastIdxRemove is true or a second fish is waiting. It
  /// restores the saved local position with x forced to 7, the saved scale, layer 0, MoveFree state
  /// and an animation speed of 0.7, then drops the head of both lists. For a single fish with
  /// false, only the state becomes End.
  /// </summary>
  private void EndAnimation(bool bLastIdxRemove) {
    // 对象放回原处
    m_eAniState = FishAniState.End;

    if (bLastIdxRemove || m_listFishChain.Count > 1) {
      _UnityUtil.SetLayerRecursively(m_listFishChain[0].transform, 0);
      Vector3[] vOriginTm = m_listOriginTm[0];
      var vPos = vOriginTm[0];
      vPos.x = 7f;
      m_listFishChain[0].parent = m_tmOriginal;
      m_listFishChain[0].localPosition = vPos;
      m_listFishChain[0].localScale = vOriginTm[1];
      (m_listFishChain[0].GetComponent<AquaFishObject>())
          .m_enFishState =
          AquaFishState.MoveFree;
      m_listFishChain[0].GetChild(0).GetComponent<Animation>()[
          FishAni.strAni[0]].speed = .7f;

      m_listOriginTm.RemoveAt(0);
      m_listFishChain.RemoveAt(0);
    }
  }

  public bool IsEndAnimation() {
    return m_eAniState != FishAniState.Start;
  }

  public bool IsShowFishInfo() {
    return m_bShow;
  }

  private void OnDestroy() {
    Instance = null;

    if (DebugSwitch.bOn) {
      Debug.LogWarning("FishInfoCamera OnDestroy()");
    }
    if (UI_BlackPanel.Instance != null &&
        UI_BlackPanel.Instance.gameObject != null) {
      Destroy(UI_BlackPanel.Instance.gameObject);
    }
  }

  private void OnGUI() {

  }


  private void OnSpiningFish() {
    // Both checks test the same thing: an empty chain.
    if (m_listFishChain.Count <= 0 || m_listFishChain.Count < 1) {
      return;
    }

    Transform tmSelectFish = m_listFishChain[0];

    //滑动动作
    if (IsEndAnimation()) {
      if (Input.touchCount == 1) {
        // Example: a drag of 10 pixels gives 200, which is clamped to 150, so fish_Rotation.y
        // becomes -150.
        float sensitivity = 20f;
        float newSpeed = Input.touches[0].deltaPosition.x *
                         sensitivity;
        const float fast = 150f;
        if (newSpeed > fast) {
          newSpeed = fast;
        }
        if (newSpeed < -fast) {
          newSpeed = -fast;
        }

        // Cleared before it is set, so only this frame's drag counts.
        fish_Rotation = Vector3.zero;
        fish_Rotation.y -= newSpeed;

        // The drag event is logged only when the touch ends.
        if (Input.touches[0].phase == TouchPhase.Ended) {
          DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua,
                                      DataEyeSDK.EventBagParam_DragFish);
        }
      }
    }
  }

  //点击放大
  private void OnTouchZoomIn() {

   
  }

  private void OnZoomIn() {
    if (m_listFishChain.Count <= 0 || m_listFishChain.Count < 1) {
      return;
    }

    Transform tmSelectFish = m_listFishChain[0];

    //放大
    if (IsEndAnimation()) {
      if (Input.touchCount == 2 &&
          (Input.touches[0].phase == TouchPhase.Moved &&
           Input.touches[1].phase == TouchPhase.Moved)) {
        // Compares the distance between the fingers now with their distance one frame earlier.
        // Example: 300 now against 250 before gives dis = 1. Only the sign of scale is used.
        var curScreenPoint1 = Input.touches[0].position - Input.touches[1].position;
        var beginScreenPoint2 = (Input.touches[0].position -
                                    Input.touches[0].deltaPosition) - (
                                     Input.touches[1].position -
                                     Input.touches[1].deltaPosition);
        var dis = (curScreenPoint1.magnitude - beginScreenPoint2.magnitude) /
                   50f;
        float scale = dis * Time.deltaTime;
        // A scale of exactly 0 leaves b_zoomIn as it was.
        if (scale > 0) {
          b_zoomIn = true;
          DataEyeSDK.Instance.OnEvent(DataEyeSDK.InAqua,
                                      DataEyeSDK.EventBagParam_ScaleCamera);
        }
        if (scale < 0) {
          b_zoomIn = false;
        }
      }
    }
  }

  /// <summary>
  /// Drops the head of both lists without restoring its transform. When the chain is empty, it only
  /// marks the state Invalid.
  /// </summary>
  public void RemoveFirstChain() {
    if (m_listFishChain != null && m_listFishChain.Count > 0) {
      m_listFishChain.RemoveAt(0);
      m_listOriginTm.RemoveAt(0);
    }
    else {
      m_eAniState = FishAniState.Invalid;
    }

    if (DebugSwitch.bOn) {
      Debug.LogWarning("m_listFishChain.count : " + m_listFishChain.Count);
    }
  }

  /// <summary>
  /// Clears the flags and both lists but does not move any listed fish back to its original parent.
  /// </summary>
  public void Reset() {
    m_bShowing = false;
    m_bShow = false;
    m_bDisappearAni = false;
    m_eAniState = FishAniState.Invalid;

    if (m_listFishChain != null) {
      m_listFishChain.Clear();
    }
    if (m_listOriginTm != null) {
      m_listOriginTm.Clear();
    }
  }

  public void SetFishInfoPanel(UIPanel fishInfoPanel) {
    m_fishInfoPanel = fishInfoPanel;
  }

  //得到选定的鱼的模型,播放特定动画,放到特定位置
  public bool ShowFishInfo(string strFishAquaID, string strFishId, int index) {
    // Returns false while a fish is still moving in, since m_bShowing is cleared only when it
    // reaches its target, and when the fish has no object (not loaded yet).
    if (m_bShowing || m_iQuariumProc.GetFishObject(strFishAquaID) == null) {
      return false;
    }

    // Setting Start before the coroutine makes IsEndAnimation false, so drag and pinch are ignored
    // while the fish moves in.
    m_eAniState = FishAniState.Start;

    //---(1) 播放选定动画
    StartCoroutine(ShowFishInfoAfter(strFishAquaID, strFishId, index));

    m_bDisappearAni = false;
    return true;
  }

  /// <summary>
  /// Needs an object tagged MainCamera that has a FishParentObj child, where fish are returned, and
  /// an object named SubCamera.
  /// </summary>
  private void Start() {
    m_iQuariumProc = Singleton<iQuariumProc>.Instance;

    //寻找选定鱼模型的父对象
    _UnityUtil.GetChild(GameObject.FindWithTag("MainCamera").transform,
                        "FishParentObj", out m_tmOriginal);
    //创建搬移鱼的父对象
    var fishParentObj = new GameObject { name = "FishObjParent" };
    m_tmParent = GameObject.Find("SubCamera").transform;

    m_tmFishParent = fishParentObj.transform;
    m_tmFishParent.parent = m_tmParent;
    m_tmFishParent.localPosition = Vector3.zero;

    // Defaults only; ShowFishInfoAfter replaces them for each fish.
    m_vStartPos = new Vector3(2, 0.56f, 3f);
    m_vTargetCenterPos = new Vector3(0.1f, 0.56f, 3);
    m_vTargetEndPos = new Vector3(-2.3f, 0.56f, 3);

    //存储鱼的链
    m_listFishChain = new List<Transform>();
    m_listOriginTm = new List<Vector3[]>();
    m_vOriginTm = new Vector3[2];

    // Runs after the lists exist, so it clears them and leaves the state Invalid.
    Reset();

    CreateBlackPanel();
  }

  private void CreateBlackPanel() {
    // Creates the black panel only if none exists. It starts inactive under the view scene, and
    // OnDestroy removes it.
    if (UI_BlackPanel.Instance == null) {
      // 此处是动态加载……，因为层级关系必须有点复杂
      var go =
          Instantiate(Resources.Load("UI/Aquarium/InAquarium/UI_BlackPanel")) as
          GameObject;

      var blackPanel = go.AddComponent<UI_BlackPanel>();

      blackPanel.transform.parent = UISceneManager.IViewScene;
      go.SetActive(false);
    }
  }

  private void Update() {
    // Input is read only while the close-up is shown; the movement below runs whenever the chain
    // has a fish.
    if (m_bShow) {
      OnZoomIn();
      OnSpiningFish();
    }
    if (m_listFishChain.Count <= 0) {
      return;
    }
    // 两条鱼的情况下的移动
    if (m_listFishChain.Count > 1) {
      //---(1) 更新选中的鱼
      Transform tmfishInfo = m_listFishChain[1];
      if (tmfishInfo != null) {
        tmfishInfo.localPosition =
            MathUtil.SimpleFeedback(
                                    tmfishInfo.localPosition,
                                    m_vTargetCenterPos, 6.5f, Time.deltaTime);

        //---(2) 更新之前的鱼
        tmfishInfo = m_listFishChain[0];
        if (tmfishInfo != null) {
          tmfishInfo.localPosition =
              MathUtil.SimpleFeedback(tmfishInfo.localPosition,
                                      m_vTargetEndPos, 6.5f, Time.deltaTime);

          if (MathUtil.IsVector3ValueEqual(tmfishInfo.localPosition,
                                           m_vTargetEndPos,
                                           0.01f)) {
            EndAnimation();

            AquaFishObject fishObj =
                tmfishInfo.gameObject.GetComponent<AquaFishObject>();
            if (fishObj != null) {
              fishObj.SetNormalFishShader();
            }
          }

          // While two fish are in motion, spin and zoom are cleared every frame.
          fish_Rotation = Vector3.zero;
          b_zoomIn = false;
        }
      }
    }
      // 单条鱼的情况下的移动
    else {
      Vector3 vTarget = m_vTargetCenterPos;
      bool bLastIndexDestroy = false;
      if (m_bDisappearAni) {
        vTarget = m_vTargetEndPos;
        bLastIndexDestroy = true;
      }

      Transform tmfishInfo = m_listFishChain[0];
      if (tmfishInfo != null) {
        tmfishInfo.localPosition =
            MathUtil.SimpleFeedback(tmfishInfo.localPosition,
                                    vTarget, 6.5f, Time.deltaTime);

        // On arrival, EndAnimation either removes the fish (when leaving) or only marks End.
        // Clearing m_bShowing lets ShowFishInfo accept the next fish.
        if (MathUtil.IsVector3ValueEqual(tmfishInfo.localPosition,
                                         vTarget, 0.01f)) {
          EndAnimation(bLastIndexDestroy);
          m_bShowing = false;

          if (m_bDisappearAni) {
            AquaFishObject fishObj =
                tmfishInfo.gameObject.GetComponent<AquaFishObject>();
            if (fishObj != null) {
              fishObj.SetNormalFishShader();
            }
            // The fish has already left the chain, so no scale or spin is applied to it.
            return;
          }
        }

        // Eases the scale toward 1.7 when zoomed, or back to the data scale, at a rate of
        // deltaTime * 10.
        if (b_zoomIn) {
          tmfishInfo.localScale = Vector3.Slerp(tmfishInfo.localScale, new Vector3(1.7f, 1.7f, 1.7f),
                                                Time.deltaTime *10);
        } else if (!b_zoomIn) {
          tmfishInfo.localScale = Vector3.Slerp(tmfishInfo.localScale, first_fish_Scale, Time.deltaTime * 10);
        }

        // Each frame turns the fish by a deltaTime share of fish_Rotation.
        tmfishInfo.Rotate(Vector3.Slerp(Vector3.zero, fish_Rotation, Time.deltaTime));

        //鱼转体
        if (Input.touchCount == 0) {
          var targetRotation = fish_Rotation;
          targetRotation.y = 0f;
          fish_Rotation = Vector3.Slerp(fish_Rotation, targetRotation, Time.deltaTime);
          if (Mathf.Abs(tmfishInfo.localEulerAngles.y) > 90 && Mathf.Abs(tmfishInfo.localEulerAngles.y) < 91) {
            fish_Rotation.y = 0f;
          }
          if (Mathf.Abs(tmfishInfo.localEulerAngles.y) > 180 && Mathf.Abs(tmfishInfo.localEulerAngles.y) < 181) {
            fish_Rotation.y = 0f;
          }
          if (Mathf.Abs(tmfishInfo.localEulerAngles.y) > 270 && Mathf.Abs(tmfishInfo.localEulerAngles.y) < 271) {
            fish_Rotation.y = 0f;
          }
          if (Mathf.Abs(tmfishInfo.localEulerAngles.y) > 359 && Mathf.Abs(tmfishInfo.localEulerAngles.y) < 360) {
            fish_Rotation.y = 0f;
          }
        }
      }
    }
  }

  public void HideFishInfo() {
    // Does nothing unless the close-up is shown, so repeated calls after hiding start nothing.
    if (!m_bShow) {
      return;
    }

    StartCoroutine(HideFishInfoAfter());
  }

  /// <summary>
  /// Hides the black panel at once, then after 0.5 s sets the flags that make Update send the fish
  /// to the exit and restore it.
  /// </summary>
  public IEnumerator HideFishInfoAfter() {
    UI_BlackPanel.Instance.gameObject.SetActive(false);

    yield return new WaitForSeconds(0.5f);
    m_bDisappearAni = true;
    m_bShow = false;

    yield return null;
  }

  public void HideFishInfoForMove() {
    StartCoroutine(HideFishInfoMoveAfter());
  }

  /// <summary>
  /// Waits 0.5 s before hiding the panel and does not check m_bShow first.
  /// </summary>
  private IEnumerator HideFishInfoMoveAfter() {
    yield return new WaitForSeconds(0.5f);
    UI_BlackPanel.Instance.gameObject.SetActive(false);
    m_bDisappearAni = true;
    m_bShow = false;

    yield return null;
  }

  //鱼信息动画
  private IEnumerator ShowFishInfoAfter(string strFishAquaID, string fishId,
                                        int index) {
    // While this is set, ShowFishInfo returns false until the fish reaches its target.
    m_bShowing = true;
    UI_BlackPanel.Instance.gameObject.SetActive(true);

    //---(1) 得到选定的鱼
    GameObject goSelectFish =
        m_iQuariumProc.GetFishObject(strFishAquaID);

    if (goSelectFish != null) {

      #region 动画处理

      //放入鱼箱的时候的初始化材质
      var selectFish = goSelectFish.GetComponent<AquaFishObject>();
      if (selectFish != null) {
        selectFish.SetAquaShader();
      }

      //设置状态
      selectFish.m_enFishState = AquaFishState.Show;

      //---(2) 获取特定组件
      GameObject goFishModel = goSelectFish.transform.GetChild(0).gameObject;
      Transform tmSelectFish = goSelectFish.transform;

      //---(3) 存储移动状态
      m_vOriginTm = new Vector3[] { tmSelectFish.localPosition, tmSelectFish.localScale };
      m_listOriginTm.Add(m_vOriginTm);
      m_listFishChain.Add(tmSelectFish);

      //---(4) 搬移对象
      tmSelectFish.parent = m_tmFishParent;

      //---(5) 初始化靠近时位置(位置ID需要重新定义)
        //创建放大镜需要的数据
      string strFishID = fishId;
      AquaFishData fishData = BaseGameData.GetAquaFish(strFishID);
      // An unknown fish ID falls back to the first entry of ListAquaFish.
      if (fishData == null) {
        if (DebugSwitch.bOn) {
          Debug.LogWarning("AquaFishData null : " + strFishID);
        }
        fishData = BaseGameData.ListAquaFish[0];
      }

      if (fishData != null) {
        //根据鱼的数据来设置, 放大倍速, 欧拉角度. 位置
        float fScale = fishData.m_fFishInfoScale;
        tmSelectFish.localScale = new Vector3(fScale, fScale, fScale);

        m_qtFishRot
            = Quaternion.Euler(new Vector3(fishData.m_fFishInfoRotX,
                                           fishData.m_fFishInfoRotY,
                                           fishData.m_fFishInfoRotZ));

        tmSelectFish.localRotation = m_qtFishRot;

        // Start x is 2, exit x is -3 and the centre x comes from the data; y and z come from the
        // data for all three. Example: data position (0.1, 0.56, 3) gives a start of (2, 0.56, 3),
        // a centre of (0.1, 0.56, 3) and an exit of (-3, 0.56, 3).
        m_vStartPos.x = 2.0f;
        m_vStartPos.y = fishData.m_fFishInfoPosY;
        m_vStartPos.z = fishData.m_fFishInfoPosZ;
        m_vTargetEndPos = m_vStartPos;
        m_vTargetEndPos.x = -3.0f;

        m_vTargetCenterPos.x = fishData.m_fFishInfoPosX;
        m_vTargetCenterPos.y = fishData.m_fFishInfoPosY;
        m_vTargetCenterPos.z = fishData.m_fFishInfoPosZ;

        tmSelectFish.localPosition = m_vStartPos;

        //播放对象动画
        goFishModel.GetComponent<Animation>().Play(FishAni.strAni[0]);
        goFishModel.gameObject.GetComponent<Animation>()[FishAni.strAni[0]].speed = .5f;

        // Recorded after the data scale is applied, so un-zooming returns to it.
        first_fish_Scale = tmSelectFish.localScale;
      }

      //---(6) 切换层级
      int layerFish = LayerMask.NameToLayer("AquaFish");
      _UnityUtil.SetLayerRecursively(m_tmFishParent, layerFish);
    }

    #endregion

    // m_bShow is set one frame later, which turns on drag and pinch handling in Update.
    yield return null;

    if (!m_bShow) {
      m_bShow = true;
    }

    yield return null;
  }
}
