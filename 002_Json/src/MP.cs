/*
 * Decides at startup whether the application may keep running, from a stored timestamp and, when
 * needed, a day offset returned by a remote licensing request. Init classifies the timestamp, asks
 * the server for an offset, maps it to an AuthorcodeErrorEnum, rewrites the stored code through
 * FileHelp and classifies again. A failing outcome sets m_bError, stores a log id in
 * m_strLogNetTime and calls tmtTowAMO to quit.
 */
using UnityEngine;
using System;

/// <summary>
/// Server offsets map onto these values in GetAuthorCodeValidation (0 to FILE_NOT_EXIST, 1 to
/// CAN_USE, 2 to OUT_OF_DATE), so the numbers here differ from the offsets.
/// </summary>
public enum AuthorcodeErrorEnum
{
    AUTHOR_NONE_ERROR = 0,
    AUTHOR_CODE_FILE_NOT_EXIST = 1,
    AUTHOR_CODE_OUT_OF_DATE = 2,
    AUTHOR_CODE_CAN_USE = 3
};

public class MP
{
    /// <summary>
    /// Set by Init on failure: the no-network id when the server call threw, otherwise the expiry
    /// id.
    /// </summary>
    private static string m_strLogNetTime;
    /// <summary>
    /// Set true on a failing check and false by ResetAuthorCode for a usable code.
    /// </summary>
    public static bool m_bError = false;
    /// <summary>
    /// Parsed as a date by GetAuthorCodeValidType and sent to the server as the timer parameter.
    /// </summary>
    private static string gameID = "";
    private static bool m_bRuning = false;
    
    #region interface
    public static void Init()
    {
        AuthorcodeErrorEnum errortype = AuthorcodeErrorEnum.AUTHOR_NONE_ERROR;
        bool bValid = false;
        bool bNetOffLine = false;
        int nDayOff = 0;
        TFLog.Log("MP:Init");
        errortype = GetAuthorCodeValidType();
        TFLog.Log("MP:GetAuthorCodeValidType -> {0}", errortype);
        if (errortype != AuthorcodeErrorEnum.AUTHOR_NONE_ERROR &&
            errortype != AuthorcodeErrorEnum.AUTHOR_CODE_CAN_USE)
        {
            // A thrown request counts as offline: a quit is requested at once, and nDayOff stays
            // 0, which maps to FILE_NOT_EXIST.
            try
            {
                nDayOff = GetNetDateDayOff();
            }
            catch (Exception e)
            {
                TFLog.Log("MP:GetNetDateDayOff-> Exception");
                bNetOffLine = true;
                tmtTowAMO();
            }
            TFLog.Log("MP:GetNetDateDayOff -> {0}", nDayOff);
            errortype = GetAuthorCodeValidation(nDayOff);
            bValid = errortype != AuthorcodeErrorEnum.AUTHOR_NONE_ERROR;
            TFLog.Log("MP:bValid -> {0}", bValid);

            // Reclassify after the reset so the final check below sees the stored result.
            if (bValid)
            {
                //重设作者代码
                ResetAuthorCode(errortype);
                errortype = GetAuthorCodeValidType();
            }

        }
        if (errortype == AuthorcodeErrorEnum.AUTHOR_CODE_FILE_NOT_EXIST ||
            errortype == AuthorcodeErrorEnum.AUTHOR_CODE_OUT_OF_DATE)
        {
            m_bError = true;
            if(bNetOffLine)
                MP.m_strLogNetTime = LData.NoNetWork_LOGID;
            else
                MP.m_strLogNetTime = LData.ExpireTiame_LOGID;
            tmtTowAMO();
        }

    }
    
    
    /// <summary>
    /// A parsed time between 0 and 1 day before now gives CAN_USE, for example 3 hours ago; a
    /// future time, one 30 hours ago, or unparseable text gives NONE_ERROR.
    /// </summary>
    private static AuthorcodeErrorEnum GetAuthorCodeValidType()
    {
        AuthorcodeErrorEnum errortype = AuthorcodeErrorEnum.AUTHOR_NONE_ERROR;
        DateTime dt;
        if (DateTime.TryParse(gameID, out dt))
        {
            TimeSpan t = DateTime.Now.Subtract(dt);
            if (t.TotalDays > 0 && t.TotalDays < 1)
            {
                errortype = AuthorcodeErrorEnum.AUTHOR_CODE_CAN_USE;
            }
            else
            {
                errortype = AuthorcodeErrorEnum.AUTHOR_NONE_ERROR;
            }
        }

        return errortype;
    }

    private static int GetNetDateDayOff()
    {
        string sAccessUrl = "http://www.licensing.example/pro/p.php";
        string sPlat = "windows";
        // Windows editor and player report "windows"; every other platform reports "pc".
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.WindowsPlayer)
        {
            sPlat = "pc";
        }
        string sMac = GetMachineInfor._Value();

