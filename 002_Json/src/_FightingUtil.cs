/*
 * Fishing-fight arithmetic used by the fight states: HP lost to applied force, a reeling step that
 * shrinks a virtual distance, and the tension a reel turn adds. Reel rotation is scaled by
 * MathUtil.m_fInv360. Per-state constants are read from FishDefData arrays indexed by the
 * FIGHTING_LOOPSTATE value.
 */
using UnityEngine;

public class _FightingUtil
{
	public static void GetHP(float fPower, float fDamageConst, float fRotateDegree, float fFeverDamagePercent, ref float fCurrHP) 
	{
		// Damage is the product of all four factors, so a zero in any of them leaves HP unchanged;
		// for example, 2 × 0.5 × 3 × 1 removes 3.
		fCurrHP -= fPower * fDamageConst * fRotateDegree * fFeverDamagePercent;
	}
	
	//每單位時間所能承受的最大傷害(每禎力量持續時間的承受傷害)
	public static float GetLineDamage(float fBaseLineTension, float fDamageConst, float fRotateDegree) 
	{
		float fDamage = fBaseLineTension * fDamageConst * fRotateDegree;
		return fDamage;
	}
	
	//戰鬥中收線, 不浪費遠近球旋轉的時間
	public static void GetReelingDistance(FIGHTING_LOOPSTATE eState, float fReelingDist, float fRotAng, float fRotAngWeight, ref float fVirtualDist) 
	{
		// States not listed leave fVirtualDist unchanged. Only the first group applies
		// fRotAngWeight. GroggyCycle ignores the reel input and instead stores what
		// SimpleFeedbackFloat returns for the distance, 0, 1.0 and Time.deltaTime.
		switch(eState) 
		{ 
		case FIGHTING_LOOPSTATE.Fighting1StepCycle:
		case FIGHTING_LOOPSTATE.TempGroggyCycle:
		case FIGHTING_LOOPSTATE.StunCycle:			
			fVirtualDist -= fReelingDist * FishDefData.fReelingDistConst[(int)eState] * (fRotAng * MathUtil.m_fInv360) * fRotAngWeight;
			break;
		case FIGHTING_LOOPSTATE.Fighting2StepCycle:
		case FIGHTING_LOOPSTATE.Fighting3StepCycle:
		case FIGHTING_LOOPSTATE.DirectionalJumpCycle:
			
			fVirtualDist -= fReelingDist * FishDefData.fReelingDistConst[(int)eState] * (fRotAng * MathUtil.m_fInv360);
			break;
		case FIGHTING_LOOPSTATE.GroggyCycle:
			fVirtualDist = MathUtil.SimpleFeedbackFloat(fVirtualDist, 0.0f, 1.0f, Time.deltaTime);
			break;
		}
	}
	
	public static void GetReelingDistance(FIGHTING_LOOPSTATE eState, float fReelingDist, float fRotAng, ref float fVirtualDist) 
	{
		// Both case groups compute the same step from fRealZoneReelingDistConst; states outside
		// them leave the distance unchanged.
		switch(eState) 
		{ 
		case FIGHTING_LOOPSTATE.Fighting1StepCycle:
		case FIGHTING_LOOPSTATE.Fighting2StepCycle:
		case FIGHTING_LOOPSTATE.Fighting3StepCycle:
		case FIGHTING_LOOPSTATE.JerkingFail1Cycle:
		case FIGHTING_LOOPSTATE.JerkingFail2Cycle:
		case FIGHTING_LOOPSTATE.DirectionalJumpCycle:
			fVirtualDist -= fReelingDist * FishDefData.fRealZoneReelingDistConst[(int)eState] * (fRotAng * MathUtil.m_fInv360);
			break;
		case FIGHTING_LOOPSTATE.GroggyCycle:
		case FIGHTING_LOOPSTATE.TempGroggyCycle:
		case FIGHTING_LOOPSTATE.StunCycle:
			fVirtualDist -= fReelingDist * FishDefData.fRealZoneReelingDistConst[(int)eState] * (fRotAng * MathUtil.m_fInv360);
			break;
		}
	}
	
	public static float GetReelingTension(FIGHTING_LOOPSTATE eState, float fPower, float fRotAng) 
	{
		float fPowerValue = 0;
		// The rotation term depends only on fPower and the turn. The second term grows with
		// Time.deltaTime and the per-state constant, so a frame with no rotation still adds
		// tension when that constant is non-zero.
		fPowerValue += fPower * (fRotAng * MathUtil.m_fInv360);
		fPowerValue += fPower * FishDefData.fReelingTensionConst[(int)eState] * Time.deltaTime;
		return fPowerValue;
	}

}
