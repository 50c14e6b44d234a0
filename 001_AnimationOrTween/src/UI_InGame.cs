using UnityEngine;

/// <summary>
/// The in-game scene view. It holds the in-game panels (found under it by name, or made when
/// missing) and makes the scene manager; coming in starts a fishing session, going out ends it.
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
		proc.m_uiInGamePanel = Part<ViewInGame_MainCtrl>(transform, "ViewInGame_MainCtrl");
		proc.m_InGameTension = Part<ViewInGame_TensionCtrl>(transform, "ViewInGame_TensionCtrl");
		proc.m_InGameTensionWarning = Part<ViewInGame_TensionWarning>(proc.m_InGameTension.transform, "ViewInGame_TensionWarning");
		proc.m_InGameFishingInfo = Part<ViewInGame_FishingInfo>(transform, "ViewInGame_FishingInfo");
		proc.m_InGameMiscUI = Part<ViewInGame_MiscUI>(transform, "ViewInGame_MiscUI");
		proc.m_FightingMessage = Part<FightingMessage>(transform, "FightingMessage");
		proc.m_TwinkleObject = Part<TwinkleObject>(transform, "TwinkleObject");
		proc.m_npcDialog = Part<ViewTiny_Dialog>(transform, "ViewTiny_Dialog");
		proc.m_uiSuccess = Part<ViewInGame_Success>(transform, "ViewInGame_Success");
		proc.m_uiFail = Part<ViewInGame_FailV2>(transform, "ViewInGame_FailV2");
		LessonCtrl lesson = Part<LessonCtrl>(transform, "LessonCtrl");
		if (lesson.m_sprBlackScreen == null)
		{
			lesson.m_sprBlackScreen = Part<UISprite>(lesson.transform, "sprBlackScreen");
		}
	}

	public override void In(Pose pose = Pose.Normal)
	{
		base.In(pose);
		new GameObject("SceneMgr_InGame").AddComponent<SceneMgr_InGame>();
		Singleton<InGameProc>.Instance.Init();
	}

	public override void Out(Pose pose = Pose.Normal)
	{
		base.Out(pose);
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

	/// <summary>
	/// The child of tmParent named strName with its T, made when it is not there yet.
	/// </summary>
	public static T Part<T>(Transform tmParent, string strName) where T : Component
	{
		Transform tm = tmParent.Find(strName);
		if (tm == null)
		{
			tm = new GameObject(strName).transform;
			tm.parent = tmParent;
		}
		T part = tm.GetComponent<T>();
		return part != null ? part : tm.gameObject.AddComponent<T>();
	}
}