        string sComputerName = GetMachineInfor.GetName();

        string sIpAddress = GetMachineInfor.GetIP();
        string sTest = "project=Fishing&action=getdday&deviceid=" + sMac +
            "&devicename=" + sComputerName + "&platform=" + sPlat +
            "&pver=1.0&timer=" + gameID + "&src=try&ipaddress=" + sIpAddress;

        string ds = HttpClass.OpenReadWithHttps(sAccessUrl, sTest, System.Text.Encoding.Default);

        int nt2d = 1;

        // A reply of "2" parses to 2; a reply with none of the three checked characters keeps the
        // default 1.
        if (ds.Contains("<") || ds.Contains("1") || ds.Contains("2"))
        {
            nt2d = int.Parse(ds);
        }
        return nt2d;
    }

    /// <summary>
    /// Failure kinds also request a quit; NONE_ERROR leaves m_bError unchanged.
    /// </summary>
    private static void ResetAuthorCode(AuthorcodeErrorEnum errortype)
    {
        TFLog.Log("MP:ResetAuthorCode begin");
        string codecontent = CombineAuthorizedCode(errortype);
        FileHelp.WriteFile(codecontent);
        TFLog.Log("MP:ResetAuthorCode end");
        switch (errortype)
        {
            case AuthorcodeErrorEnum.AUTHOR_CODE_CAN_USE:
                {
                    MP.m_bError = false;
                    break;
                }
            case AuthorcodeErrorEnum.AUTHOR_CODE_FILE_NOT_EXIST:
            case AuthorcodeErrorEnum.AUTHOR_CODE_OUT_OF_DATE:
                {
                    MP.m_bError = true;
                    tmtTowAMO();
                    break;
                }

        }

    }

    private static AuthorcodeErrorEnum GetAuthorCodeValidation(int nDayOff)
    {
        AuthorcodeErrorEnum errortype = AuthorcodeErrorEnum.AUTHOR_NONE_ERROR;
        switch (nDayOff)
        {
            case 0:
                {
                    errortype = AuthorcodeErrorEnum.AUTHOR_CODE_FILE_NOT_EXIST;
                    break;
                }
            case 1:
                {
                    errortype = AuthorcodeErrorEnum.AUTHOR_CODE_CAN_USE;
                    break;
                }
            case 2:
                {
                    errortype = AuthorcodeErrorEnum.AUTHOR_CODE_OUT_OF_DATE;
                    break;
                }
        }
        return errortype;
    }

    /// <summary>
    /// Usable or expired codes get "1_" or "2_" plus the current local time; other kinds get an
    /// empty string.
    /// </summary>
    private static string CombineAuthorizedCode(AuthorcodeErrorEnum errortype)
    {
        string explain = "";
        switch (errortype)
        {
            case AuthorcodeErrorEnum.AUTHOR_CODE_FILE_NOT_EXIST:
                {
                    explain = "";
                    break;
                }
            case AuthorcodeErrorEnum.AUTHOR_CODE_CAN_USE:
                {
                    explain = "1_" + DateTime.Now.ToString();
                    break;
                }
            case AuthorcodeErrorEnum.AUTHOR_CODE_OUT_OF_DATE:
                {
                    explain = "2_" + DateTime.Now.ToString();
                    break;
                }
        }
        return explain;
    }
    /// <summary>
    /// Reverses CombineAuthorizedCode: text without an underscore means FILE_NOT_EXIST; otherwise
    /// the first character picks the kind and everything after the two-character prefix goes into
    /// authortime, so "2_" plus a time gives OUT_OF_DATE.
    /// </summary>
    private static AuthorcodeErrorEnum AnalyszeAuthorizedCode(string authorfiledata, ref string authortime)
    {
        AuthorcodeErrorEnum errortype = AuthorcodeErrorEnum.AUTHOR_NONE_ERROR;
        if (!authorfiledata.Contains("_"))
        {
            errortype = AuthorcodeErrorEnum.AUTHOR_CODE_FILE_NOT_EXIST;
            return errortype;
        }
        else
        {
            string prefix = authorfiledata.Substring(0, 1);
            if (prefix == "1")
            {
                errortype = AuthorcodeErrorEnum.AUTHOR_CODE_CAN_USE;
            }
            else if (prefix == "2")
            {
                errortype = AuthorcodeErrorEnum.AUTHOR_CODE_OUT_OF_DATE;
            }

            authortime = authorfiledata.Substring(2, authorfiledata.Length - 2);
        }
        return errortype;

    }
    /// <summary>
    /// Application.Quit is ignored while running in the editor.
    /// </summary>
    private static void tmtTowAMO()
    {
        Application.Quit();
        RuntimePlatform platform = Application.platform;
        if (platform == RuntimePlatform.WindowsEditor && platform == RuntimePlatform.WindowsPlayer)
        {
            Environment.Exit(0);
        }
    }
    #endregion

}
