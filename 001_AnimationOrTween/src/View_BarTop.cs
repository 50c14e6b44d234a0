/*
 * Runs the top bar, which shows energy, level and an experience bar, plus pause/back and
 * buy-energy buttons. Update polls every frame: AniEnergyText refreshes energy once per real
 * second, and SelfCheck_Exp starts the SetExpAfter coroutine when stored experience changes. The
 * m_bPercentRun flag keeps a single fill animation running at a time. OnEnable forces an immediate
 * redraw on the next frame. When a fill ends at the level cap, the coroutine raises the level,
 * shows the level-up popup with its reward and refills energy. PosIn and PosOut slide the bar 300
 * units, hiding the quest mark while it is out. InstanceBarTop reparents the single instance under
 * a given screen.
 */
using UnityEngine;
using System;
using System.Collections;

public class View_BarTop : IViewInner 
{
	private static View_BarTop _instance;

	public TopBarShowType m_CurrShowType;
	
	public Transform m_tmBar;
	public UIButton m_btnBackOrPause;
	public UIButton m_btnBuyEnergy;
	public UILabel m_lblEnergy;
	public UILabel m_lblRemainEnergy;
	public UISprite m_box;
	public UILabel m_lblLevel;
	public UILabel m_lblLevelPercent;
	public UISprite m_sprLevelPercent;
	public ParticleSystem m_particleExpGet;
    /// <summary>
    /// Last energy state shown and the real time of the last refresh. AniEnergyText uses them to
    /// redraw the timer only on change and at most once a second.
    /// </summary>
    private UserInfo.EnergyState m_eOldEnergyState;
    private float m_fLastEnergyTime;

    // 当此值为real方式的时候，则本次的exp变化在没有变化过，第一次进来的时候要进行刷新。
    private bool m_bReShow = false;

	private int m_CurrEnergy;
		
	// 默认处理方法
	public delegate void Delegate_TopBarBackOrPause();
	public Delegate_TopBarBackOrPause m_delegatePause = delegate()
	{
	};
	
	/// <summary>
	/// True while SetExpAfter runs. SelfCheck_Exp does nothing until the coroutine's end or
	/// OnEnable clears it.
	/// </summary>
	private bool m_bPercentRun;
	/// <summary>
	/// Starts at -1 so the first check counts any non-negative experience as a change.
	/// </summary>
	private int m_CurrExp = -1;
	private float m_fCurrExpPercent;

	private Vector3 m_vcCurVal = Vector3.zero;
    /// <summary>
    /// Starts true. PosIn and PosOut each return early when already in that state, so relative
    /// 300-unit moves stay paired.
    /// </summary>
    private bool m_isIn = true;
    private int speed = 5;

	private ISubscriber m_subTopBarPosIn;
    private int m_iLastLevel = 0;


    #region 金币飞出的补偿

    private GameObject m_goQuestMark = null;
    /// <summary>
    /// Records that the quest mark was visible when the bar slid out, so PosIn can show it again.
    /// </summary>
    private bool m_bMarkAlive = false;
    public static int nLevelStoneAdd = 2;
    #endregion


	#region 常规实体获取
	
	public View_BarTop()
	{
	}
	
	public static View_BarTop Instance
	{
		get
		{
			if (_instance != null)
			{
				return _instance;
			}
			
			return IViewInner.InstantiateIt("View_BarTop") as View_BarTop;
		}
	}
	
	#endregion
	
	
	#region Unity方法
	
	protected override void Awake()
	{
		base.Awake();
		_instance = this;

		InitEvent();
		
		foreach (Renderer r in m_particleExpGet.GetComponentsInChildren<Renderer>())
		{
			// Queue 3100 is above Unity's transparent queue of 3000, so these particles draw after
			// ordinary transparent UI.
			r.material.renderQueue = 3100;
		}
		
		m_particleExpGet.Stop();
	}

