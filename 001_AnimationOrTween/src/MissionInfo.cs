/*
 * Keeps the current timed mission as static state: the three target fish IDs and their caught
 * flags, copied from FishingResMissionFish when Data is set. After a catch, CheckMissionFish finds
 * the first uncaught slot for the current fish and remembers its index. UpdateGotFish then marks
 * that slot as caught in the arrays, in Data and in the user's matching MissionParam, so the two
 * calls must come in that order. Other helpers test completion, expiry and whether the mission
 * introduction should show.
 */
using System;


using UnityEngine;


public class MissionInfo
{	
	public const int GOLD_EVENT_ID = 1000;	
	
	public const int SPECIAL_MISSION_ID = 1001;
	
	private static FishingResMissionFish m_resData;
	
	public static string[] m_arrMissionFish = new string[3];
	
	public static bool[] m_arrGotFish = new bool[3];
	
	public static bool m_bExistEvent = false;		//有没有今天	
	
	public static bool m_bLockMissionMap				//任务地图是否锁定
	{
		// True on map 1 for every map except the one with the ID "BattleFront_13".
		get{ return MapInfo.IsMap1 && MapInfo.currentMap.m_strID != "BattleFront_13";}			
	}	
	
	public static bool m_bLoadComplete = false;     //加载任务是否完成
	
	public static bool m_bLoadSkip = false;
	
	private static int m_iUpdateIdx = -1;
	
	public static bool m_bUpdateUI = false;
	
	public static bool m_bNewMission = false;	//是不是新产生了任务				//新任务列表是否创建需要重新获取标志
	
	public static int m_iTestIdx = 0;
	
	/// <summary>
	/// Every member is static, so the lazily created instance carries no state of its own.
	/// </summary>
	private static MissionInfo sInstance;
	
