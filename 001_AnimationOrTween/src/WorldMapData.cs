/// <summary>
/// The world-map selection: page (map group) and location, both 0-based. A page below 0 means
/// nothing was chosen yet.
/// </summary>
public class WorldMapData
{
	public static int nSelMapPage = -1;
	public static int nSelLocIndex = 0;

	/// <summary>
	/// The map id of the selection: page 0, location 1 gives "BattleFront_12".
	/// </summary>
	public static string GetMapName()
	{
		return string.Format("BattleFront_{0}{1}", nSelMapPage + 1, nSelLocIndex + 1);
	}

	public static string GetCurMapName()
	{
		return MapInfo.currentMap.m_strID;
	}

	/// <summary>
	/// The water texture set of a map's water id, named as PatchLoader2 loads it.
	/// </summary>
	public static string GetWaterFileName(int id)
	{
		return string.Format("tex_wave{0:000}", id);
	}
}
