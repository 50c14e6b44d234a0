/*
 * Creates one persistent GameObject carrying this component on first use and runs loading
 * coroutines on it for fonts, game data and water textures. It also fetches objects either from
 * Resources or from downloaded asset bundles. Static methods go through Instance, which creates
 * the object if needed. The bundle getters read s_instance directly and return null rather than
 * creating it. Clean unloads the font bundles and destroys the object, so the next call builds a
 * fresh one.
 */
using NewFishingDll;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PatchLoader2 : MonoBehaviour
{
	public AssetBundle m_fontTxt;

	public AssetBundle m_AQuariumSound;

	public AssetBundle m_fish;

	private bool m_loaded;

	private PopupDelegateProcress m_funcProgress;

	private const float MAX_PROGRESS = 6f;

	private static PatchLoader2 s_instance;

	private bool m_bDefaultFont = true;

	public AssetBundle m_font;

	public bool isDefaultFont
	{
		get
		{
			return this.m_bDefaultFont;
		}
	}

	/// <summary>
	/// DontDestroyOnLoad keeps the loader and its bundles alive across scene changes.
	/// </summary>
	private static PatchLoader2 Instance
	{
		get
		{
			if (null == PatchLoader2.s_instance)
			{
				GameObject gameObject = new GameObject("@PatchLoader2");
				PatchLoader2.s_instance = gameObject.AddComponent<PatchLoader2>();
				UnityEngine.Object.DontDestroyOnLoad(gameObject);
			}
			return PatchLoader2.s_instance;
		}
	}

	public PatchLoader2()
	{
	}

	private void _LoadFont(LANGUAGE_OPTION lan, PatchLoader2.DelegateFont func)
	{
		base.StartCoroutine(this.LoadFont(lan, func));
	}

	private void _LoadGameData(PatchLoader2.DelegateGameData func)
	{
		base.StartCoroutine(this.LoadGameDataAfter(func));
	}

	private void _LoadingDefaultFont(LANGUAGE_OPTION eLan, PatchLoader2.DelegateFont func)
	{
	}

	private void _LoadingPatchFont(LANGUAGE_OPTION eLan, PatchLoader2.DelegateFont func)
	{
	}

	public void _LoadWater(int id, PatchLoader2.DelegateWaterLoaded func)
	{
		base.StartCoroutine(this.LoadWaterAfter(id, func));
	}

	public static void ChangeLanguge(LANGUAGE_OPTION lan, PatchLoader2.DelegateFont func)
	{
		PatchLoader2.Instance._LoadFont(lan, func);
	}

	public static void Clean()
	{
		if (PatchLoader2.s_instance != null)
		{
			if (null != PatchLoader2.s_instance.m_font)
			{
				// Unload(false) frees the bundle but keeps any assets already loaded from it.
				PatchLoader2.s_instance.m_font.Unload(false);
				PatchLoader2.s_instance.m_font = null;
			}
			if (null != PatchLoader2.s_instance.m_fontTxt)
			{
				PatchLoader2.s_instance.m_fontTxt.Unload(false);
				PatchLoader2.s_instance.m_fontTxt = null;
			}
			// s_instance is cleared before Destroy, so no later call reaches the object being
			// destroyed and Instance builds a new one.
			UnityEngine.Object obj = PatchLoader2.s_instance.gameObject;
			PatchLoader2.s_instance = null;
			UnityEngine.Object.Destroy(obj);
		}
	}

	public static AssetBundle GetAQuariumSound()
	{
		if (PatchLoader2.s_instance == null)
		{
			return null;
		}
		if (null == PatchLoader2.s_instance.m_AQuariumSound)
		{
			return null;
		}
		return PatchLoader2.s_instance.m_AQuariumSound;
	}

	public static AssetBundle GetFont()
	{
		if (PatchLoader2.s_instance == null)
		{
			return null;
		}
		if (null == PatchLoader2.s_instance.m_font)
		{
			return null;
		}
		return PatchLoader2.s_instance.m_font;
	}

	public static AssetBundle GetFontTxt()
	{
		if (PatchLoader2.s_instance == null)
		{
			return null;
		}
		if (null == PatchLoader2.s_instance.m_fontTxt)
		{
			return null;
		}
		return PatchLoader2.s_instance.m_fontTxt;
	}

	/// <summary>
	/// Unlike the getters, this goes through Instance and so creates the loader if needed.
	/// </summary>
	public static bool isLoad()
	{
		return PatchLoader2.Instance.m_loaded;
	}

	/// <summary>
	/// Waits one frame, then logs the requested language.
	/// </summary>
	private IEnumerator LoadFont(LANGUAGE_OPTION lan, PatchLoader2.DelegateFont func)
	{
		yield return null;
		Debug.LogError(string.Concat(lan, "/字体加载"));
		yield break;
	}

	public static void LoadGameData(PatchLoader2.DelegateGameData func)
	{
		PatchLoader2.Instance._LoadGameData(func);
	}

	private IEnumerator LoadGameDataAfter(PatchLoader2.DelegateGameData func)
	{
		yield return null;
		yield break;
	}

	/// <summary>
	/// Local loads read Resources at "&lt;FileType&gt;/&lt;strID&gt;" synchronously and call back
	/// at once, possibly with null. Otherwise DynamicResManager fetches the file and the callback
	/// waits for it.
	/// </summary>
	public static void LoadingPatchRod(FileType eType, string strID, System.Action<UnityEngine.Object> CallBack, bool bLocal = true)
	{
		if (bLocal)
		{
			UnityEngine.Object obj = PatchLoader2.LoadResource(eType, strID);
			CallBack(obj);
			return;
		}
		PatchLoader2.LoadBundle(eType, strID, CallBack);
	}

	private static UnityEngine.Object LoadResource(FileType eType, string strID)
	{
		string[] strParts = new string[] { eType.ToString(), "/", strID };
		string strPath = string.Concat(strParts);
		UnityEngine.Object obj = Resources.Load(strPath);
		return obj;
	}

	private static void LoadBundle(FileType eType, string strID, System.Action<UnityEngine.Object> CallBack)
	{
		// CallBack runs only when a bundle arrived. The bundle is unloaded with false only after
		// an object has been taken from it, so that object stays usable.
		Singleton<DynamicResManager>.Instance.ReadSingleFile(eType, strID, (UnityEngine.WWW www) => {
			if (www != null && null != www.assetBundle)
			{
				UnityEngine.Object objFromBundle = TCommonFunc.GetObjFromBundle(www.assetBundle);
				if (objFromBundle != null)
				{
					www.assetBundle.Unload(false);
				}
				CallBack(objFromBundle);
			}
		});
	}

	public static void LoadingPatchFont(LANGUAGE_OPTION eLan, PatchLoader2.DelegateFont func)
	{
		PatchLoader2.Instance._LoadingPatchFont(eLan, func);
	}

	public static void LoadWater(int id, PatchLoader2.DelegateWaterLoaded func)
	{
		PatchLoader2.Instance._LoadWater(id, func);
	}

	/// <summary>
	/// Known water ids are 1 to 4; other ids are logged when DebugSwitch.bOn is set. Up to five
	/// textures named from the id and index are loaded, so id 2 tries "water/tex_wave002_01"
	/// through "water/tex_wave002_05". Loading stops at the first missing one, and the textures are
	/// passed to func as an array.
	/// </summary>
	private IEnumerator LoadWaterAfter(int id, PatchLoader2.DelegateWaterLoaded func)
	{
		yield return null;
		List<Texture> textures = new List<Texture>();
		if (id != 1)
		{
			if (id != 2)
			{
				if (id != 3)
				{
					if (id != 4)
					{
						if (DebugSwitch.bOn)
						{
							Debug.LogError(string.Concat("unknown water id=", id));
						}
						func(textures.ToArray());
					}
				}
			}
		}
		string waterFileName = WorldMapData.GetWaterFileName(id);
		int i = 1;
		while (i < 6)
		{
			string str = string.Format("tex_wave{0:000}_{1:00}", id, i);
			Texture resources = Resources.Load("water/" + str) as Texture;
			if (null == resources)
			{
				break;
			}
			textures.Add(resources);
			i++;
		}
		func(textures.ToArray());
		yield break;
	}

	private void Start()
	{
	}

	private IEnumerator StartAfter()
	{
		yield return null;
		yield break;
	}

	public delegate void DelegateFont(bool result);

	public delegate void DelegateGameData(string s);

	/// <summary>
	/// Receives the water textures in index order; the array can be empty.
	/// </summary>
	public delegate void DelegateWaterLoaded(Texture[] water);
}
