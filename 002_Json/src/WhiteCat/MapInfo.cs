namespace WhiteCat
{
	/// <summary>
	/// The current map under the name the world map and fight code use; the state is MapInfo's.
	/// </summary>
	public class MapInfo : global::MapInfo
	{
	}
}
