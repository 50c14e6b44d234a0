/*
 * Loads background music and a fixed set of UI sound effects from asset bundles under
 * TSinglePath.PathURL, and plays them through a singleton that is created on first use. LoadSound
 * starts two coroutines. One builds a looping background-music AudioSource once its clip arrives.
 * The other fills m_arrAudioClipUI in place, by index, from a single bundle. All state is static,
 * and every loaded clip is also kept in m_listAudio_WWW so it can be destroyed with the component.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public delegate void DelegateAudioClip(AudioClip audioclip);

    public delegate void DelegateAudioClipReault(bool bResult);

    private static SoundManager instance = null;
    private static AudioSource m_AudioBGM;
    private static List<AudioClip> m_listAudio_WWW = new List<AudioClip>();

    /// <summary>
    /// Order matters: PlayUISound casts a UI_SOUND value to an index into this array, and its bound
    /// of 29 equals the count of names here, so a name added here stays unplayable until that bound
    /// changes.
    /// </summary>
    private static readonly string[] m_arrStrUISound = {
                                                           "together_button01", "together_button02", "together_button03", "ui_renurt",
                                                           "together_go_fishintog", "together_popup", "together_slide", "together_success", "shop_inbuy", "shop_insell",
                                                           "conduct_reel_1", "d_ui_into_1", "d_ui_into_2", "d_ui_into_3", "d_ui_move", "d_conduct_popup02", "c_cointo_effect", "c_conduct_cointo_up",
                                                           "c_conduct_menu_1", "c_conduct_menu_2", "consequence_return_record", "c_conduct_consequence_firework", "reminder",
                                                           "tinkleoff", "d_ui_move", "gift_box_03_1", "gift_box_03_2", "gift_box_03_3", "random_attribute"
                                                       };

    private static AudioClip[] m_arrAudioClipUI; //界面音效
    private static AudioSource m_AudioSourceUI;

    private Transform mTm;

    public static SoundManager Instance
    {
        get
        {
            // Unity's bool test treats a destroyed component as missing, so a new host object is
            // made then; AddComponent runs Awake, which assigns instance before it is returned.
            if (!instance)
            {
                GameObject obj = new GameObject("SoundForUI");
                instance = obj.AddComponent<SoundManager>();
            }
            return instance;
        }
    }

    private void Awake()
    {
        instance = this;

        // This relies on PreStart.Instance being reachable whenever a SoundManager wakes.
        transform.parent = PreStart.Instance.transform;

        mTm = transform;
    }

    private void _LoadingAudio(string strPathFilename, DelegateAudioClip func)
    {
        StartCoroutine(LoadingAudio(strPathFilename, func));
    }

    private void _LoadingAudio_Effect(string[] strPathFilename, AudioClip[] auClipEffects, DelegateAudioClipReault func)
    {
        StartCoroutine(LoadingAudio_Effect(strPathFilename, auClipEffects, func));
    }

    public void ChangeVolumeBGM(int nVol)
    {
        // Volume is a percentage: 50 becomes 0.5f and 100 becomes 1.0f.
        float fValue = nVol * 0.01f;
        if (m_AudioBGM != null)
        {
            m_AudioBGM.volume = fValue;
        }
    }

    public void ChangeVolumeSFX(int nVol)
    {
        float fValue = nVol * 0.01f;
        if (m_AudioSourceUI != null)
        {
            m_AudioSourceUI.volume = fValue;
        }
    }

    private void ClearAudio()
    {
        foreach (AudioClip t in m_listAudio_WWW)
            DestroyImmediate(t, true);
        m_listAudio_WWW.Clear();
    }

    public void LoadSound()
    {
        InitBGM();
        InitUISound();
    }

    /// <summary>
    /// 确认音效都已加载
    /// </summary>
    public bool CheckSoundLoaded()
    {
        bool bResult = true;
        // Checking the background source first also guards the array, which is still null if
        // LoadSound has not run.
        if (m_AudioBGM == null)
        {
            bResult = false;
        }
        else
        {
            for (int i = 0; i < m_arrAudioClipUI.Length; ++i)
            {
                // A name missing from the bundle leaves a null slot, so the result stays false.
                if (m_arrAudioClipUI[i] == null)
                {
                    bResult = false;
                    break;
                }
            }
        }

        return bResult;
    }

    private void InitBGM()
    {
        _LoadingAudio("BackGround_Main", audioclip =>
        {
            if (audioclip != null)
            {
                // The source is added only when the clip loaded; on failure m_AudioBGM stays null,
                // which PlayBGM and CheckSoundLoaded both test.
                m_AudioBGM = gameObject.AddComponent<AudioSource>();
                m_AudioBGM.clip = audioclip;
                m_AudioBGM.loop = true;
                m_AudioBGM.playOnAwake = false;
                m_AudioBGM.priority = 0;
            }
        });
    }

    private void InitUISound()
    {
        // The UI source exists at once, before its clips arrive, so PlayUISound passes its null
        // check while slots may still be empty.
        m_AudioSourceUI = gameObject.AddComponent<AudioSource>();
        int iLength = m_arrStrUISound.Length;
        m_arrAudioClipUI = new AudioClip[iLength];

        _LoadingAudio_Effect(m_arrStrUISound, m_arrAudioClipUI, bResult =>
        {
            // Runs whether loading succeeded or not; the result flag is ignored.
            m_AudioSourceUI.playOnAwake = false;
        });
    }

    private IEnumerator LoadingAudio(string strPathFilename, DelegateAudioClip func)
    {
        // Waits one frame before starting the request.
        yield return null;

        bool bSaveLocal = false;
        string strLocal = string.Empty;
        string strLocalPath = string.Empty;

        string strResName = TSinglePath.PathURL + "Sound/" + strPathFilename + ".unity3d";
        WWW web = new WWW(strResName);
        while (!web.isDone) yield return null;

        if (web.error == null)
        {
            AssetBundle bundle = web.assetBundle;
            Object audiofile = bundle.LoadAsset(strPathFilename, typeof(AudioClip));
            m_listAudio_WWW.Add(audiofile as AudioClip);

            func(audiofile as AudioClip);

            // The callback has already run; Unload(false) frees the bundle but keeps the loaded
            // clip alive.
            bundle.Unload(false);
            if (bSaveLocal)
            {
                if (!Directory.Exists(strLocalPath))
                {
                    Directory.CreateDirectory(strLocalPath);
                }
                File.WriteAllBytes(strLocal, web.bytes);
            }
            yield break;
        }

        // The log depends on DebugSwitch, but the callback receives null on failure either way.
        if (DebugSwitch.bOn)
            Debug.LogError("FILE NOT FOUND, " + strResName);
        func(null);
    }

    private IEnumerator LoadingAudio_Effect(string[] strPathFilename, AudioClip[] auClipEffects, DelegateAudioClipReault func)
    {
        yield return null;

        string strDir = TSinglePath.PathURL + "Sound/UIAct_Sound.unity3d";
        WWW www = new WWW(strDir);
        while (!www.isDone)
            yield return null;

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError("加载UI音效出错. 请确认路径:" + strDir + ".错误信息:" + www.error);
            func(false);
            yield break;
        }

        AssetBundle ab_bundle = www.assetBundle;
        // Writes into the caller's array by matching index, which is how m_arrAudioClipUI gets its
        // clips; this bundle is not unloaded here.
        for (int nIdx = 0; nIdx < strPathFilename.Length; ++nIdx)
        {
            Object objTempAsset = ab_bundle.LoadAsset(strPathFilename[nIdx], typeof(AudioClip));
            AudioClip tempClip = objTempAsset as AudioClip;
            m_listAudio_WWW.Add(tempClip);
            auClipEffects[nIdx] = tempClip; //赋值操作
        }

        func(true);
    }

    private void OnDestroy()
    {
        // The list is static, so this destroys every clip loaded by either coroutine.
        ClearAudio();
    }

    /// <summary>
    /// 播放背景音乐.
    /// </summary>
    public void PlayBGM()
    {
        // Skipping a source that is already playing keeps the track from restarting.
        if (m_AudioBGM != null && !m_AudioBGM.isPlaying)
        {
            OptionInfo.ChangeVolumeBGMState();

            m_AudioBGM.Play();
        }
    }

    /// <summary>
    /// 播放界面关联的音效
    /// </summary>
    public void PlayUISound(UI_SOUND eSound)
    {
        // Needs the SFX option on; any enum value of 29 or more is ignored.
        if (OptionInfo.m_bSFX && (int)eSound < 29 && m_AudioSourceUI != null)
        {
            int iValue = (int)eSound;
            m_AudioSourceUI.PlayOneShot(m_arrAudioClipUI[iValue]);
        }
    }

    private void Start()
    {
    }

    /// <summary>
    /// 停止背景音乐.
    /// </summary>
    public void StopBGM()
    {
        if (m_AudioBGM != null)
        {
            m_AudioBGM.Stop();
        }
    }
}