    public override void In()
    {
        // Old UI Icon Mask
        UpdateQuestMark();
        base.In();
        // The topBar child sits at x -46.2 when the pause button is hidden. That happens when the
        // bar is under UI_Main or the lesson is unfinished. Otherwise it moves to 20.1.
        float posX = -46.2f;
        if (Instance.transform.parent == UI_Main.Instance.transform || UserInfo.LessonEnd == false)
        {
            // just hide pause 
            ShowBackOrPauseBtn( false);
        }else
            {
                posX = 20.1f;
            } 
        GameObject tmp = _TCommonFunc.FindChildInObject(gameObject, "topBar/topBar", true);
        tmp.transform.localPosition = new Vector3(posX, tmp.transform.localPosition.y, tmp.transform.localPosition.z);
    }

	private void InitEvent()
	{
		m_subTopBarPosIn = EventManager.Subscribe(UIEVENT.TopBarPosIn.ToString());
		m_subTopBarPosIn.Handler = delegate(object[] arg0)
		{
			PosIn();
		};
		
		EventDelegate.Add
 		(
			m_btnBackOrPause.onClick,
			new EventDelegate.Callback
			(
				delegate() 
				{
                    // Clicks do nothing while the bar's parent is named with "View_Aquar".
                    if (Instance.transform.parent.name.Contains("View_Aquar"))
                    {
                        return;
                    }
					OnPause();
					
					Singleton<AdsParams>.Instance.Pause();
					
					DataEyeSDK.Instance.OnEvent(DataEyeSDK.InGameUI, DataEyeSDK.Pause);

                    // Moves the bar under UI_Main when the world map is active, else under
                    // UI_InGame. InstanceBarTop calls In(), which re-decides the pause button and
                    // bar offset.
                    if (UI_WorldMap.Instance.gameObject.activeInHierarchy)
                    {
                        InstanceBarTop(UI_Main.Instance.transform);
                    }else
                    {
                        InstanceBarTop(UI_InGame.Instance.transform);
                    }
				}
			)
 		);
 		EventDelegate.Add
		(
			m_btnBuyEnergy.onClick,
			new EventDelegate.Callback
			(
				delegate()
                {
                    // Buying energy is blocked until LessonEnd is set.
                    if (UserInfo.LessonEnd == false)
                    {
                        return;
                    }
					SoundManager.Instance.PlayUISound(UI_SOUND.CLICK1);
					Singleton<UIBuyManager>.Instance.ShowChargeUI(BuyType.Energy, DataEyeSDK.InGameShowByClick);
				}
			)
		);
	}

	IEnumerator Start()
    {
		yield return null;
        m_particleExpGet.gameObject.SetActive(false);
		
    }

    private void Update()
    {
        

        AniEnergyText();        // 这里主要实时刷新体力情况
        SelfCheck_Exp();    // 这个方法就是用来判断是否exp发生变化
	}

	#endregion
	
	
	#region 外部方法

    /// <summary>
    /// 外部为监听该自身事件的回调方法
    /// </summary>
	public void PosIn()
    {
        if (m_isIn)
            return;
        m_isIn = true;
        // Moves relative to the current position over 0.4 s: down 300 here, up 300 in PosOut.
        Vector3 position = m_tmBar.localPosition - new Vector3(0, 300, 0);
        TweenPosition.Begin(m_tmBar.gameObject, 0.4f, position);

        if (m_bMarkAlive)
        {
            m_goQuestMark.SetActive(true);
            m_bMarkAlive = false;
        }

    }
    /// <summary>
    /// 外部为监听该自身事件的回调方法
    /// </summary>
    public void PosOut()
    {
        if (!m_isIn)
        {
            return;
        }
        m_isIn = false;
        Vector3 position = m_tmBar.localPosition + new Vector3(0, 300, 0);      
        TweenPosition.Begin(m_tmBar.gameObject, 0.4f, position);

        if (m_goQuestMark != null && m_goQuestMark.activeSelf)
        {
            m_goQuestMark.SetActive(false);
            m_bMarkAlive = true;
        }else
        {
            m_bMarkAlive = false;
        }


    }

    IEnumerator BtnPauseInActiveForOut(float time)
    {
        yield return null;
    }

	public void BtnPauseShowForBack()
	{
	}
	
	
	/// <summary>
	/// 关闭右上角按钮
	/// </summary>
	public void ShowBackOrPauseBtn(bool bShow)
	{
		m_btnBackOrPause.gameObject.SetActive(bShow);
	}
	
	#endregion
	
	
	#region 内部方法

