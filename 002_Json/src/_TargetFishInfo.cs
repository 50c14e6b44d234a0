/*
 * Keeps the state of the fish being fought in static members, so every caller reads and writes the
 * same copy. Most values live in BCryptBool, BCryptInt, BCryptFloat and BCryptInt64 fields, which
 * static properties pass through to via their val member. Flags such as m_bBigHit are plain fields
 * instead. The current fish's data loads lazily from BaseGameData, and m_fSizeRatio matches it
 * against the current map's fish list to place the stored length within that map's size range.
 * Nothing in this class resets these values between fights.
 */
using UnityEngine;

public class _TargetFishInfo
{
	/// <summary>
	/// Plain static field outside the wrappers; it starts as None, the enum's zero value.
	/// </summary>
	public static _TargetFishInfo.LineBreakReason LastLineBreakReason;

	/// <summary>
	/// This property and the other wrapper-backed ones only forward to the field's val. The private
	/// field is where the value is kept, and it is what any change to storage must touch.
	/// </summary>
	public static bool m_bCountLineBreak
	{
		get
		{
			return _TargetFishInfo.s_countLineBreak.val;
		}
		set
		{
			_TargetFishInfo.s_countLineBreak.val = value;
		}
	}

	public static bool m_bEnableZoomInJump
	{
		get
		{
			return _TargetFishInfo.s_enableZoomInJump.val;
		}
		set
		{
			_TargetFishInfo.s_enableZoomInJump.val = value;
		}
	}

	public static bool m_bFightingTime
	{
		get
		{
			return _TargetFishInfo.s_fightingTimeFlag.val;
		}
		set
		{
			_TargetFishInfo.s_fightingTimeFlag.val = value;
		}
	}

	public static bool m_bJump
	{
		get
		{
			return _TargetFishInfo.s_jump.val;
		}
		set
		{
			_TargetFishInfo.s_jump.val = value;
		}
	}

	public static bool m_bMoveRight
	{
		get
		{
			return _TargetFishInfo.s_moveRight.val;
		}
		set
		{
			_TargetFishInfo.s_moveRight.val = value;
		}
	}

	public static bool m_bNight
	{
		get
		{
			return _TargetFishInfo.s_night.val;
		}
		set
		{
			_TargetFishInfo.s_night.val = value;
		}
	}

	public static bool m_bOverEuiqPower
	{
		get
		{
			return _TargetFishInfo.s_overEquipPower.val;
		}
		set
		{
			_TargetFishInfo.s_overEquipPower.val = value;
		}
	}

	public static bool m_bOverEuiqSetPower
	{
		get
		{
			return _TargetFishInfo.s_overEquipSetPower.val;
		}
		set
		{
			_TargetFishInfo.s_overEquipSetPower.val = value;
		}
	}

	public static ItemBoxData m_boxData
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Stored as an int in the wrapper and cast both ways. Any int stored there, even one with no
	/// named FIGHTING_LOOPSTATE member, reads back as that enum value.
	/// </summary>
	public static FIGHTING_LOOPSTATE m_eCycleState
	{
		get
		{
			return (FIGHTING_LOOPSTATE)_TargetFishInfo.s_cycleState.val;
		}
		set
		{
			_TargetFishInfo.s_cycleState.val = (int)value;
		}
	}

	public static float m_fCurrHP
	{
		get
		{
			return _TargetFishInfo.s_currHP.val;
		}
		set
		{
			_TargetFishInfo.s_currHP.val = value;
		}
	}

	public static float m_fEquipEfficiencyPower
	{
		get
		{
			return _TargetFishInfo.s_equipEfficiencyPower.val;
		}
		set
		{
			_TargetFishInfo.s_equipEfficiencyPower.val = value;
		}
	}

	public static float m_fFightingTime
	{
		get
		{
			return _TargetFishInfo.s_fightingTime.val;
		}
		set
		{
			_TargetFishInfo.s_fightingTime.val = value;
		}
	}

