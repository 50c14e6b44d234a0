/// <summary>
/// A local fishing request: the rare and size factors of the equipment.
/// </summary>
public class ReqFishData
{
	public float m_fRare;
	public float m_fSize;

	public ReqFishData(long nRodUID, long nReelUID, long nLureUID, float fRare, float fSize)
	{
		m_fRare = fRare;
		m_fSize = fSize;
	}
}
