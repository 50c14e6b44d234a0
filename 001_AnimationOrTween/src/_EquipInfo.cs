/// <summary>
/// The fight state that the equipped tackle gives: EquipUtil.SetEquipInfo sets it from the
/// equipment, and the fight code reads and moves the tension in it.
/// </summary>
public class _EquipInfo
{
	public static bool m_bLoseTension;
	public static float m_fLoseTensionVal;
	public static float m_fTensionQuantity;
	public static float m_fCurrTensionGage;
	public static float m_fCurrTensionRatio;
	public static float m_fOverTensionTime;
	public static float m_fPower;
	public static float m_fToFishPower;
	public static float m_fGearRatio;
	public static float m_fInvGearRatio;
	public static float m_fGearRatioPower;
	public static float m_fReelingDist;
	public static float m_fInvReelingDist;
	public static float m_fDrivingDist;
	public static float m_fTotalLineLength;
}
