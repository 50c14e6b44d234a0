/*
 * Holds the player's settings in static fields (music and effect volume with on/off flags,
 * vibration, accelerometer, push, a feed flag, guide count, screen effect, language) for the whole
 * process. Change methods update a field and, for sound, forward the effective volume to
 * SoundManager.Instance, sending 0 while a channel is off. LoadOptionData reads option.txt from
 * persistent data, one value per line in a fixed order, then applies the values through the Change
 * methods. SaveOptionData writes the same twelve lines in the same order, so the two methods must
 * be changed together.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

public class OptionInfo
{
    static public bool isLogin = false;
    static public bool m_bBGM = true;
    static private int m_iVolumeBGM = 100;

    static public bool m_bSFX = true;
    static private int m_iVolumeSFX = 100;

    static private bool m_bDeviceVib = true;
    static private bool m_bUseDeviceAccelation = false;
    static private bool m_bDevicePush = true;

    /// <summary>
    /// An int, not a bool, with -1 as the value used before anything is loaded or set.
    /// </summary>
    static private int m_bFeedFacebook = -1;

    static private int m_iIngameGuide = 0;
    //是否显示特效
    static private bool m_bScreenEffect = false;

    /// <summary>
    /// Written to the last line of option.txt and compared with the stored value on load;
    /// LoadOptionData also splits it into four bytes to match against the current language.
    /// </summary>
    static private int m_iAddFont = 591112;
    static private int m_iTargetFrameIdx = 3;

    //语言设置标记
    static private LANGUAGE_OPTION m_eLanguage;
    /// <summary>
    /// Only read by LoadOptionData on the cm channel, where it overrides both sound flags; with its
    /// default of false, sound starts off there.
    /// </summary>
    public static bool bEnableSoundSwitch = false;

    static public int nVolumeBGM
    {
        get
        {
            return m_iVolumeBGM;
        }
    }

    static public int nVolumeSFX
    {
        get
        {
            return m_iVolumeSFX;
        }
    }

    static public bool bDeviceVib
    {
        get
        {
            return m_bDeviceVib;
        }
    }

    static public bool bUseDeviceAccelation
    {
        get
        {
            return m_bUseDeviceAccelation;
        }
    }

    static public bool bUseDevicePush
    {
        get
        {
            return m_bDevicePush;
        }
    }

    static public int bFeedFacebook
    {
        get
        {
            return m_bFeedFacebook;
        }
    }

    static public int i_IngameGuide
    {
        get
        {
            return m_iIngameGuide;
        }
    }

    /// <summary>
    /// Returns the constant false whatever m_bScreenEffect holds; the field itself is only stored,
    /// loaded and saved.
    /// </summary>
    static public bool bScreenEffect
    {
        get
        {
            return false;   
        }
    }

    static public int i_AddFont
    {
        get
        {
            return m_iAddFont;
        }
    }

    /**
	 * Language setting.
	 * */	
    static public LANGUAGE_OPTION eLanguage
    {
        get
        {
            return m_eLanguage;
        }
        set
        {
            m_eLanguage = value;
        }
    }

    static public void ChangeVolumeBGMState(bool isOn)
    {
        // Turning music off sends 0 but keeps m_iVolumeBGM, so turning it back on restores the
        // earlier level.
        m_bBGM = isOn;
        if (m_bBGM)
        {
            SoundManager.Instance.ChangeVolumeBGM(m_iVolumeBGM);
        }
        else
        {
            SoundManager.Instance.ChangeVolumeBGM(0);
        }
    }

    /// <summary>
    /// Reapplies the current on/off state without changing it, for example after SoundManager needs
    /// the volume pushed again.
    /// </summary>
    static public void ChangeVolumeBGMState()
    {
        if (m_bBGM)
        {
            SoundManager.Instance.ChangeVolumeBGM(m_iVolumeBGM);
        }
        else
        {
            SoundManager.Instance.ChangeVolumeBGM(0);
        }
    }

    static public void ChangeVolumeSFXState(bool isOn)
    {
        m_bSFX = isOn;
        if (m_bSFX)
        {
            SoundManager.Instance.ChangeVolumeSFX(m_iVolumeSFX);
        }
        else
        {
            SoundManager.Instance.ChangeVolumeSFX(0);
        }
    }



    static public void ChangeVolumeBGM(int nVol)
    {
        // The level is stored even while music is off and is only sent when m_bBGM is true, so it
        // takes effect later through ChangeVolumeBGMState.
        m_iVolumeBGM = nVol;
        if (m_bBGM)
        {
            SoundManager.Instance.ChangeVolumeBGM(nVol);
        }
    }

    static public void ChangeVolumeSFX(int nVol)
    {
        m_iVolumeSFX = nVol;
        if (m_bSFX)
        {
            SoundManager.Instance.ChangeVolumeSFX(nVol);
        }
    }

    static public void ChangeDeviceVib(bool bVib)
    {
        m_bDeviceVib = bVib;
    }

    static public void ChangeDeviceAccel(bool bAccel)
    {
        m_bUseDeviceAccelation = bAccel;
    }

    /// <summary>
    /// Leaves m_bDevicePush unchanged; only LoadOptionData sets that field.
    /// </summary>
    static public void ChangeDevicePush(bool bPush)
    {
    }

    static public void ChangeUseFacebookFeed(int bUpload)
    {
        m_bFeedFacebook = bUpload;
    }

    static public void ChangeScreenEffect(bool bEffect)
    {
        m_bScreenEffect = bEffect;
    }

    /**
	 * Change language
	 * */
    static public void ChangeLanguage(LANGUAGE_OPTION eLanguage, LocalizationFish.DelegateLoad func = null)
    {
        // The field is stored before SetLocale runs, so eLanguage already reports the new value
        // when the optional callback fires.
        m_eLanguage = eLanguage;
        LocalizationFish.SetLocale(m_eLanguage, func);
    }

    static public void ChangeIngameGuideCnt(int ingameCnt)
    {
        m_iIngameGuide = ingameCnt;
    }

    static public void LoadOptionData(bool bLoadFont = true)
    {
        // Each TryParse sets its field to false or 0 when a line fails to parse or is missing,
        // because ReadLine then returns null. Example: a file with only four lines leaves
        // vibration false, the feed value 0 and the language at enum value 0.
        string strFilePath = Application.persistentDataPath + "/option.txt";

        try
        {
            bool isExist = File.Exists(strFilePath);
            if (isExist == false)
            {
                // With no file yet, only the language is chosen, taken from LocalizationFish;
                // every other field keeps its static default.
                m_eLanguage = GetDeviceLanguage();
                if (DebugSwitch.bOn)
                    Debug.LogError("m_eLanguage2 = " + m_eLanguage);
            } else
            {
                FileStream fsInput = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                StreamReader sWriter = new StreamReader(fsInput, System.Text.Encoding.Default);

                sWriter.BaseStream.Seek(0, SeekOrigin.Begin);

                string strLine = string.Empty;
                strLine = sWriter.ReadLine();
                bool.TryParse(strLine, out m_bBGM);
                strLine = sWriter.ReadLine();
                int.TryParse(strLine, out m_iVolumeBGM);
                strLine = sWriter.ReadLine();
                bool.TryParse(strLine, out m_bSFX);
                strLine = sWriter.ReadLine();
                int.TryParse(strLine, out m_iVolumeSFX);
                strLine = sWriter.ReadLine();
                bool.TryParse(strLine, out m_bDeviceVib);
                strLine = sWriter.ReadLine();
                bool.TryParse(strLine, out m_bUseDeviceAccelation);
                strLine = sWriter.ReadLine();
                int.TryParse(strLine, out m_bFeedFacebook);
                strLine = sWriter.ReadLine();
                bool.TryParse(strLine, out m_bScreenEffect);
                strLine = sWriter.ReadLine();
                int.TryParse(strLine, out m_iIngameGuide);

                strLine = sWriter.ReadLine();
                int iLang = 0;
                int.TryParse(strLine, out iLang);
                // Any integer is cast straight to LANGUAGE_OPTION, with no range check.
                m_eLanguage = (LANGUAGE_OPTION)iLang;

                strLine = sWriter.ReadLine();
                bool.TryParse(strLine, out m_bDevicePush);
                int iAddFont = 0;
                strLine = sWriter.ReadLine();
                int.TryParse(strLine, out iAddFont);

                sWriter.Close();


                // If the stored value differs from m_iAddFont, the current LocalizationFish
                // language replaces the loaded one when it equals any of the four nonzero bytes of
                // m_iAddFont. Example: if the byte in bits 8–15 equals (int)curLan and is not 0,
                // m_eLanguage becomes curLan.
                if (m_iAddFont != iAddFont)
                {
                    LANGUAGE_OPTION curLan = LocalizationFish.currentLanguage;

                    int id1 = ((m_iAddFont >> 0) & 0xff);
                    int id2 = ((m_iAddFont >> 8) & 0xff);
                    int id3 = ((m_iAddFont >> 16) & 0xff);
                    int id4 = ((m_iAddFont >> 24) & 0xff);

                    if ((int)curLan == id1 && id1 != 0)
                    {
                        m_eLanguage = curLan;
                    }
                    else if ((int)curLan == id2 && id2 != 0)
                    {
                        m_eLanguage = curLan;
                    }
                    else if ((int)curLan == id3 && id3 != 0)
                    {
                        m_eLanguage = curLan;
                    }
                    else if ((int)curLan == id4 && id4 != 0)
                    {
                        m_eLanguage = curLan;
                    }
                }
                if(DebugSwitch.bOn)
                    Debug.Log("Load Option Data Success.");
            }
        }
        catch (System.Exception ex)
        {
            if(DebugSwitch.bOn)
                Debug.LogError("LoadOptionData Exception : " + ex.Message);
        }
        // Runs after the try block whether loading worked or not, so defaults and partly parsed
        // values are still applied below.
        string channelStr = BuildManager.GetChannel();


        if (channelStr == PaySDKType.cm.ToString())
        {
            OptionInfo.m_bBGM = OptionInfo.bEnableSoundSwitch;
            OptionInfo.m_bSFX = OptionInfo.bEnableSoundSwitch;
        }



        // Levels are set first and the on/off states second, so the value SoundManager finally
        // receives matches the flag: the level when on, 0 when off.
        OptionInfo.ChangeVolumeBGM(m_iVolumeBGM);
        OptionInfo.ChangeVolumeSFX(m_iVolumeSFX);
        OptionInfo.ChangeVolumeBGMState(OptionInfo.m_bBGM);
        OptionInfo.ChangeVolumeSFXState(OptionInfo.m_bSFX);
        OptionInfo.ChangeDeviceVib(m_bDeviceVib);
        OptionInfo.ChangeDeviceAccel(m_bUseDeviceAccelation);
        OptionInfo.ChangeUseFacebookFeed(m_bFeedFacebook);

        // With bLoadFont false, SetLocale is skipped, but m_eLanguage already holds the loaded or
        // chosen value for a later ChangeLanguage or save.
        if (bLoadFont)
        {
            OptionInfo.ChangeLanguage(m_eLanguage, null);
        }
        // The loaded screen-effect value is overwritten with true, so the next save writes True.
        OptionInfo.ChangeScreenEffect(true);
        OptionInfo.ChangeIngameGuideCnt(m_iIngameGuide);
    }

    static public void SaveOptionData()
    {
        string strFilePath = Application.persistentDataPath + "/option.txt";
        try
        {
            // FileMode.Create truncates any old file, so only the twelve lines below remain.
            FileStream fsInput = new FileStream(strFilePath, FileMode.Create, FileAccess.Write);
            StreamWriter sWriter = new StreamWriter(fsInput, System.Text.Encoding.Default);

            sWriter.BaseStream.Seek(0, SeekOrigin.Begin);
            sWriter.WriteLine(m_bBGM.ToString());
            sWriter.WriteLine(m_iVolumeBGM.ToString());
            sWriter.WriteLine(m_bSFX.ToString());
            sWriter.WriteLine(m_iVolumeSFX.ToString());
            sWriter.WriteLine(m_bDeviceVib.ToString());
            sWriter.WriteLine(m_bUseDeviceAccelation.ToString());
            sWriter.WriteLine(m_bFeedFacebook.ToString());
            sWriter.WriteLine(m_bScreenEffect.ToString());
            sWriter.WriteLine(m_iIngameGuide.ToString());

            // The language is written as its integer value, which LoadOptionData casts back to the
            // enum.
            int iLan = (int)m_eLanguage;
            sWriter.WriteLine(iLan.ToString());
            sWriter.WriteLine(m_bDevicePush.ToString());
            // Saving the current m_iAddFont makes the next load match it and skip the language
            // override in LoadOptionData.
            sWriter.WriteLine(m_iAddFont.ToString());

            sWriter.Close();

            if (DebugSwitch.bOn)
                Debug.Log("Save Option Data Success.");
        }
        catch (System.Exception ex)
        {
            if (DebugSwitch.bOn)
                Debug.LogError("SaveOptionData Exception : " + ex.Message);
        }
    }

    static public LANGUAGE_OPTION GetDeviceLanguage()
    {
        // LoadOptionData uses this as its starting language when option.txt does not exist yet.
        return LocalizationFish.currentLanguage;
    }
}
