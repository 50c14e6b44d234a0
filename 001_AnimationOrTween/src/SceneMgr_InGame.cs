using UnityEngine;

/// <summary>
/// The in-game scene: the rod, lure, weather, sound, main camera and particle objects, and the per-frame drive of
/// InGameProc, which stops while IsInGamePause is set. Instance is set only while the scene is up.
/// </summary>
public class SceneMgr_InGame : MonoBehaviour
{
	public static SceneMgr_InGame Instance;

	public bool IsInGamePause;

	private bool m_bEquipChanged;

	void Awake()
	{
		Instance = this;
		gameObject.AddComponent<ParticleEffManager>();
		InGameProc proc = Singleton<InGameProc>.Instance;
		proc.m_RodObject = UI_InGame.Part<RodObject>(transform, "Rod");
		proc.m_LureObject = UI_InGame.Part<LureObject>(transform, "Lure");
		proc.m_WeatherObject = UI_InGame.Part<WeatherObject>(transform, "Weather");
		proc.m_SoundObject = UI_InGame.Part<SoundObject>(transform, "Sound");
		UI_InGame.Part<Camera>(transform, "Main Camera").gameObject.tag = "MainCamera";
		UI_InGame.Part<MainCamObject>(transform, "Main Camera");
		proc.m_SoundObject.Init(SCENE_PROC.SCENE_INGAME, (bool bResult) =>
		{
			proc.PlayAmbientSound();
		});
	}

	void Update()
	{
		if (!IsInGamePause)
		{
			Singleton<InGameProc>.Instance.Update();
		}
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	/// <summary>
	/// New gear is put on now with bNow, otherwise at the next cast or landing, so a fight in
	/// progress keeps its gear.
	/// </summary>
	public void ChangeEquip(bool bNow)
	{
		m_bEquipChanged = true;
		if (bNow)
		{
			ApplyEquipChange();
		}
	}

	public void ApplyEquipChange()
	{
		if (!m_bEquipChanged)
		{
			return;
		}
		m_bEquipChanged = false;
		EquipInfo.ResetAbility();
		EquipUtil.SetEquipInfo();
		Singleton<InGameProc>.Instance.m_RodObject.SetRodState(ROD_STATE.Ready);
	}
}
