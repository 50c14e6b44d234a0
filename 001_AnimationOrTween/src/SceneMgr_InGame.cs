using System.Collections;
using UnityEngine;

/// <summary>
/// The in-game scene: the rod, lure, weather, sound, main camera and particle objects, the sky, water, lights and
/// their day-night cycle, the start of the session and the per-frame drive of InGameProc, which stops while IsInGamePause is set. Instance is set only while the scene is up.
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
		proc.m_RodObject = Part<RodObject>("Rod");
		proc.m_LureObject = Part<LureObject>("Lure");
		proc.m_WeatherObject = Part<WeatherObject>("Weather");
		proc.m_SoundObject = Part<SoundObject>("Sound");
		GameObject goCam = Part<Camera>("Main Camera").gameObject;
		goCam.tag = "MainCamera";
		proc.m_MainCamObject = goCam.AddComponent<MainCamObject>();
		proc.m_tmSky = Part<Renderer>("Sky").transform;
		proc.m_tmMainLight = Part<Light>("Main Light").transform;
		proc.m_tm1stLandingLight = Part<Light>("Landing Light 1").transform;
		proc.m_tm2ndLandingLight = Part<Light>("Landing Light 2").transform;
		proc.m_tmWaterSurface = Part<MeshFilter>("Water Surface").transform;
		proc.m_SpriteTexObject = proc.m_tmWaterSurface.gameObject.AddComponent<SpriteTexObject>();
		proc.m_DayNightCycle = gameObject.AddComponent<DayNightCycle>();
		proc.m_SoundObject.Init(SCENE_PROC.SCENE_INGAME, (bool bResult) =>
		{
			proc.PlayAmbientSound();
		});
	}

	/// <summary>
	/// A new object of the scene named strName, with its T.
	/// </summary>
	T Part<T>(string strName) where T : Component
	{
		GameObject go = new GameObject(strName);
		go.transform.parent = transform;
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The session starts once the scene and the in-game panels have started, the day-night cycle a frame later,
	/// after its own Start.
	/// </summary>
	IEnumerator Start()
	{
		Singleton<InGameProc>.Instance.Init();
		yield return null;
		Singleton<InGameProc>.Instance.m_DayNightCycle.InitDayNightCycle(true);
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
