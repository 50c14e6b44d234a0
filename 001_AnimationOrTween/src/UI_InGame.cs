using UnityEngine;

/// <summary>
/// The in-game scene view. It hands the in-game panels of its prefab to InGameProc, brings in the
/// in-game top icons and makes the scene manager, which starts a fishing session; going out ends it.
/// </summary>
public class UI_InGame : IView_UI
{
	public int m_iTutorialDepth = 100;

	private int m_iDepth;

	public static UI_InGame Instance
	{
		get
		{
			return InstantiateIt("UI_InGame") as UI_InGame;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		m_iDepth = mPanel.depth;
		InGameProc proc = Singleton<InGameProc>.Instance;
		proc.m_uiInGamePanel = GetComponentInChildren<ViewInGame_MainCtrl>(true);
		proc.m_InGameTension = GetComponentInChildren<ViewInGame_TensionCtrl>(true);
		proc.m_InGameTensionWarning = GetComponentInChildren<ViewInGame_TensionWarning>(true);
		proc.m_InGameFishingInfo = GetComponentInChildren<ViewInGame_FishingInfo>(true);
		proc.m_InGameMiscUI = GetComponentInChildren<ViewInGame_MiscUI>(true);
		proc.m_FightingMessage = GetComponentInChildren<FightingMessage>(true);
		proc.m_TwinkleObject = GetComponentInChildren<TwinkleObject>(true);
		proc.m_npcDialog = GetComponentInChildren<ViewTiny_Dialog>(true);
		proc.m_uiSuccess = GetComponentInChildren<ViewInGame_Success>(true);
		proc.m_uiFail = GetComponentInChildren<ViewInGame_FailV2>(true);
	}

	public override void In(Pose pose = Pose.Normal)
	{
		base.In(pose);
		View_BarTop.Instance.InstanceBarTop(transform);
		View_MenuInGame.Instance.In();
		new GameObject("SceneMgr_InGame").AddComponent<SceneMgr_InGame>();
	}

	public override void Out(Pose pose = Pose.Normal)
	{
		base.Out(pose);
		View_MenuInGame.Instance.Out();
		Destroy(SceneMgr_InGame.Instance.gameObject);
	}

	/// <summary>
	/// Lifts the in-game panels over the lesson's black screen, or puts them back.
	/// </summary>
	public void AdjustDepth(bool bFront)
	{
		mPanel.depth = bFront ? m_iTutorialDepth : m_iDepth;
	}

	/// <summary>
	/// Gear changed during the result screens is put on before the next cast.
	/// </summary>
	public void LandingAfterEquipChange()
	{
		SceneMgr_InGame.Instance.ApplyEquipChange();
	}
}