	public static float m_fFishLength
	{
		get
		{
			return _TargetFishInfo.s_fishLength.val;
		}
		set
		{
			_TargetFishInfo.s_fishLength.val = value;
		}
	}

	public static float m_fFishLengthForHP
	{
		get
		{
			return _TargetFishInfo.s_fishLengthForHP.val;
		}
		set
		{
			_TargetFishInfo.s_fishLengthForHP.val = value;
		}
	}

	/// <summary>
	/// While the cache is null, a read fetches fish data for a looked-up id. Later reads return the
	/// cached object until m_strFishID is set. If the fetch gives null, the next read fetches
	/// again.
	/// </summary>
	public static FishData currentFish
	{
		get
		{
			if (_TargetFishInfo.s_currentFish == null)
			{
				_TargetFishInfo.s_currentFish = BaseGameData.GetFish(xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x24C0));
			}
			return _TargetFishInfo.s_currentFish;
		}
	}

	/// <summary>
	/// Copies only the map fish's flee-distance constant into the wrapped m_fFleeDistConst.
	/// </summary>
	public static void SetMapFishData(MapFishData mapfish, bool bNnight)
	{
		_TargetFishInfo.m_fFleeDistConst = mapfish.m_fFleeDistConst;
	}

	/// <summary>
	/// Places m_fFishLength within the current map's size range for this fish as (length − min) /
	/// (max − min). With min 20, max 60 and length 50, this is 30 / 40 = 0.75. The result is not
	/// clamped, so lengths outside the range give values below 0 or above 1. Equal min and max make
	/// a float division by zero, giving infinity or NaN.
	/// </summary>
	public static float m_fSizeRatio
	{
		get
		{
			string strID = _TargetFishInfo.currentFish.m_strID;
			// Only the first map entry whose fish id matches is used; later duplicates are never
			// reached.
			foreach (MapFishData mapFishData in MapInfo.currentMap.m_fishes)
			{
				if (mapFishData.m_strFishID == strID)
				{
					float fLengthFromMin = _TargetFishInfo.m_fFishLength - mapFishData.m_fFishMinSize;
					float fSizeRange = mapFishData.m_fFishMaxSize - mapFishData.m_fFishMinSize;
					return fLengthFromMin / fSizeRange;
				}
			}
			// With no matching entry, a warning naming the map and the fish id is logged only when
			// DebugSwitch.bOn is set, and 0 is returned either way.
			if (DebugSwitch.bOn)
			{
				Debug.LogWarning(xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x24D8) + MapInfo.currentMap.m_strID + xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x2504) + strID);
			}
			return 0f;
		}
	}

	public static float m_fSpeed
	{
		get
		{
			return _TargetFishInfo.s_speed.val;
		}
		set
		{
			_TargetFishInfo.s_speed.val = value;
		}
	}

	public static float m_fStamina
	{
		get
		{
			return _TargetFishInfo.s_stamina.val;
		}
		set
		{
			_TargetFishInfo.s_stamina.val = value;
		}
	}

	public static float m_fToEquipPower
	{
		get
		{
			return _TargetFishInfo.s_toEquipPower.val;
		}
		set
		{
			_TargetFishInfo.s_toEquipPower.val = value;
		}
	}

	public static float m_fTutJumpChance
	{
		get
		{
			return _TargetFishInfo.s_tutJumpChance.val;
		}
		set
		{
			_TargetFishInfo.s_tutJumpChance.val = value;
		}
	}

	public static float m_fVirtualDist
	{
		get
		{
			return _TargetFishInfo.s_virtualDist.val;
		}
		set
		{
			_TargetFishInfo.s_virtualDist.val = value;
			// After storing, a value below 10.5 clears m_bTestVirtualDist: 10.4 clears it and 10.5
			// leaves it as it was. This setter never sets it back to true.
			if (value < 10.5f && _TargetFishInfo.m_bTestVirtualDist)
			{
				_TargetFishInfo.m_bTestVirtualDist = false;
			}
		}
	}

	public static float m_fFleeDistConst
	{
		get
		{
			return _TargetFishInfo.s_fleeDistConst.val;
		}
		set
		{
			_TargetFishInfo.s_fleeDistConst.val = value;
		}
	}

	public static float m_fHookingTime
	{
		get
		{
			return _TargetFishInfo.s_hookingTime.val;
		}
		set
		{
			_TargetFishInfo.s_hookingTime.val = value;
		}
	}

	public static float m_fHP
	{
		get
		{
			return _TargetFishInfo.s_hp.val;
		}
		set
		{
			_TargetFishInfo.s_hp.val = value;
		}
	}

	public static float m_fInvRunAwayDist
	{
		get
		{
			return _TargetFishInfo.s_invRunAwayDist.val;
		}
		set
		{
			_TargetFishInfo.s_invRunAwayDist.val = value;
		}
	}

	public static float m_fJumpChance
	{
		get
		{
			return _TargetFishInfo.s_jumpChance.val;
		}
		set
		{
			_TargetFishInfo.s_jumpChance.val = value;
		}
	}

	public static float m_fJumpHeightScale
	{
		get
		{
			return _TargetFishInfo.s_jumpHeightScale.val;
		}
		set
		{
			_TargetFishInfo.s_jumpHeightScale.val = value;
		}
	}

	public static float m_fJumpTimeMax
	{
		get
		{
			return _TargetFishInfo.s_jumpTimeMax.val;
		}
		set
		{
			_TargetFishInfo.s_jumpTimeMax.val = value;
		}
	}

	public static float m_fJumpTimeMin
	{
		get
		{
			return _TargetFishInfo.s_jumpTimeMin.val;
		}
		set
		{
			_TargetFishInfo.s_jumpTimeMin.val = value;
		}
	}

	public static float m_fMaxDamagePerSec
	{
		get
		{
			return _TargetFishInfo.s_maxDamagePerSec.val;
		}
		set
		{
			_TargetFishInfo.s_maxDamagePerSec.val = value;
		}
	}

	public static float m_fMaxDistance
	{
		get
		{
			return _TargetFishInfo.s_maxDistance.val;
		}
		set
		{
			_TargetFishInfo.s_maxDistance.val = value;
		}
	}

	public static float m_fMaxFeverPercent
	{
		get
		{
			return _TargetFishInfo.s_maxFeverPercent.val;
		}
		set
		{
			_TargetFishInfo.s_maxFeverPercent.val = value;
		}
	}

	public static float m_fMaxVirtualDist
	{
		get
		{
			return _TargetFishInfo.s_maxVirtualDist.val;
		}
		set
		{
			_TargetFishInfo.s_maxVirtualDist.val = value;
		}
	}

	public static float m_fPower
	{
		get
		{
			return _TargetFishInfo.s_power.val;
		}
		set
		{
			_TargetFishInfo.s_power.val = value;
		}
	}

	public static float m_fRunAwayCurrDist
	{
		get
		{
			return _TargetFishInfo.s_runAwayCurrDist.val;
		}
		set
		{
			_TargetFishInfo.s_runAwayCurrDist.val = value;
		}
	}

	public static float m_fRunAwayDist
	{
		get
		{
			return _TargetFishInfo.s_runAwayDist.val;
		}
		set
		{
			_TargetFishInfo.s_runAwayDist.val = value;
		}
	}

	public static float m_fRunAwaySpeed
	{
		get
		{
			return _TargetFishInfo.s_runAwaySpeed.val;
		}
		set
		{
			_TargetFishInfo.s_runAwaySpeed.val = value;
		}
	}

	public static float m_fRunAwayTime
	{
		get
		{
			return _TargetFishInfo.s_runAwayTime.val;
		}
		set
		{
			_TargetFishInfo.s_runAwayTime.val = value;
		}
	}

	public static float m_fRunTime
	{
		get
		{
			return _TargetFishInfo.s_runTime.val;
		}
		set
		{
			_TargetFishInfo.s_runTime.val = value;
		}
	}

	public static int m_iFishExp
	{
		get
		{
			return _TargetFishInfo.s_fishExp.val;
		}
		set
		{
			_TargetFishInfo.s_fishExp.val = value;
		}
	}

	public static int m_iFishExpBefore
	{
		get
		{
			return _TargetFishInfo.s_fishExpBefore.val;
		}
		set
		{
			_TargetFishInfo.s_fishExpBefore.val = value;
		}
	}

	public static int m_iFishGold
	{
		get
		{
			return _TargetFishInfo.s_fishGold.val;
		}
		set
		{
			_TargetFishInfo.s_fishGold.val = value;
		}
	}

	public static int m_iFishGoldBefore
	{
		get
		{
			return _TargetFishInfo.s_fishGoldBefore.val;
		}
		set
		{
			_TargetFishInfo.s_fishGoldBefore.val = value;
		}
	}

	public static int m_iFishGrade
	{
		get
		{
			return _TargetFishInfo.s_fishGrade.val;
		}
		set
		{
			_TargetFishInfo.s_fishGrade.val = value;
		}
	}

	public static int m_iFishPoint
	{
		get
		{
			return _TargetFishInfo.s_fishPoint.val;
		}
		set
		{
			_TargetFishInfo.s_fishPoint.val = value;
		}
	}

	public static int m_iZoomInJumpChance
	{
		get
		{
			return _TargetFishInfo.s_zoomInJumpChance.val;
		}
		set
		{
			_TargetFishInfo.s_zoomInJumpChance.val = value;
		}
	}

	public static long m_nFishCreateTime
	{
		get
		{
			return _TargetFishInfo.s_fishCreateTime.val;
		}
		set
		{
			_TargetFishInfo.s_fishCreateTime.val = value;
		}
	}

	/// <summary>
	/// Write-only. Setting an id replaces the cached fish with BaseGameData's result; a null result
	/// makes the next currentFish read fall back to the default lookup.
	/// </summary>
	public static string m_strFishID
	{
		set
		{
			_TargetFishInfo.s_currentFish = BaseGameData.GetFish(value);
		}
	}

	/// <summary>
	/// These flags are plain fields, not wrapped, and start false.
	/// </summary>
	public static bool m_bBigHit;

	public static bool m_bBossHit;

	public static bool m_bEtcType;

	public static bool m_bMarlinType;

	public static bool m_bNewHit;

	public static bool m_bRetry;

	public static bool m_bSharkType;

	public static bool m_bSpecialHit;

	public static bool m_bSpecialType;

	public static bool m_bTunaType;

	public static bool m_bUseGoldBooster;

	/// <summary>
	/// Each wrapper is created once with the class and shared by all callers. Every one gets true
	/// as its first argument, and some also get a second value.
	/// </summary>
	private static BCryptBool s_countLineBreak = new BCryptBool(true);

	private static BCryptBool s_enableZoomInJump = new BCryptBool(true);

	private static BCryptBool s_fightingTimeFlag = new BCryptBool(true);

	private static BCryptBool s_jump = new BCryptBool(true);

	private static BCryptBool s_moveRight = new BCryptBool(true);

	private static BCryptBool s_night = new BCryptBool(true, false);

	private static BCryptBool s_overEquipPower = new BCryptBool(true);

	private static BCryptBool s_overEquipSetPower = new BCryptBool(true);

	/// <summary>
	/// An int wrapper because m_eCycleState casts the enum to and from int.
	/// </summary>
	private static BCryptInt s_cycleState = new BCryptInt(true);

	private static BCryptFloat s_currHP = new BCryptFloat(true);

	private static BCryptFloat s_equipEfficiencyPower = new BCryptFloat(true);

	private static BCryptFloat s_fightingTime = new BCryptFloat(true);

	private static BCryptFloat s_fishLength = new BCryptFloat(true, 1f);

	private static BCryptFloat s_fishLengthForHP = new BCryptFloat(true, 1f);

	private static BCryptFloat s_fleeDistConst = new BCryptFloat(true);

	private static BCryptFloat s_hookingTime = new BCryptFloat(true);

	private static BCryptFloat s_hp = new BCryptFloat(true);

	private static BCryptFloat s_invRunAwayDist = new BCryptFloat(true);

	private static BCryptFloat s_jumpChance = new BCryptFloat(true);

	private static BCryptFloat s_jumpHeightScale = new BCryptFloat(true, 1f);

	private static BCryptFloat s_jumpTimeMax = new BCryptFloat(true);

	private static BCryptFloat s_jumpTimeMin = new BCryptFloat(true);

	private static BCryptFloat s_maxDamagePerSec = new BCryptFloat(true, 0f);

	private static BCryptFloat s_maxDistance = new BCryptFloat(true, 0f);

	private static BCryptFloat s_maxFeverPercent = new BCryptFloat(true, 0f);

	private static BCryptFloat s_maxVirtualDist = new BCryptFloat(true);

	private static BCryptFloat s_power = new BCryptFloat(true);

	private static BCryptFloat s_runAwayCurrDist = new BCryptFloat(true);

	private static BCryptFloat s_runAwayDist = new BCryptFloat(true);

	private static BCryptFloat s_runAwaySpeed = new BCryptFloat(true);

	private static BCryptFloat s_runAwayTime = new BCryptFloat(true);

	private static BCryptFloat s_runTime = new BCryptFloat(true);

	private static BCryptFloat s_speed = new BCryptFloat(true);

	private static BCryptFloat s_stamina = new BCryptFloat(true);

	private static BCryptFloat s_toEquipPower = new BCryptFloat(true);

	private static BCryptFloat s_tutJumpChance = new BCryptFloat(true);

	private static BCryptFloat s_virtualDist = new BCryptFloat(true);

	private static BCryptInt s_fishExp = new BCryptInt(true);

	private static BCryptInt s_fishExpBefore = new BCryptInt(true);

	private static BCryptInt s_fishGold = new BCryptInt(true);

	private static BCryptInt s_fishGoldBefore = new BCryptInt(true);

	private static BCryptInt s_fishGrade = new BCryptInt(true);

	private static BCryptInt s_fishPoint = new BCryptInt(true);

	private static BCryptInt s_zoomInJumpChance = new BCryptInt(true);

	/// <summary>
	/// The only 64-bit wrapper here, read and written through m_nFishCreateTime.
	/// </summary>
	private static BCryptInt64 s_fishCreateTime = new BCryptInt64(true);

	/// <summary>
	/// Cache for currentFish, null until the first read or until m_strFishID is set.
	/// </summary>
	private static FishData s_currentFish;

	/// <summary>
	/// Plain float held apart from the wrapped m_fFightingTime; nothing in this class links the
	/// two.
	/// </summary>
	public static float m_fCurrFightingTime;

	public static float m_fQuestDistAddBonus;

	/// <summary>
	/// Starts as an empty string rather than null, so string methods can be called on it before any
	/// assignment.
	/// </summary>
	public static string m_strQuestDistFishID = string.Empty;

	/// <summary>
	/// This class only clears the flag, through the m_fVirtualDist setter when the value set is
	/// below 10.5.
	/// </summary>
	public static bool m_bTestVirtualDist = false;

	public enum LineBreakReason
	{
		None,
		TensionLow,
		TensionHigh,
		MaxLineLength,
		/// <summary>
		/// These aliases share values with the members above: InitPairBreak is 1 like TensionLow,
		/// HandleForceMax is 2 and SnagPow is 3. They compare equal, and ToString on such a value
		/// may return either name. A switch cannot have case labels for both names of one value.
		/// </summary>
		InitPairBreak = TensionLow, HandleForceMax = TensionHigh, SnagPow = MaxLineLength
	}
}