	/// <summary>
	/// 动画跳动体力值
	/// </summary>
	private void AniEnergyText()
    {
        // Uses realtimeSinceStartup, so the once-a-second refresh keeps running when
        // Time.timeScale is 0. Energy is always shown out of 15.
        if ((Time.realtimeSinceStartup - m_fLastEnergyTime) >= 1)
        {
            m_fLastEnergyTime = Time.realtimeSinceStartup;
            UserInfo.EnergyState state = UserInfo.Instance.RefreshEnergy();
            m_lblEnergy.text = string.Format("{0}/{1}", UserInfo.Data.m_iEnergy, 15);
            // The countdown is only rewritten when the refresh reports Update or the state
            // changed. For example, LeftEnergySecond 125 gives 2 minutes and 5 seconds, shown as
            // "2:05".
            if (state == UserInfo.EnergyState.Update ||
                m_eOldEnergyState != state)
            {
                m_eOldEnergyState = state;
                if (UserInfo.Data.m_iEnergy < 15)
                {
                    string szRemainEnergy = string.Empty;
                    int nMinutes = UserInfo.LeftEnergySecond / 60;
                    int nSecond = UserInfo.LeftEnergySecond % 60;
                    if (nMinutes < 0)
                        nMinutes = 0;
                    szRemainEnergy = string.Format("{0:0}:{1:00}", nMinutes, nSecond);
                    m_lblRemainEnergy.text = szRemainEnergy;
                    m_box.gameObject.SetActive(true);
                }
                else
                {
                    m_lblRemainEnergy.text = string.Empty;
                    // At full energy the timer text is cleared and its box hidden.
                    m_box.gameObject.SetActive(false);
                }
            }
        }
	}

    /// <summary>
    /// 判断经验是否发生变化
    /// </summary>
    public void SelfCheck_Exp()
    {
        if (m_bPercentRun)
        {
            return;
        }
        // After OnEnable the bar is set straight to the stored values instead of animating from
        // stale ones.
        if (m_bReShow)
        {
            UpdateExpForReshow();
            m_bReShow = false;
        }
        else if (m_CurrExp != UserInfo.Data.m_iExp)
        {
            m_bPercentRun = true;
            // The experience particles only play when mGo is active in the hierarchy.
            if (mGo.activeInHierarchy == true)
            {
                m_particleExpGet.Stop();
                m_particleExpGet.gameObject.SetActive(true);
                m_particleExpGet.Play();
            }
            
            m_CurrExp = UserInfo.Data.m_iExp;

            float nextPercent = BaseGameData.GetExpPercent(UserInfo.Data.m_iLevel, UserInfo.Data.m_iExp);

            bool levelUp = false;
            // At or above the level's maximum, m_CurrExp is capped at that maximum. Experience
            // above it therefore still differs on a later check and starts another fill.
            int lexp = BaseGameData.GetMaxExp(UserInfo.Data.m_iLevel);
            if (UserInfo.Data.m_iExp >= lexp)
            {
                levelUp = true;
                m_CurrExp = lexp;
            }

            StartCoroutine(SetExpAfter(nextPercent, levelUp));
        }
    }

    private void OnEnable()
    {
        //这里主要是为了处理异常情况。（这种情况是存在的。尤其是银币飞出后，回到界面时候。）
        // 这里能够解决经验值变化的时候，界面显示错误情况。
        m_bReShow = true;
        // A coroutine stopped by disabling never clears the flag, so it is cleared here.
        m_bPercentRun = false;
    }

    /// <summary>
    /// Sets the bar and label directly to the target. The SetExpAfter it then starts breaks on its
    /// first step, since fill already equals target, so it only runs the level-up handling.
    /// </summary>
    private void UpdateExpForReshow()
    {
         m_CurrExp = UserInfo.Data.m_iExp;
            float nextPercent = BaseGameData.GetExpPercent(UserInfo.Data.m_iLevel, UserInfo.Data.m_iExp);
            m_sprLevelPercent.fillAmount = nextPercent;
            m_lblLevelPercent.text = string.Format("{0}%", (int)(nextPercent * 100));
            m_lblLevel.text = UserInfo.Data.m_iLevel.ToString();
            bool levelUp = false;
            int lexp = BaseGameData.GetMaxExp(UserInfo.Data.m_iLevel);
            
            if (UserInfo.Data.m_iExp >= lexp)
            {
                levelUp = true;
                m_CurrExp = lexp;
            }

            StartCoroutine(SetExpAfter(nextPercent, levelUp));
            ChangeExpPosition();
    }
	
