/// <summary>
/// Counters and flags of the current fight, cleared by Reset when a fish is hooked. The combo
/// thresholds are whole reel turns and the long-run times are seconds after hooking.
/// </summary>
public class FightingInfo
{
	/// <summary>
	/// The thresholds rise, so a run that reaches combo 05 has passed 01 to 04 first. Each
	/// threshold has its own flag and count below.
	/// </summary>
	public static float m_fReelingCombo01 = 5f;
	public static float m_fReelingCombo02 = 10f;
	public static float m_fReelingCombo03 = 15f;
	public static float m_fReelingCombo04 = 20f;
	public static float m_fReelingCombo05 = 30f;

	/// <summary>
	/// The four times step by 30 seconds. Each has one m_iLongRun*Cnt counter below.
	/// </summary>
	public static float m_fLongRunTime = 30f;
	public static float m_fLongRun2Time = 60f;
	public static float m_fLongRun3Time = 90f;
	public static float m_fLongRun4Time = 120f;

	public static int m_iRotComboBase = 2;
	public static int m_iFishHPTimes = 2;

	/// <summary>
	/// Every flag and counter from here on is zeroed by Reset. A field added here must be added
	/// there too, or it carries into the next fight.
	/// </summary>
	public static bool m_bActivePowerZone;
	public static bool m_bAniOverTension;
	public static bool m_bEscapeLineBreak;
	public static bool m_bGroggy;
	public static bool m_bOverTensionGage;
	public static bool m_bReelingCombo01;
	public static bool m_bReelingCombo02;
	public static bool m_bReelingCombo03;
	public static bool m_bReelingCombo04;
	public static bool m_bReelingCombo05;

	public static float m_fCurrRot;
	public static float m_fHookingTime;
	public static float m_fMomentIncTension;

	public static int m_iGroggyCnt;
	public static int m_iOverTensionCnt;
	public static int m_iLongRunCnt;
	public static int m_iLongRun2Cnt;
	public static int m_iLongRun3Cnt;
	public static int m_iLongRun4Cnt;
	public static int m_iReelingCombo01Cnt;
	public static int m_iReelingCombo02Cnt;
	public static int m_iReelingCombo03Cnt;
	public static int m_iReelingCombo04Cnt;
	public static int m_iReelingCombo05Cnt;
	public static int m_iRotComboCnt;
	public static int m_iRotComboOldCnt;

	/// <summary>
	/// This clears only per-fight state. The thresholds and bases above keep their values, so a
	/// change made to them at run time lasts into later fights.
	/// </summary>
	public static void Reset()
	{
		m_bActivePowerZone = m_bAniOverTension = m_bEscapeLineBreak = m_bGroggy = m_bOverTensionGage = false;
		m_bReelingCombo01 = m_bReelingCombo02 = m_bReelingCombo03 = m_bReelingCombo04 = m_bReelingCombo05 = false;
		m_fCurrRot = m_fHookingTime = m_fMomentIncTension = 0f;
		m_iGroggyCnt = m_iOverTensionCnt = m_iLongRunCnt = m_iLongRun2Cnt = m_iLongRun3Cnt = m_iLongRun4Cnt = 0;
		m_iReelingCombo01Cnt = m_iReelingCombo02Cnt = m_iReelingCombo03Cnt = m_iReelingCombo04Cnt = m_iReelingCombo05Cnt = 0;
		m_iRotComboCnt = m_iRotComboOldCnt = 0;
	}
}
