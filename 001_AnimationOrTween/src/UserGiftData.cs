/*
 * Keeps the user's state for each gift-bag PayType in a string dictionary keyed by the enum name,
 * saved and loaded as a JSON array of Key and Param objects. A Param is "0" or "1" for bought, and
 * for time-limited types from ThreeDayTime to OnceTime it is "flag;date" with the date stamped
 * when the Param is created. A time-limited gift runs for its position after ThreeDayTime plus one
 * day from that date, and IsGiftNeedShow and GetCurTimeLimitType use that window together with the
 * bought flag. System gift definitions are built lazily into m_DicSysGift.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UserGiftData {
    
    public static string GIFTTYPE = "DicGiftBag";
    public static string GiftKeyName = "Key";
    public static string GiftValName = "Param";
    public Dictionary<string,string> m_DicUserGift = new Dictionary<string,string>();
    private Dictionary<int, GiftBaseData> m_DicSysGift = new Dictionary<int, GiftBaseData>();

    public UserGiftData() {
    }

    public void SaveToJson( ref JSONObject json )
    {
        JSONObject arrJson = JSONObject.arr;
        foreach (KeyValuePair<string, string> data in m_DicUserGift)
        {
            JSONObject tempData = JSONObject.obj;
            tempData.SetField( GiftKeyName, data.Key );
            tempData.SetField( GiftValName, data.Value );
            arrJson.Add( tempData );
        }
        json.SetField( GIFTTYPE, arrJson );
    }

    /// <summary>
    /// Every type from NewUser up to, but not including, GiftBagCount starts unbought, and
    /// time-limited gifts take the current date as their start.
    /// </summary>
    public void InitData()
    {
        m_DicUserGift.Clear();
        for (int i = (int)PayType.NewUser; i < (int)PayType.GiftBagCount; ++i)
        {
            PayType type = ( PayType )i;
            string strParam = CreateParam(type, false);
            m_DicUserGift.Add( type.ToString(), strParam );
        }    
    }

    public void LoadDataFromJson( JSONObject json )
    {
        m_DicUserGift.Clear();
        JSONObject giftData = json[ GIFTTYPE ];
        // A missing or empty array falls back to fresh defaults; a repeated key in saved data
        // makes Dictionary.Add throw ArgumentException.
        if (giftData == null || giftData.list == null || giftData.list.Count < 1)
        {
            InitData();
        }
        else
        {
            // Types absent from the saved data stay absent, so the queries treat them as unbought
            // and not shown.
            foreach (JSONObject data in giftData.list)
            {
                m_DicUserGift.Add(data[GiftKeyName].str, data[GiftValName].str);
            }
        }

    }

    private void InitSysGiftData()
    {
        // Built once; types without GiftData are skipped, and if none is found the build is tried
        // again on each call.
        int nCount = m_DicSysGift.Count;
        if (nCount > 0)
        {
            return;
        }

        m_DicSysGift.Clear();
        for (int i = (int)PayType.NewUser; i < (int)PayType.GiftBagCount; ++i)
        {
            PayType type = ( PayType )i;
            GiftData data = BaseGameData.GetGiftData(type.ToString());
            if (data != null)
            {
                GiftBaseData baseData = new GiftBaseData(type, data);
                m_DicSysGift.Add(i,baseData);
            }
        }
    }

    //获取当前显示的时限性礼包id
    public PayType GetCurTimeLimitType()
    {
        // GiftBagCount is returned when no time-limited gift currently needs showing.
        PayType curType = PayType.GiftBagCount;
        for (int i = (int)PayType.ThreeDayTime; i <= (int)PayType.OnceTime; ++i)
        {
            PayType type = ( PayType )i;
            if (IsGiftNeedShow(type))
            {
                curType = type;
                break;
            }
        }
        return curType;
    }

    public GiftBaseData GetGiftSysData(PayType eType)
    {
        InitSysGiftData();
        int nKey = (int)eType;
        if (m_DicSysGift.ContainsKey(nKey))
        {
            return m_DicSysGift[nKey];
        }
        return null;
    }

    public Dictionary<string, string> GetDicUserGift()
    {
        return m_DicUserGift;
    }

    //解析存的数据
    private bool ParseParam(string strParam, PayType eType, out string strTime)
    {
        strTime = string.Empty;
        int nType = (int)eType;
        string strBuy = strParam;
        // A time-limited Param without a ';' makes arrParam[1] throw IndexOutOfRangeException.
        if (nType >= (int)PayType.ThreeDayTime && nType <= (int)PayType.OnceTime)
        {
            string[] arrParam = strParam.Split(';');
            strBuy = arrParam[0];
            strTime = arrParam[1];
        }       
        // Any text other than "0", including an empty string, counts as bought.
        bool bBuy = strBuy == "0" ? false : true;
        return bBuy;
    }

    //生成要存的数据
    private string CreateParam(PayType eType, bool bIsBuy)
    {
        string strBuy = bIsBuy ? "1" : "0";
        int nType = (int)eType;
        if (nType >= (int)PayType.ThreeDayTime && nType <= (int)PayType.OnceTime)
        {
            // Because the date is taken now, SetGiftBuy also moves a time-limited gift's start
            // date to the purchase time.
            string strDate = _UnityUtil.GetDate8Now();
            strBuy = strBuy + ';' + strDate;
        }
        return strBuy;
    }

    //是否已经被购买过(不能再显示提示框)
    public bool GetGiftIsBuy( PayType eType )
    {
        string strKey = eType.ToString();
        if (m_DicUserGift.ContainsKey(strKey))
        {
            string strTime = string.Empty;
            bool bBuy = ParseParam(m_DicUserGift[strKey], eType, out strTime);
            return bBuy;
        }
        return false;
    }

    //获取时限礼包开始时间
    public string GetTimeLimitGiftBeginTime( PayType eType )
    {
        string strKey = eType.ToString();
        if (m_DicUserGift.ContainsKey(strKey))
        {
            string strTime = string.Empty;
            bool bBuy = ParseParam(m_DicUserGift[strKey], eType, out strTime);
            return strTime;
        }
        return string.Empty;
    }

    public TimeSpan GetTimeLimitGiftSpinTime( PayType eType )
    {
        TimeSpan spinTime = new TimeSpan();
        string strKey = eType.ToString();
        if (m_DicUserGift.ContainsKey(strKey))
        {
            string strTime = string.Empty;
            bool bBuy = ParseParam(m_DicUserGift[strKey], eType, out strTime);
            DateTime curTime;
            if (DateTime.TryParse(strTime, out curTime))
            {
                int nDay = GetLimitGiftAddDay(eType);
                // Time left in the window; it turns negative once the window has passed, and stays
                // zero when the date is missing or does not parse.
                spinTime = curTime.AddDays(nDay) - DateTime.Now;
            }
        }
        return spinTime;
    }

    private int GetLimitGiftAddDay(PayType eType)
    {
        int nIndex = (int)PayType.ThreeDayTime;
        int nType = (int)eType;
        // ThreeDayTime gets 1 day, the next type 2 days, the type after that 3 days.
        int nDay = nType - nIndex + 1;
        return nDay;       
    }

    //设置已购买
    public bool SetGiftBuy( PayType eType )
    {
        string strKey = eType.ToString();
        if (m_DicUserGift.ContainsKey(strKey))
        {
            string strBuy = CreateParam( eType, true );
            m_DicUserGift[strKey] = strBuy;
        }
        return false;
    }

    //是否需要显示礼包
    public bool IsGiftNeedShow( PayType eType )
    {
        string strKey = eType.ToString();
        if (m_DicUserGift.ContainsKey(strKey))
        {
            string strTime = string.Empty;
            bool bBuy = ParseParam(
                m_DicUserGift[strKey],
                eType,
                out strTime);

            DateTime curTime;
            if (DateTime.TryParse(strTime, out curTime))
            {
                int nDay = GetLimitGiftAddDay(eType);
                // bTimeOut is true while now is at or before the start date plus the gift's days,
                // that is, while the gift is still running.
                bool bTimeOut = DateTime.Now <= curTime.AddDays(nDay);//时效性礼包时间是否结束
                if (bBuy == false && bTimeOut)
                {
                    return true;
                }
                return false;
            }
            // Types without a stored date fail TryParse and show only while they are unbought.
            return (bBuy == false);
        }
        return false;
    }
}
