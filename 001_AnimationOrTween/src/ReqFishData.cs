/// <summary>
/// A local fishing request: the equipped rod, reel and lure, and the rare and size factors of the
/// equipment.
/// </summary>
public class ReqFishData
{
	public long m_nRodUID;
	public long m_nReelUID;
	public long m_nLureUID;
	public float m_fRare;
	public float m_fSize;

	public ReqFishData(long nRodUID, long nReelUID, long nLureUID, float fRare, float fSize)
	{
		m_nRodUID = nRodUID;
		m_nReelUID = nReelUID;
		m_nLureUID = nLureUID;
		m_fRare = fRare;
		m_fSize = fSize;
	}
}
