/// <summary>
/// A single-chest FishingReqGacha that also names the chest: its type as text and as a number
/// (1 copper, 2 silver, 3 king).
/// </summary>
public class ___FishingReqGacha : FishingReqGacha
{
	public string m_strKeyTpye;
	public int nType;
}
