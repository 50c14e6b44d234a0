/*
 * Tracks the current map as static state and classifies it by substrings of its id. currentMap
 * loads lazily: on a read while nothing is stored, it calls MP.Init and fetches the default map.
 * Assigning m_strMapID replaces the stored map with the one looked up for the new id. Each IsMapN
 * flag tests the current id for a marker, and IsSeaWater and IsFreshWater group those flags.
 */
using UnityEngine;
using System;

public class MapInfo
{
	//------------ 前缀ID命名
	public const string Map1_1="BattleFront_11";
	public const string Map1_2="BattleFront_12";
	public const string Map1_3="BattleFront_13";
	public const string Map2_1="BattleFront_21";
	public const string Map2_2="BattleFront_22";
	public const string Map2_3="BattleFront_23";
	
	public static bool m_bGotCurrentMapBoss;
	private static MapData m_pCurrentMap;
	public static bool IsMap1{
		get{
			// Only first-area BattleFront ids contain this prefix, so IsMap1 is false on each map
			// for which IsMap2 is true.
			return currentMap.m_strID.Contains("BattleFront_1");
		}
	}
	public static bool IsMap2{
		get{
			return currentMap.m_strID.Contains("BattleFront_2");
		}
		
	}
	public static bool IsMap3{
		get{return currentMap.m_strID.Contains("Map3_");}
	}
	public static bool IsMap5{get{return currentMap.m_strID.Contains("BayForest_");}}
	public static bool IsMap6{get{return currentMap.m_strID.Contains("ShipYard_");}}
	public static bool IsMap7{get{return currentMap.m_strID.Contains("IslandForest_");}}
	public static bool IsMap8{get{return currentMap.m_strID.Contains("DesertOrigin_");}}
	public static bool IsMap9{get{return currentMap.m_strID.Contains("StackType_");}}
	public static bool IsMap10{get{return currentMap.m_strID.Contains("DesertOasis_");}}
	
	public static bool IsMap4{
		get{return currentMap.m_strID.Contains("HongKongPort_");}
	}
	public static MapData currentMap{
		get{
			// Setting m_strMapID before any read skips this default load. While the stored map is
			// null, every read runs this branch again.
			if(m_pCurrentMap==null)
			{
				MP.Init();
				m_pCurrentMap=BaseGameData.GetMap(FishDefData.DefaultMapID);		
			}
			return m_pCurrentMap;
		}
	}
	public static bool IsSeaWater{
		// IsMap1 matches only first-area BattleFront ids, so BattleFront_2x maps count as fresh
		// water alone.
		get{return IsMap1||IsMap3||IsMap5;}
	}
	/// <summary>
	/// Maps 6 to 10 belong to neither group, so both this and IsSeaWater are false for them.
	/// </summary>
	public static bool IsFreshWater{
		get{return IsMap2||IsMap4;}
	}
	public static string m_strMapID{
		set{
			// Setting an id does not call MP.Init, which runs only from the lazy getter.
			m_pCurrentMap=BaseGameData.GetMap(value);
		}
	}
	public const int TotalLocationCnt=5;
	
	public static string m_strLastLeaveMapID="";
	
}