	public static MissionInfo Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new MissionInfo();
			}

			return sInstance;
		}
	}
	
	public static FishingResMissionFish Data
	{
		get{ return m_resData;}
		set
		{
			m_resData = value;
			
			// A null value changes neither array, so the old fish IDs and flags remain until a new
			// value overwrites them.
			if (m_resData != null)
			{				
				m_arrMissionFish[0] = m_resData.m_strFishID_1;				
				m_arrMissionFish[1] = m_resData.m_strFishID_2;				
				m_arrMissionFish[2] = m_resData.m_strFishID_3;
								
				m_arrGotFish[0] = m_resData.m_bCatch_1;
				m_arrGotFish[1] = m_resData.m_bCatch_2;
				m_arrGotFish[2] = m_resData.m_bCatch_3;

				for (int i=0;i<3;i++)
				{
					if( DebugSwitch.bOn ) { Debug.Log("MissionFishID[" + i + "] : " + m_arrMissionFish[i] + ", state : " + m_arrGotFish[i]); }
				}
			}
			else
			{
				if( DebugSwitch.bOn ) { Debug.LogWarning("m_resData null"); }
			}
		}
	}
	
    /**
     *  미션 완료 여부 판단
     */
	public static bool CheckMissionComplete()
	{
        //알 수 없는 에러가 간헐적으로 발생하여([Exception][Attempted to access a destroyed object.] => Data.m_bCatch_1) 예외를 둠.
        try
        {
            // Any exception, including one from a null Data, results in false instead of being
            // passed on.
            return (Data.m_bCatch_1 && Data.m_bCatch_2 && Data.m_bCatch_3);            
        }
        catch( Exception e )
        {
            if( DebugSwitch.bOn ) { Debug.LogError( "CheckMissionCompleteError e=" + e.Message ); }            
        }    
        return false;
	}
			
	public static bool CheckMissionFish()					//여기서는 미션 물고기가 포획됐는지만을 판단한다
	{
        string strName = _TargetFishInfo.currentFish.m_strID;
        bool bRet = false;
        for(int i=0;i<m_arrMissionFish.Length;i++)
        {
            // The comparison ignores case, and the first matching slot that is not yet caught
            // wins, so a fish listed twice fills its slots in turn. Example: IDs A, A, B with
            // flags true, false, false and a caught "a" select slot 1.
            if( string.Compare(strName, m_arrMissionFish[i], true) == 0 )
            {
                if( GetGotFishState ( i ) == false )
                {
	                bRet = true;
	                // m_iUpdateIdx starts at -1 and is set only here, so UpdateGotFish needs a
	                // true result from this method first. A false result leaves the previous index
	                // in place.
	                m_iUpdateIdx = i;				
					break;
                }
            }
        }			
		
		if( DebugSwitch.bOn ) { Debug.Log("CheckMissionFish res : " + bRet); }				
		return bRet;	
	}
	
	public static bool CheckTimeOver()
	{
		// m_dateFinish is parsed with the current culture's date format and compared with local
		// time.
		return(Convert.ToDateTime(Data.m_dateFinish) < DateTime.Now);
	}

	public static void UpdateGotFish()
	{		
		if( DebugSwitch.bOn ) { Debug.Log("限时任务条件完成-> length : " + m_arrGotFish.Length + ", m_iUpdateIdx : " + m_iUpdateIdx); }
		
		m_arrGotFish[m_iUpdateIdx] = true;
		
		MissionParam getMissionParam = null;
		// The loop does not stop at a match, so if several params share the mission ID, the last
		// one is updated.
		foreach(MissionParam param in UserInfo.Data.m_listMissionParam)
		{
			if(param.m_strMissionId == Data.m_strMissionID)
			{
				getMissionParam = param;
			}
		}
						
		switch (m_iUpdateIdx)
		{
			case 0:
				Data.m_bCatch_1 = true;
				if(getMissionParam != null)
					getMissionParam.m_bCatch_1 = true;
				break;
			case 1:
				Data.m_bCatch_2 = true;
				if(getMissionParam != null)
					getMissionParam.m_bCatch_2 = true;
				break;
			case 2:
				Data.m_bCatch_3 = true;
				if(getMissionParam != null)
					getMissionParam.m_bCatch_3 = true;
				break;
		}	
	}
	
	public static int GetLastGotFishIdx()
	{
		return m_iUpdateIdx;
	}	
	
	//通过Idx获得任务鱼ID
	public static string GetFishID( int idx )				
	{		
		try
		{
			// An out-of-range index returns null instead of throwing; GetGotFishState likewise
			// returns false.
			return m_arrMissionFish[idx];
		}
		catch (Exception e) 
		{
			if( DebugSwitch.bOn ) { Debug.LogError("e:" + e.Message); }
			return null;
		}	
	}
	
	//任务鱼获得	
	public static bool GetGotFishState(int idx)
	{
		try
		{
			return m_arrGotFish[idx];
		}
		catch (Exception e) 
		{
			if( DebugSwitch.bOn ) { Debug.LogError("e:" + e.Message); }
			return false;
		}			
	}

    public static bool IsShowIntroduce()
    {
        if( Data == null ) { return false; }

        // Any progress, even one caught fish, hides the introduction and records it as seen for
        // later visits.
        if( CheckMissionComplete() || Data.m_bCatch_1 || Data.m_bCatch_2 || Data.m_bCatch_3 )
        {
            if( UserInfo.GetFirstEnter( "FirstMissionDesc" ) == null )
            {
                UserInfo.Instance.AppendFirstEnter( "FirstMissionDesc" );
            }
            return false;
        }
        else
        {
            // With no progress, the introduction shows only until "FirstMissionDesc" has been
            // recorded.
            if( UserInfo.GetFirstEnter( "FirstMissionDesc" ) != null ) { return false; }
        }
        return true;
    }
    public static void ResetMissionInfo()
    {
        for(int i=0;i<m_arrGotFish.Length;i++)
        {
            m_arrGotFish[i] = false;
        }
        // Setting Data to null skips the copy in the setter, so m_arrMissionFish keeps its old
        // IDs.
        Data = null;                       
    }
}