	/// <summary>
	/// 按下暂停按钮或者返回按钮
	/// </summary>
	private void OnPause()
	{
		SoundManager.Instance.PlayUISound(UI_SOUND.CLICK2);
		m_delegatePause();
	}
	
	/// <summary>
	/// 设置耐力值并动画计算
	/// </summary>
	public void SetEnergy()
	{
		StartCoroutine(SetEnergyAfter());
	}
	
	private IEnumerator SetEnergyAfter()
	{
		// Reads the start value back from the "n/15" label text written by AniEnergyText.
		int start = int.Parse(m_lblEnergy.text.Split('/')[0]);
		int end = UserInfo.Data.m_iEnergy;
		// Step per frame is floor((end - start) × deltaTime), at least 1. With start 5, end 15 and
		// deltaTime 0.016, floor(0.16) is 0, so it rises by 1 per frame.
		int ratio = Mathf.FloorToInt((end - start) * Time.deltaTime);
		ratio = Mathf.Max(ratio, 1);
		while (true)
		{
			start += ratio;
			m_lblEnergy.text = string.Format("{0}/{1}", start, 15);
			// The count stops once it passes end and the label is snapped to end.
			if (start > end)
			{
				start = end;
				m_lblEnergy.text = string.Format("{0}/{1}", start, 15);
				break;
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// 设置经验值并动画计算
	/// </summary>
	/// <param name='nextPercent'>
	/// 下一个百分比的大小
	/// </param>
	/// <param name='levelup'>
	/// 如果有下一个百分比，是否升级.
	/// </param>
	private IEnumerator SetExpAfter(float nextPercent, bool levelup)
	{
		yield return null;
		LevelUpRewardData found_LevelReward = null;
		ViewTiny_LevelUpMain popup = null;

		m_lblLevel.text = UserInfo.Data.m_iLevel.ToString();

		int realLevel = 0;
		int now_Level = 0;
		int old_Level = 0;

		// 先将原有的数值计算计算完毕。
		float currPercent = m_sprLevelPercent.fillAmount;
		// The per-frame step is fixed from the first frame's deltaTime and clamped to 0..1. From
		// 0.2 to 0.8 at deltaTime 0.02, the step is 0.012, about 50 frames.
		float ratio = (nextPercent - currPercent) * Time.deltaTime;
		ratio = Mathf.Max(ratio, 0f);
		ratio = Mathf.Min(ratio, 1f);
		
		while (true)
		{
			currPercent += ratio;
			m_sprLevelPercent.fillAmount = currPercent;
			m_lblLevelPercent.text = string.Format("{0}%", (int)(currPercent * 100));
			
			ChangeExpPosition();

			if (currPercent >= nextPercent)
			{
				currPercent = nextPercent;
				m_lblLevelPercent.text = string.Format("{0}%", (int)(currPercent * 100));
				break;
			}
			
			yield return null;
		}

		if (levelup == true)
		{
				old_Level = UserInfo.Data.m_iLevel;
                // Advances one level at a time, capped by the level the experience supports. Level
                // 4 with experience for level 6 gives 5 now.
                now_Level = UserInfo.Data.m_iLevel + 1;

                realLevel = BaseGameData.GetLevelByExp(UserInfo.Data.m_iExp);
                if(now_Level > realLevel)
                {
                    now_Level = realLevel;
                }

                Singleton<MsgManager>.Instance.SetLevel(now_Level);
                m_lblLevel.text = now_Level.ToString();
                m_lblLevelPercent.text = "0%";
                m_sprLevelPercent.fillAmount = 0;

                // m_iLastLevel starts at 0 and only rises, so each level's popup and reward appear
                // once.
                if (m_iLastLevel < now_Level)
                {
                    m_iLastLevel = now_Level;

                    if (UI_Bag.Instance != null)
                    {
                        UI_Bag.Instance.UpdateLevelBonusInfo();
                    }

                    found_LevelReward = null;

                    if (UserInfo.MapLevelReward.ContainsKey(now_Level))
                    {
                        found_LevelReward = UserInfo.MapLevelReward[now_Level];

                        if (DebugSwitch.bOn) Debug.LogError("LEVEL UP REWARD: " + now_Level + ", basic=" + found_LevelReward.list_item_basic.Count + ", mail=" + found_LevelReward.list_item.Count);
                    }
                    else
                    {
                        if (DebugSwitch.bOn) Debug.LogError("LEVEL UP REWARD: " + now_Level + ", not found");
                    }
                    
                    popup = ViewTiny_LevelUpMain.InstantiateIt();
                    popup.Init(found_LevelReward);
                    popup.UserLevel = now_Level;
                    // On close the level is set again, nLevelStoneAdd cash is granted and the new
                    // totals are reported.
                    popup.m_delegateClose = delegate()
                    {
                        Singleton<MsgManager>.Instance.SetLevel(now_Level);

                        Singleton<MsgManager>.Instance.AddCash(DataEyeSDK.LevelUp, nLevelStoneAdd);
                        
                        GoogleData.LevelUp(now_Level, UserInfo.Data.m_iEnergy, UserInfo.Data.m_iGold, UserInfo.Data.m_iCash);
                    };
                    popup.Show();

                    //升级的时候补满体力
                    if (UserInfo.Data.m_iEnergy < 15)
                    {
                        // Adds exactly the missing amount to reach 15.
                        Singleton<MsgManager>.Instance.AddEnergy(DataEyeSDK.LevelUp, 15 - UserInfo.Data.m_iEnergy);
                    }
                }
		}
		
		// Cleared here so the next frame can detect further experience, including any above the
		// level cap.
		m_bPercentRun = false;
	}

    #region Old UI Mark
    /// <summary>
    /// 更新任务红点信息
    /// </summary>
    public void UpdateQuestMark()
    {
        // The mark is loaded once at reduced scale and hidden on each call. It shows only when the
        // matching quest is running, the game scene is active and the button shows the "pause"
        // sprite.
        if (m_goQuestMark == null)
        {
            m_goQuestMark = UnityUtil.LoadQuestMark(m_btnBackOrPause.transform, new Vector3(3.5f, 18, 0));
            m_goQuestMark.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        }
        m_goQuestMark.SetActive(false);

        string[] arrArt = new string[] { "buyit", "extensionit" };

        bool bArtMatch = false;
        bool sceneMatch = false;
        bool isPauseIcon = false;

        bArtMatch = QuestInfo.Instance.CheckRunningQuest_Matching("acvarist", arrArt);
        sceneMatch = UISceneManager.IsInGame;
        isPauseIcon = m_btnBackOrPause.Sprite.spriteName == "pause";
        if (bArtMatch && sceneMatch && isPauseIcon )
        {
            m_goQuestMark.SetActive(true);
        }
    }
    #endregion
	
    #region 经验条 光点
    /// <summary>
    /// 改变位置
    /// </summary>
	private void ChangeExpPosition()
	{
		float percent = BaseGameData.GetExpPercent(UserInfo.Data.m_iLevel, UserInfo.Data.m_iExp);
		// Below 20% the label sits at a fixed spot. Otherwise x follows the fill centred on the
		// bar: width 400 and fill 0.75 give x 100.
		if (percent < 0.2f)
		{
			SetPos(new Vector3(-260, -30, 0));
		}
		else
		{
			m_vcCurVal = m_lblLevelPercent.transform.parent.transform.localPosition;
			m_vcCurVal.x = (m_sprLevelPercent.fillAmount - 0.5f) * m_sprLevelPercent.width;
			m_vcCurVal.y = -30f;
			SetPos(m_vcCurVal);
		}
	}
    /// <summary>
    /// 设置新位置
    /// </summary>
    /// <param name="vt">新的位置坐标</param>
	private void SetPos(Vector3 vt)
	{
		m_lblLevelPercent.transform.parent.transform.localPosition = vt;
	}
    #endregion

    

    /// <summary>
    /// 替换操作
    /// </summary>
    public void InstanceBarTop(Transform t)
    {
        // Zeroing the local position after SetParent places the bar at the new parent's origin.
        View_BarTop vct = Instance;
        vct.transform.SetParent(t);
        In();
        vct.transform.localPosition = Vector3.zero;
    }

	#endregion
}
