/*
 * Holds one map bonus event: its map, its experience and gold percentages and a date span. It also
 * has static storage for instances keyed by string and a list that starts null.
 */
using System;
using System.Collections.Generic;

public class MapBonusEventInfo
{
	public static Dictionary<string, MapBonusEventInfo> InstanceList = new Dictionary<string, MapBonusEventInfo>();
	public static List<MapBonusEventInfo> LastList = null;
	public string Name = string.Empty;
	public string MapID = string.Empty;
	public int ExpPercent;
	public int GoldPercent;
	public DateTime BeginDate = _UnityUtil.DefaultDate;
	public DateTime EndDate = _UnityUtil.DefaultDate;
}
