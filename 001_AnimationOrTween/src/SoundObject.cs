/*
 * Loads a scene's ambient, fight and effect audio clips from asset bundles fetched with WWW, wraps
 * them in child AudioSource objects, and exposes play, stop and volume calls that respect the BGM
 * and SFX options. Init is the entry point: it destroys the clips loaded before, then chains the
 * ambient load and the effect load through callbacks, applying the stored BGM volume after the
 * first and the SFX volume after the second. Effect clips land in m_auClipEffect in the order of
 * the scene's name list, so every enum-indexed play call depends on that order. Every AudioSource
 * created here is parented under this component's transform through SetParent.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class SoundObject : MonoBehaviour {

    /// <summary>
    /// Callback for a single clip load; it receives null when the download fails.
    /// </summary>
    public delegate void DelegateAudioClip(AudioClip audioclip);
    /// <summary>
    /// Callback for a batch load or a whole init step; true means the step succeeded.
    /// </summary>
    public delegate void DelegateAudioClipReault(bool bResult);

    #region 사운드 파일 경로
    /// <summary>
    /// Ambient name list for the intro scene; none of the shown load paths read it.
    /// </summary>
    private static readonly string[] m_strIntroAmbientSound = 
	{
		"amb_sea_01",
	};
	
	/// <summary>
	/// Intro effect names; the trailing comments tie each position to an INTRO_EFFECT_SOUND value,
	/// so the order must match that enum.
	/// </summary>
	private static readonly string[] m_strIntroEffectSound = 
	{
		"07_play_reel_01",					//INTRO_EFFECT_SOUND.INTRO_REEL = 0,
		"Intro_impact",						//INTRO_EFFECT_SOUND.INTRO_IMPACT,
        "play_casting_01",					//INTRO_EFFECT_SOUND.INTRO_PLAY_CASTING_01,
        "play_casting_01_01",				//INTRO_EFFECT_SOUND.INTRO_PLAY_CASTING_01_01,
        "play_casting_02",					//INTRO_EFFECT_SOUND.INTRO_PLAY_CASTING_02,
        "play_Fish_fight",					//INTRO_EFFECT_SOUND.INTRO_PLAY_FISH_FIGHT,
        "play_fish_jump01_01",				//INTRO_EFFECT_SOUND.INTRO_PLAY_FISH_JUMP01_01,
        "play_fishing_rod01",				//INTRO_EFFECT_SOUND.INTRO_PLAY_FISHING_ROD01,
	};

    /// <summary>
    /// In-game ambient bundle names, indexed by the selected world-map page; pages 2, 3 and 4 all
    /// resolve to "BGSea".
    /// </summary>
    private static readonly string[] m_strInGameAmbientSound = 
	{
		"BGSea1",
		"BGSea2",
		"BGSea",
		"BGSea",
		"BGSea",
	};
	

    /// <summary>
    /// Order is load-bearing: InitEffectSound copies this list into m_auClipEffect index by index,
    /// InitIndividualInGameEffectSound picks fixed indexes from it (for example 36 is
    /// "conduct_reel_2" and 48 is "roulette_spin"), and the default branch of
    /// PlayEffectSound(INGAME_EFFECT_SOUND) casts the enum value straight to an index.
    /// </summary>
    public static readonly string[] m_strGameEffect = 
	{
		"a_conduct_energy_employ",
		"a_conduct_gauge_choice_1",
        "a_conduct_gauge_choice_2",
        "a_conduct_strike_1",
		"a_conduct_strike_2",
        "a_conduct_lose",
        "a_conduct_god",
        "a_conduct_perfect",
        "a_conduct_slash",
        "a_conduct_warning",
        "finish_fish_1",
        "finish_fish_2",

		"b_conduct_count",
		"03_play_gauge_01",
		"b_finish_fish_touch",

		"c_conduct_big_num",
		"c_conduct_escape",
		"c_conduct_excellent_1",
		"c_conduct_excellent_2",
		"c_conduct_excellent_3",
		"c_conduct_excellent_4",
		"c_conduct_excellent_4",
		"c_conduct_reel_1",
		"c_conduct_finish_mark",
		"c_conduct_finish_new_fish",

		"conduct_casting_1",
		"conduct_casting_1_1",
		"conduct_casting_2",
		"conduct_Fish_fight",
		"conduct_fish_jump01_1",
		"conduct_fish_jump01_3",
		"conduct_fish_jump04",
		"conduct_fish_zoom_in",
		"conduct_fishing_gut_snaps",
		"conduct_fishing_rod01",
		"conduct_fishing_rod02",
		"conduct_reel_2",
		"conduct_snatch",
		"conduct_thunder_1",

		"finish_renutr_record",

		"finish_fish",
		"finish_fish_aquarium",
		"finish_fish_big",
		"finish_fish_landing",
		"finish_score_check",
		"result_fish_landing_named",
		"text_consequence_1",
		"text_consequence_03",

		"roulette_spin",

		"light_effect",

		"Fishing_FEVER",
		"Rain",
		"Thunder",
		"Wind",
		"Ocean",
		"Bird"
	};
    /// <summary>
    /// Only entry 0 is loaded, as the aquarium ambient clip.
    /// </summary>
    private static readonly string[] m_strAquaAmbientSound =
    {
        "BG_AquaWater",
        "none"
    };    
    /// <summary>
    /// Aquarium effect names; PlayEffectSound(AQUA_EFFECT_SOUND) indexes the loaded clips by
    /// casting the enum, so the order must follow that enum.
    /// </summary>
    private static readonly string[] m_strAquaEffectSound =
    {
        "d_Aquarium_handle",     
        "b_Aquarium_move",       
        "c_conduct_finish_sign", 
        "Aquarium_fishing"      
    };
    private static readonly string[] m_strGachaEffectSound =
    {
        "03_gift_box_turn",
        "03_gift_box_01",
        "03_gift_box_02",
        "03_gift_box_03"
    };
    #endregion

    /// <summary>
    /// The rain, wind and ocean sources exist only when InitIndividualInGameEffectSound runs before
    /// the lesson has ended, so every tutorial call null-checks them.
    /// </summary>
    private AudioSource m_auSourceRainBGM;
    private AudioSource m_auSourceWindBGM;
    private AudioSource m_auSourceOceanBGM;
    /// <summary>
    /// Clips of the current scene's effect list, in list order; null until InitEffectSound
    /// allocates it, and an entry stays null if its asset is missing from the bundle.
    /// </summary>
    private AudioClip[] m_auClipEffect;
    private AudioClip m_auClipAmbient;
    private AudioClip m_auClipFighting;
    private AudioClip m_auClipBossFighting;
    /// <summary>
    /// Shared source for one-shot effects; its volume scales every clip played through PlayOneShot.
    /// </summary>
    private AudioSource m_auSourceEffect;
    private AudioSource m_auSourceAmbient;
    private AudioSource m_auSourceFighting;
    private AudioSource m_auSourceBossFighting;
    private AudioClip m_auClipReelReleasing;
    private AudioSource m_auSourceReelReleasing;
    private AudioClip m_auClipReeling;
    private AudioSource m_auSourceReeling;
    private AudioClip m_auClipSplash;
    private AudioSource m_auSourceSplash;
    private AudioClip m_auClipStruggling;
    private AudioSource m_auSourceStruggling;
    private AudioClip m_auClipCount;
    private AudioSource m_auSourceCount;
    private AudioClip m_auClipBigNum;
    private AudioSource m_auSourceBigNum;
    private AudioClip m_auClipTensionWarning;
    private AudioSource m_auSourceTensionWarning;
    private AudioClip m_auClipRouletteSpin;
    private AudioSource m_auSourceRouletteSpin;

    /// <summary>
    /// Every clip loaded by any of the loaders is recorded here so that ClearAudio can destroy it
    /// on the next Init.
    /// </summary>
    private List<AudioClip> m_listAudio_WWW = new List<AudioClip>();

	/// <summary>
	/// Runs the two steps strictly in sequence, since the effect step starts only inside the
	/// ambient callback; the ambient result bResult is never checked, so func reports only the
	/// effect step's outcome.
	/// </summary>
	public void Init(SCENE_PROC eSceneProc, DelegateAudioClipReault func)
	{
		ClearAudio();
		InitAmbientSound(eSceneProc, (bool bResult) => 
		{
			ChangeVolumeBGM();
			InitEffectSound(eSceneProc, (bool bResult2) => 
			{
				ChangeVolumeSFX();
				func(bResult2);
			});		
		});	
	}

	/// <summary>
	/// Destroys only the clips; the AudioSource GameObjects created by an earlier Init stay as
	/// children of this object.
	/// </summary>
	void ClearAudio()
	{
		foreach(AudioClip auItem in m_listAudio_WWW)
		{
			DestroyImmediate(auItem, false);
		}
		m_listAudio_WWW.Clear();
	}

    
	/// <summary>
	/// The wrappers start the coroutines on this MonoBehaviour, so a load stops if this object is
	/// deactivated or destroyed before it finishes.
	/// </summary>
	void _LoadingAudio(string strPathFilename, DelegateAudioClip func)
	{
		StartCoroutine(LoadingAudio(strPathFilename, func));
	}

	void _LoadingAudio_Effect(List<string> strPathFilename, AudioClip[] auClipEffects, DelegateAudioClipReault func)
	{
		StartCoroutine(LoadingAudio_Effect(strPathFilename, auClipEffects, func));
	}

	void _LoadingAudio_Effect2(List<string> strPathFilename, AudioClip[] auClipEffects, string strbundleName, DelegateAudioClipReault func)
	{
		StartCoroutine(LoadingAudio_Effect2(strPathFilename, auClipEffects, strbundleName, func));
	}

	/// <summary>
	/// Downloads one bundle per clip, where the bundle and the asset inside it share a name; for
	/// "BGSea1" the URL becomes TSinglePath.PathURL + "Sound/BGSea1.unity3d".
	/// </summary>
	IEnumerator LoadingAudio(string strPathFilename, DelegateAudioClip func) 
	{
        yield return null;

        string strResName = TSinglePath.PathURL + "Sound/" + strPathFilename + ".unity3d";

        WWW web = new WWW(strResName);

        // Polls once per frame until the download completes, whether it succeeded or failed.
        while(!web.isDone)
		{
            yield return null;
        }

        if (string.IsNullOrEmpty(web.error))
		{
            AssetBundle ab_bundle = web.assetBundle;
			// The asset is loaded under the same name as the bundle; if it is absent, objLoad is
			// null and func receives null even though the download worked.
			UnityEngine.Object objLoad = ab_bundle.LoadAsset(strPathFilename, typeof(AudioClip));

			m_listAudio_WWW.Add(objLoad as AudioClip);

            func(objLoad as AudioClip);

			// Unloading with false releases the bundle's data but keeps the clip just loaded, so
			// the callback and m_listAudio_WWW still hold a usable clip.
			ab_bundle.Unload(false);
        }
		else
		{
			Debug.LogError("Load Fail Once");
            func(null);
        }
	}

	/// <summary>
	/// Loads one bundle per name, one after another, writing each clip to the slot with the same
	/// index in auClipEffects.
	/// </summary>
	IEnumerator LoadingAudio_Effect(List<string> strPathFilename, AudioClip[] auClipEffects, DelegateAudioClipReault func) 
	{
        yield return null;

        int nIndex = 0;
        bool bSuccess = true;

        // nIndex advances only after a success, so the loop ends either when every name is loaded
        // or at the first failed download.
        while (nIndex < strPathFilename.Count)
        {
            string strResName = TSinglePath.PathURL + "Sound/" + strPathFilename[nIndex] + ".unity3d";
            WWW web = new WWW(strResName);

            while (!web.isDone)
            {
                yield return null;
            }

            // Only a null error counts as success here, whereas the other loaders also accept an
            // empty string.
            if (web.error == null)
            {
                AssetBundle ab_bundle = web.assetBundle;
                UnityEngine.Object objLoad = ab_bundle.LoadAsset(strPathFilename[nIndex], typeof(AudioClip));

                m_listAudio_WWW.Add(objLoad as AudioClip);
                auClipEffects[nIndex] = objLoad as AudioClip;

                ab_bundle.Unload(false);

                nIndex++;

                yield return null;
            }
            else
            {
                bSuccess = false;
                // Clips loaded before the failure stay in auClipEffects and m_listAudio_WWW, and
                // the remaining slots stay null.
                break;
            }
        }

        func(bSuccess);
	}

	/// <summary>
	/// Downloads a single bundle holding every clip and pulls each named asset from it, so
	/// strPathFilename and auClipEffects must line up index for index.
	/// </summary>
	IEnumerator LoadingAudio_Effect2(List<string> strPathFilename, AudioClip[] auClipEffects, string strBundleName, DelegateAudioClipReault func) 
	{
        bool bSuccess = true;
		string strResName = TSinglePath.PathURL + "Sound/" + strBundleName + ".unity3d";
		WWW web = new WWW(strResName);
		while(!web.isDone)
		{
            yield return null;
        }

		if (string.IsNullOrEmpty(web.error))
		{
			AssetBundle ab_bundle = web.assetBundle;
			for(int i=0; i<strPathFilename.Count; i++)
			{				
				UnityEngine.Object objLoad = ab_bundle.LoadAsset(strPathFilename[i], typeof(AudioClip));
				m_listAudio_WWW.Add(objLoad as AudioClip);
				auClipEffects[i] = objLoad as AudioClip;	
				// A missing asset is logged but does not clear bSuccess; the slot stays null and a
				// later play call on that index passes a null clip.
				if(auClipEffects[i] == null)
				{
					Debug.LogError("null: " + strPathFilename[i]);
				}
			}
			ab_bundle.Unload(false);
        }
		else
		{
			// Only a failed download sets false, in which case no slot is filled at all.
			bSuccess = false;
		}
            
        func(bSuccess);
	}
	
	/// <summary>
	/// Every branch ends by calling func exactly once, but only after the asynchronous loads
	/// finish.
	/// </summary>
	void InitAmbientSound(SCENE_PROC eSceneProc, DelegateAudioClipReault func)
	{
		switch(eSceneProc)
		{
			case SCENE_PROC.SCENE_INGAME:
			{
				int nCurPage = WorldMapData.nSelMapPage;
				// A negative page falls back to the first entry; no upper bound is applied before
				// indexing.
				if(nCurPage < 0)
				{
					nCurPage = 0;
				}

				_LoadingAudio(m_strInGameAmbientSound[nCurPage], (AudioClip audioclip) =>
				{
					
				    if (audioclip != null)
				    {
				        m_auClipAmbient = audioclip;
					
						// The fighting source is created before its clip loads, so it exists even
						// if "BackGround_Fish" fails.
						m_auSourceFighting = new GameObject("FightingSound").AddComponent<AudioSource>();
						SetParent(m_auSourceFighting.transform);

						_LoadingAudio("BackGround_Fish", (AudioClip audioclip2)=>
						{
							if (audioclip2 != null)
							{
								m_auClipFighting = audioclip2;
								
								m_auSourceFighting.clip = m_auClipFighting;
								m_auSourceFighting.loop = true;
								m_auSourceFighting.playOnAwake = false;

								m_auSourceBossFighting = new GameObject("BossFightingSound").AddComponent<AudioSource>();
								SetParent(m_auSourceBossFighting.transform);
								
								_LoadingAudio("BackGround_Boss", (AudioClip audioclip3) =>
								{
									if(audioclip3 != null)
									{
										m_auClipBossFighting = audioclip3;
										
										m_auSourceBossFighting.clip = m_auClipBossFighting;
										m_auSourceBossFighting.loop = true;
										m_auSourceBossFighting.playOnAwake = false;

										// The ambient source is created only at the end of the
										// full three-clip chain.
										CreateAmbientSound(true);
										func(true);
									}
									else
									{
										func(false);
									}
								});
							}
							else
							{
								// When "BackGround_Fish" fails, this branch still reports true,
								// but the boss clip is never loaded and CreateAmbientSound is not
								// reached, so no new ambient source is made.
								func(true);
							}
						});
				    }
				    else
				    {
				        func(false);
				    }
				});
			}
			break;

			case SCENE_PROC.SCENE_AQUARIUM:
			{
				_LoadingAudio(m_strAquaAmbientSound[0], (AudioClip audioclip) =>
				{
					if(audioclip != null)
					{
						m_auClipAmbient = audioclip;

						CreateAmbientSound(true);
						func(true);
					}
					else
					{
						func(false);
					}
				});
			}
			break;

			default: func(false); break;
		}

		
	}

	/// <summary>
	/// Each call creates a new GameObject; an earlier ambient source is not reused or removed.
	/// </summary>
	void CreateAmbientSound(bool bLoop)
	{
		m_auSourceAmbient = new GameObject("AmbientSound").AddComponent<AudioSource>();


		m_auSourceAmbient.clip = m_auClipAmbient;
		m_auSourceAmbient.loop = bLoop;
		m_auSourceAmbient.playOnAwake = false;

		SetParent(m_auSourceAmbient.transform);
	}

	/// <summary>
	/// Picks the bundle and name list for the scene, loads all clips into a fresh m_auClipEffect,
	/// then creates the scene's dedicated sources.
	/// </summary>
	void InitEffectSound(SCENE_PROC eSceneProc, DelegateAudioClipReault func)
	{
		List<string> list = new List<string>();

		string strBundleFileName = string.Empty;
		int nCount = 0;
		bool bSuccess = true;

		switch(eSceneProc)
		{
			case SCENE_PROC.SCENE_INGAME :
				{
					strBundleFileName = "GameEffect";
					nCount = m_strGameEffect.Length;
					for(int i=0; i<nCount; i++)
					{
						list.Add(m_strGameEffect[i]);
					}
				}
				break;
			case SCENE_PROC.SCENE_AQUARIUM :
				{
					strBundleFileName = "AquaEff";
					nCount = m_strAquaEffectSound.Length;
					for(int i=0; i<nCount; i++)
					{
						list.Add(m_strAquaEffectSound[i]);
					}
				}
				break;
			// For any other scene no source is created and func reports false.
			default:
				{
					bSuccess = false;
					func(false);
				}
				break;
		}

		if (bSuccess)
		{
			// The shared effect source is created before loading, so it exists even if the bundle
			// download fails.
			m_auSourceEffect = new GameObject("EffectSound").AddComponent<AudioSource>();
			SetParent(m_auSourceEffect.transform);
			// 이미 bundle부터 바꿔서 묶어버림
			m_auClipEffect = new AudioClip[nCount];
			// The load result bResult is ignored: the dedicated sources are built and func(true)
			// is reported even when the download failed, and their clips are then null.
			_LoadingAudio_Effect2(list, m_auClipEffect, strBundleFileName, (bool bResult) =>
												  {
				
												  	switch(eSceneProc)
													{
													case SCENE_PROC.SCENE_INTRO :
													{
														InitIndividualIntroEffectSound();
													}
													break;
													case SCENE_PROC.SCENE_INGAME:
													{
														InitIndividualInGameEffectSound();
													}
													break;
													}

													func(true);
												  });
		}
	}

    /// <summary>
    /// The intro reel loops on its own source so that PlayEffectSound(INTRO_EFFECT_SOUND) can skip
    /// restarting it while it plays; index 0 is the reel entry in the intro list.
    /// </summary>
    void InitIndividualIntroEffectSound()
	{

		m_auSourceReeling = new GameObject("ReelingSound").AddComponent<AudioSource>();

		m_auSourceReeling.clip = m_auClipEffect[0];
		m_auSourceReeling.loop = true;
		m_auSourceReeling.playOnAwake = false;

		SetParent(m_auSourceReeling.transform);
	}

	/// <summary>
	/// Gives each sound that must loop or must not overlap its own source, fed by a fixed index
	/// into m_strGameEffect: 36 "conduct_reel_2", 22 "c_conduct_reel_1", 31 "conduct_fish_jump04",
	/// 43 "finish_fish_landing", 44 "finish_score_check", 15 "c_conduct_big_num", 9
	/// "a_conduct_warning", 48 "roulette_spin".
	/// </summary>
	void InitIndividualInGameEffectSound()
	{
		m_auSourceReelReleasing = new GameObject("ReelReleasingSound").AddComponent<AudioSource>();

		m_auSourceReelReleasing.clip = m_auClipEffect[36];
		m_auSourceReelReleasing.loop = false;
		m_auSourceReelReleasing.playOnAwake = false;

		m_auSourceReeling = new GameObject("ReelingSound").AddComponent<AudioSource>();

		m_auSourceReeling.clip = m_auClipEffect[22];
		m_auSourceReeling.loop = true;
		m_auSourceReeling.playOnAwake = false;

		m_auSourceSplash = new GameObject("SplashSound").AddComponent<AudioSource>();

		m_auSourceSplash.clip = m_auClipEffect[31];
		m_auSourceSplash.loop = true;
		m_auSourceSplash.playOnAwake = false;

		m_auSourceStruggling = new GameObject("StrugglingSound").AddComponent<AudioSource>();

		m_auSourceStruggling.clip = m_auClipEffect[43];
		m_auSourceStruggling.loop = false;
		m_auSourceStruggling.playOnAwake = false;

		m_auSourceCount = new GameObject("CountSound").AddComponent<AudioSource>();

		m_auSourceCount.clip = m_auClipEffect[44];
		m_auSourceCount.loop = true;
		m_auSourceCount.playOnAwake = false;

		m_auSourceBigNum = new GameObject("BigNumber").AddComponent<AudioSource>();

		m_auSourceBigNum.clip = m_auClipEffect[15];
		m_auSourceBigNum.loop = true;
		m_auSourceBigNum.playOnAwake = false;

		m_auSourceTensionWarning = new GameObject("TensionWarning").AddComponent<AudioSource>();

		m_auSourceTensionWarning.clip = m_auClipEffect[9];
		m_auSourceTensionWarning.loop = false;
		m_auSourceTensionWarning.playOnAwake = false;

		m_auSourceRouletteSpin = new GameObject("RouletteSpin").AddComponent<AudioSource>();
		m_auSourceRouletteSpin.clip = m_auClipEffect[48];
		m_auSourceRouletteSpin.loop = true;
		m_auSourceRouletteSpin.playOnAwake = false;
		
		// Parenting keeps the sources under this object, so they follow its transform and are
		// destroyed with it.
		SetParent(m_auSourceReelReleasing.transform, m_auSourceReeling.transform, m_auSourceSplash.transform,
				  m_auSourceStruggling.transform,
				  m_auSourceStruggling.transform,
				  m_auSourceStruggling.transform, m_auSourceCount.transform, m_auSourceBigNum.transform,
				  m_auSourceTensionWarning.transform, m_auSourceRouletteSpin.transform);

        /////////////// 환경음 //////////////
        if (!UserInfo.LessonEnd)
        {
            // Rain (51), wind (53) and ocean (54) are not in the BGM or SFX volume lists, so they
            // keep the AudioSource default volume of 1 and ignore both option flags.
            m_auSourceRainBGM = new GameObject("RainBGMSound").AddComponent<AudioSource>();
            m_auSourceRainBGM.clip = m_auClipEffect[51];
            m_auSourceRainBGM.loop = true;
            m_auSourceRainBGM.playOnAwake = false;
            SetParent(m_auSourceRainBGM.transform);

            m_auSourceWindBGM = new GameObject("WindBGMSound").AddComponent<AudioSource>();
            m_auSourceWindBGM.clip = m_auClipEffect[53];
            m_auSourceWindBGM.loop = false;
            m_auSourceWindBGM.playOnAwake = false;
            SetParent(m_auSourceWindBGM.transform);

            m_auSourceOceanBGM = new GameObject("OceanBGMSound").AddComponent<AudioSource>();
            m_auSourceOceanBGM.clip = m_auClipEffect[54];
            m_auSourceOceanBGM.loop = true;
            m_auSourceOceanBGM.playOnAwake = false;
            SetParent(m_auSourceOceanBGM.transform);
            // The ocean loop starts immediately, with no check of OptionInfo.m_bBGM or m_bSFX.
            m_auSourceOceanBGM.Play();
        }
	}

    /// <summary>
    /// Safe to call before the lesson sources exist, because StopTutBGM null-checks each one.
    /// </summary>
    public void StopAllTurSound()
    {
        StopTutBGM(INGAME_EFFECT_SOUND.RAIN_BGM);
        StopTutBGM(INGAME_EFFECT_SOUND.WIND_BGM);
        StopTutBGM(INGAME_EFFECT_SOUND.OCEAN_BGM);
    }

    /// <summary>
    /// Does nothing for any other enum value or when the matching source was never created.
    /// </summary>
    public void PlayTutBGM(INGAME_EFFECT_SOUND eType)
    {
        if (eType == INGAME_EFFECT_SOUND.RAIN_BGM)
        {
            if (m_auSourceRainBGM != null)
                m_auSourceRainBGM.Play();
        }
        else if (eType == INGAME_EFFECT_SOUND.WIND_BGM)
        {
            if (m_auSourceWindBGM != null)
                m_auSourceWindBGM.Play();
        }
        else if (eType == INGAME_EFFECT_SOUND.OCEAN_BGM)
        {
            if (m_auSourceOceanBGM != null)
                m_auSourceOceanBGM.Play();
        }
    }

    public void StopTutBGM(INGAME_EFFECT_SOUND eType)
    {
        if (eType == INGAME_EFFECT_SOUND.RAIN_BGM)
        {
            if (m_auSourceRainBGM != null)
                m_auSourceRainBGM.Stop();
        }
        else if (eType == INGAME_EFFECT_SOUND.WIND_BGM)
        {
            if (m_auSourceWindBGM != null)
                m_auSourceWindBGM.Stop();
        }
        else if (eType == INGAME_EFFECT_SOUND.OCEAN_BGM)
        {
            if (m_auSourceOceanBGM != null)
                m_auSourceOceanBGM.Stop();
        }
    }

	/// <summary>
	/// When BGM is off, the three sources are silenced by volume only; they keep playing and resume
	/// at the stored level once ChangeVolumeBGM runs.
	/// </summary>
	public void ChangeBGMState()
    {
        if (OptionInfo.m_bBGM)
        {
            ChangeVolumeBGM();
        }
        else
        {
            float fVol = 0.0f;

            if (m_auSourceAmbient)
            {
                m_auSourceAmbient.volume = fVol;
            }

            if (m_auSourceFighting)
            {
                m_auSourceFighting.volume = fVol;
            }

            if (m_auSourceBossFighting)
            {
                m_auSourceBossFighting.volume = fVol;
            }
        }
    }

    public void ChangeVolumeBGM()
    {
		// The stored option is a 0 to 100 percentage: 75 becomes 0.75.
		float fVol = OptionInfo.nVolumeBGM * 0.01f;

        if (m_auSourceAmbient)
        {
            m_auSourceAmbient.volume = fVol;
        }

        if (m_auSourceFighting)
        {
            m_auSourceFighting.volume = fVol;
        }

        if (m_auSourceBossFighting)
        {
            m_auSourceBossFighting.volume = fVol;
        }
    }

    /// <summary>
    /// Turning SFX off here does not mute anything already playing; it only makes the play methods
    /// return early from now on. ChangeSFXState is the call that zeroes the volumes.
    /// </summary>
    public void SetSFXState(bool bOn)
    {
        OptionInfo.m_bSFX = bOn;

        if (OptionInfo.m_bSFX)
        {
            ChangeVolumeSFX();
        }
    }

    public void ChangeSFXState()
    {
        if (OptionInfo.m_bSFX)
        {
            ChangeVolumeSFX();
        }
        else
        {
            float fVol = 0.0f;

            if (m_auSourceReelReleasing)
            {
                m_auSourceReelReleasing.volume = fVol;
            }
            if (m_auSourceReeling)
            {
                m_auSourceReeling.volume = fVol;
            }
            if (m_auSourceSplash)
            {
                m_auSourceSplash.volume = fVol;
            }
            if (m_auSourceStruggling)
            {
                m_auSourceStruggling.volume = fVol;
            }
            if (m_auSourceCount)
            {
                m_auSourceCount.volume = fVol;
            }
            if (m_auSourceBigNum)
            {
                m_auSourceBigNum.volume = fVol;
            }
            if (m_auSourceEffect)
            {
                m_auSourceEffect.volume = fVol;
            }
            if (m_auSourceTensionWarning)
            {
                m_auSourceTensionWarning.volume = fVol;
            }
            if (m_auSourceRouletteSpin)
            {
                m_auSourceRouletteSpin.volume = fVol;
            }
        }
    }

    public void ChangeVolumeSFX()
    {
		// Same percentage scaling as the BGM volume; the tutorial rain, wind and ocean sources are
		// not touched.
		float fVol = OptionInfo.nVolumeSFX * 0.01f;
        
		if (m_auSourceReelReleasing)
        {
			m_auSourceReelReleasing.volume = fVol;
        }
		if (m_auSourceReeling)
        {
			m_auSourceReeling.volume = fVol;
        }
		if (m_auSourceSplash)
        {
			m_auSourceSplash.volume = fVol;
        }
		if (m_auSourceStruggling)
        {
			m_auSourceStruggling.volume = fVol;
        }
        if (m_auSourceCount)
        {
            m_auSourceCount.volume = fVol;
        }
        if (m_auSourceBigNum)
        {
            m_auSourceBigNum.volume = fVol;
        }
        if (m_auSourceEffect)
        {
            m_auSourceEffect.volume = fVol;
        }
		if (m_auSourceTensionWarning)
        {
			m_auSourceTensionWarning.volume = fVol;
        }
		if (m_auSourceRouletteSpin)
        {
			m_auSourceRouletteSpin.volume = fVol;
        }
    }

    /// <summary>
    /// With BGM off nothing starts; turning BGM back on does not start the ambient source by
    /// itself.
    /// </summary>
    public void PlayAmbientSound()
    {
        if (!OptionInfo.m_bBGM)
        { return; }

        if (m_auSourceAmbient)
        {
            m_auSourceAmbient.Play();
        }
    }

    public void StopAmbientSound()
    {
        if (m_auSourceAmbient)
        {
            m_auSourceAmbient.Stop();
        }
    }

    /// <summary>
    /// Which source plays is chosen by _TargetFishInfo.m_bBossHit at call time.
    /// </summary>
    public void PlayFightingSound()
    {
        if (!OptionInfo.m_bBGM)
        { return; }

		if (_TargetFishInfo.m_bBossHit)
        {
            if (m_auSourceBossFighting)
            {
                m_auSourceBossFighting.Play();
            }
        }
        else
        {
            if (m_auSourceFighting)
            {
                m_auSourceFighting.Play();
            }
        }
    }

    /// <summary>
    /// Stops the source chosen by the current m_bBossHit, so the flag must hold the same value it
    /// had when PlayFightingSound ran, or the playing source is left running.
    /// </summary>
    public void StopFightingSound()
    {
		if (_TargetFishInfo.m_bBossHit)
        {
            if (m_auSourceBossFighting)
            {
                m_auSourceBossFighting.Stop();
            }
        }
        else
        {
            if (m_auSourceFighting)
            {
                m_auSourceFighting.Stop();
            }
        }
    }

	/// <summary>
	/// The enum value is used directly as an index into m_auClipEffect, so it is valid only while
	/// the aquarium list is loaded.
	/// </summary>
	public void PlayEffectSound(AQUA_EFFECT_SOUND eSoundIdx)
    {
        if (OptionInfo.m_bSFX)
        {
            m_auSourceEffect.PlayOneShot(m_auClipEffect[(int)eSoundIdx]);
        }
    }
    
    /// <summary>
    /// Same direct indexing as the aquarium overload; the index refers to whatever list the last
    /// InitEffectSound loaded.
    /// </summary>
    public void PlayEffectSound(GACHA_EFFECT_SOUND eSoundIdx)
    {
        if (OptionInfo.m_bSFX)
        {
            m_auSourceEffect.PlayOneShot(m_auClipEffect[(int)eSoundIdx]);
        }
    }

    public void PlayEffectSound(INTRO_EFFECT_SOUND eSoundIdx)
    {
        if (!OptionInfo.m_bSFX)
        { return; }

		// Every intro effect except the reel is fired as a one-shot; the reel uses its own looping
		// source and is not restarted while it plays.
		if (eSoundIdx != INTRO_EFFECT_SOUND.INTRO_REEL)
		{
        	m_auSourceEffect.PlayOneShot(m_auClipEffect[(int)eSoundIdx]);
		}
		else
		{
			if(m_auSourceReeling.isPlaying)
			{ 
				return;
			}
			
			m_auSourceReeling.Play();			
		}
    }    

	/// <summary>
	/// Shares the guards of PlayEffectSound(INGAME_EFFECT_SOUND) and only sets volume, without
	/// playing anything. A dedicated source that is already playing keeps its volume, so this must
	/// run before the matching Play call.
	/// </summary>
	public void SetEffectSoundVolumn(INGAME_EFFECT_SOUND eSoundIdx, float fVol)
	{				
		if(OptionInfo.m_bSFX == false)
		{
			return;
		}
		if(SceneMgr_InGame.Instance != null)
		{
			if(SceneMgr_InGame.Instance.IsInGamePause == true)
			{
				return;
			}
		}
		switch(eSoundIdx)
		{
		case INGAME_EFFECT_SOUND.TENTION_STRUGGLE :
			if(m_auSourceStruggling.isPlaying)
			{ 
				return;
			}
			
			m_auSourceStruggling.volume = fVol;
			break;
		case INGAME_EFFECT_SOUND.TEXT_CONSEQUENCE_03 :
			if(m_auSourceCount.isPlaying)
			{ 
				return;
			}

			m_auSourceCount.volume = fVol;
			break;
		case INGAME_EFFECT_SOUND.ROULETTE_SPIN:
			if(m_auSourceRouletteSpin.isPlaying)
			{ 
				return;
			}
			m_auSourceRouletteSpin.volume = fVol;
			break;
		case INGAME_EFFECT_SOUND.TENTION_WARNING :
			if(m_auSourceTensionWarning.isPlaying)
			{ 
				return;
			}
			
			m_auSourceTensionWarning.volume = fVol;
			break;
		case INGAME_EFFECT_SOUND.SUCCESS_RARE: // BIG_NUM
			if(m_auSourceBigNum.isPlaying)
			{ 
				return;
			}
			
			m_auSourceBigNum.volume = fVol;
			break;
		case INGAME_EFFECT_SOUND.PLAY_REEL_2:
			if(m_auSourceReeling.isPlaying)
			{ 
				return;
			}
			
			m_auSourceReeling.volume = fVol;
			break;
		case INGAME_EFFECT_SOUND.PLAY_FISH_ZOOM_IN: //fish_wiggling
			if(m_auSourceSplash.isPlaying)
			{ 
				return;
			}
			
			m_auSourceSplash.volume = fVol;
			break;
		case INGAME_EFFECT_SOUND.ENERGY_GAUGE_HEAL: //reel_up
			if(m_auSourceReelReleasing.isPlaying)
			{ 
				return;
			}
			
			m_auSourceReelReleasing.volume = fVol;
			break;
		default :
			// Any other value changes the shared effect source, which scales every one-shot played
			// through it, not only eSoundIdx.
			m_auSourceEffect.volume = fVol;			
			break;
		}
	}
	
    /// <summary>
    /// Dedicated sources play only if idle, so repeated calls never stack; every other value falls
    /// through to a one-shot whose clip index is the enum value itself.
    /// </summary>
    public void PlayEffectSound(INGAME_EFFECT_SOUND eSoundIdx)
    {
        if (!OptionInfo.m_bSFX)
        { return; }
		if(SceneMgr_InGame.Instance != null)
		{
			if(SceneMgr_InGame.Instance.IsInGamePause == true)
			{
				return;
			}
		}
        switch (eSoundIdx)
        {
			case INGAME_EFFECT_SOUND.TENTION_STRUGGLE :
				if(m_auSourceStruggling.isPlaying)
				{ 
					return;
				}

			    m_auSourceStruggling.Play();
			    break;
			case INGAME_EFFECT_SOUND.TEXT_CONSEQUENCE_03 :
				if(m_auSourceCount.isPlaying)
				{ 
					return;
				}

				m_auSourceCount.Play();
				break;
		    case INGAME_EFFECT_SOUND.ROULETTE_SPIN:
				if(m_auSourceRouletteSpin.isPlaying)
				{ 
					return;
				}
				m_auSourceRouletteSpin.Play();
				break;
			case INGAME_EFFECT_SOUND.TENTION_WARNING :
				if(m_auSourceTensionWarning.isPlaying)
				{ 
					return;
				}

				m_auSourceTensionWarning.Play();
				break;
			case INGAME_EFFECT_SOUND.SUCCESS_RARE: // BIG_NUM
				if(m_auSourceBigNum.isPlaying)
				{ 
					return;
				}
				
				m_auSourceBigNum.Play();
				break;
			case INGAME_EFFECT_SOUND.PLAY_REEL_2:
				if(m_auSourceReeling.isPlaying)
				{ 
					return;
				}
				
				m_auSourceReeling.Play();
				break;
			case INGAME_EFFECT_SOUND.PLAY_FISH_ZOOM_IN: //fish_wiggling
				if(m_auSourceSplash.isPlaying)
				{ 
					return;
				}
				
				m_auSourceSplash.Play();
				break;
			case INGAME_EFFECT_SOUND.ENERGY_GAUGE_HEAL: //reel_up
				if(m_auSourceReelReleasing.isPlaying)
				{ 
					return;
				}
				
				m_auSourceReelReleasing.Play();
				break;
			default:
				// The error is only logged; the lookup below still runs on the null array.
				if(m_auClipEffect == null)
				{
					Debug.LogError("m_auClipEffect is null");
				}
				m_auSourceEffect.PlayOneShot(m_auClipEffect[(int)eSoundIdx]);
				break;
        
        }
    }
    
    /// <summary>
    /// Only the reel has a stoppable source; other intro values are ignored.
    /// </summary>
    public void StopEffectSound(INTRO_EFFECT_SOUND eSoundIdx)
    {
		if(eSoundIdx == INTRO_EFFECT_SOUND.INTRO_REEL)
		{
			m_auSourceReeling.Stop();
		}
    }
    
    /// <summary>
    /// Only sounds with a dedicated source can be stopped; one-shots on the shared source cannot be
    /// stopped one by one, and TENTION_STRUGGLE is not handled here.
    /// </summary>
    public void StopEffectSound(INGAME_EFFECT_SOUND eSoundIdx)
    {
        switch (eSoundIdx)
        {
        case INGAME_EFFECT_SOUND.TENTION_WARNING:
            if (m_auSourceTensionWarning)
            {
                m_auSourceTensionWarning.Stop();
            }
            break;

        case INGAME_EFFECT_SOUND.SUCCESS_RARE:
            if (m_auSourceBigNum)
            {
                m_auSourceBigNum.Stop();
            }
            break;

        case INGAME_EFFECT_SOUND.PLAY_REEL_2:
            if (m_auSourceReeling)
            {
                m_auSourceReeling.Stop();
            }
            break;

        case INGAME_EFFECT_SOUND.PLAY_FISH_ZOOM_IN:
            if (m_auSourceSplash)
            {
                m_auSourceSplash.Stop();
            }
            break;

        case INGAME_EFFECT_SOUND.ENERGY_GAUGE_HEAL:
            if (m_auSourceReelReleasing)
            {
                m_auSourceReelReleasing.Stop();
            }
            break;

        case INGAME_EFFECT_SOUND.TEXT_CONSEQUENCE_03:
            if (m_auSourceCount)
            {
                m_auSourceCount.Stop();
            }
            break;
        case INGAME_EFFECT_SOUND.ROULETTE_SPIN:
            if (m_auSourceRouletteSpin)
            {
                m_auSourceRouletteSpin.Stop();
            }
            break;
        }
    }

    /// <summary>
    /// Reparents every given transform under this object; passing the same transform twice just
    /// sets the same parent again.
    /// </summary>
    void SetParent(params Transform[] tm)
    {
		for(int i=0; i<tm.Length; i++)
	        tm[i].parent = this.transform;
    }
}
