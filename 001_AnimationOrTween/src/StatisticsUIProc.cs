/*
 * Sends each UI-stage analytics event at most once per instance. EnterUI lazily creates eight
 * flags; the first entry for a StatisticUI value posts the matching DataEyeSDK event, and later
 * entries are ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public class StatisticsUIProc
{
    private bool[] m_bArray;
    private bool m_bInit;

    public StatisticsUIProc()
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        if (m_bInit)
        {
            return;
        }
        m_bInit = true;

        if(m_bArray == null)
        {
            m_bArray = new bool[8];
        }

        for(int i = 0 ; i < m_bArray.Length ; i ++)
        {
            m_bArray[i] = false;
        }
    }

    /// <summary>
    /// 进入
    /// </summary>
    public void EnterUI(StatisticUI eUIType)
    {
        Init();

        int nIndex = (int)eUIType;
        if (m_bArray[nIndex] == false)
        {
            m_bArray[nIndex] = true;

            // Order must match the StatisticUI enum, because its numeric value indexes both this
            // list and the eight flags.
            string[] strEvent =
            {
                DataEyeSDK.BeginGame,
                DataEyeSDK.EnterLoading,
                DataEyeSDK.EnterMainUI,
                DataEyeSDK.EnterWorldMapUI,
                DataEyeSDK.EnterFishingScene,
                DataEyeSDK.CastingRod,
                DataEyeSDK.BeginFishing,
                DataEyeSDK.FishingEnd
            };
            DataEyeSDK.Instance.OnEvent(strEvent[nIndex], (Dictionary<string, string>)null);
        }
    }
}
