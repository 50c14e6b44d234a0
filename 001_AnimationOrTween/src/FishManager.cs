using System.Collections.Generic;

/// <summary>
/// Fish catalogue lookups.
/// </summary>
public class FishManager
{
	public List<string> GetFishList()
	{
		return BaseGameData.ListFish.ConvertAll(fish => fish.m_strID);
	}
}
