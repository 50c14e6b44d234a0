/*
 * Static helpers that run one frame of the fishing fight. From the reel rotation angle they move
 * the hooked fish's virtual distance, raise or relax line tension and subtract fish HP, writing
 * directly into the shared _TargetFishInfo, _EquipInfo and FightingInfo state. A positive angle
 * means reeling and anything else means releasing; UpdateFishDistance and UpdateTension pick the
 * matching helper from that sign. While the in-game lesson is not LessonEnd, tutorial routines get
 * the first chance to handle distance, tension or health with scripted rates and clamps. The
 * normal formulas run only when those routines report false. SetEquipVsTargetFish supplies the
 * reeling distances and the starting tension gauge that the later updates read.
 */
using UnityEngine;

public class FightingUtil
{
	public FightingUtil()
	{
	}

	private static ViewTiny_Dialog.DelegateHide m_delDialogHideOne = null;
	private static ViewTiny_Dialog.DelegateHide m_delDialogHideTwo = null;

    /// <summary>
    /// Subtracts a fixed amount from the fish's current HP and floors the result at zero. A zero or
    /// negative amount is still applied, so a negative one adds HP, and it is only reported through
    /// the debug log.
    /// </summary>
    public static void DecreaseHealth(float fHP)
	{
		_TargetFishInfo.m_fCurrHP -= fHP;

		if( fHP <= 0.0f && DebugSwitch.bOn ){
			Debug.LogError("DecreaseHealth : "+_TargetFishInfo.m_fCurrHP+" fHP = "+fHP);
		}

		if(_TargetFishInfo.m_fCurrHP < 0.0f)
		{
			_TargetFishInfo.m_fCurrHP = 0.0f;
		}
	}

	public static void SetEquipVsTargetFish()
	{
		// Reeling speed is the fish's inverse run-away distance times the gear ratio. The
		// releasing counterpart multiplies the run-away distance, the inverse gear ratio and the
		// fish's flee constant: run-away 20, inverse ratio 0.25 and flee constant 1.2 give 6.
		_EquipInfo.m_fReelingDist         = _TargetFishInfo.m_fInvRunAwayDist * _EquipInfo.m_fGearRatio;

		float fFleeDistConst			  = _TargetFishInfo.m_fFleeDistConst;
		_EquipInfo.m_fInvReelingDist      = _TargetFishInfo.m_fRunAwayDist * _EquipInfo.m_fInvGearRatio * fFleeDistConst;

		// The fight starts with the tension gauge at half of the line's tension capacity.
		_EquipInfo.m_fCurrTensionGage     = _EquipInfo.m_fTensionQuantity * 0.5f;
	}

	/// <summary>
	/// Overwrites current HP directly and clamps negatives to zero; unlike DecreaseHealth it never
	/// logs.
	/// </summary>
	public static void SetTargetFishHealth(float fHP)
	{
		_TargetFishInfo.m_fCurrHP = fHP;

		if (_TargetFishInfo.m_fCurrHP < 0.0f)
		{
			_TargetFishInfo.m_fCurrHP = 0.0f;
		}
	}

	/// <summary>
	/// Moves the fish by fMeterPerSec scaled by frame time, so a negative rate pushes the fish
	/// farther away. A result under 10.5 snaps to 10.4, which keeps it just on the near side of the
	/// 10.5 threshold that the other distance methods test.
	/// </summary>
	private static void SetTutReelingVirtualDist(float fMeterPerSec)
	{
		_TargetFishInfo.m_fVirtualDist -= UnityEngine.Time.deltaTime * fMeterPerSec;

		if (_TargetFishInfo.m_fVirtualDist < 10.5f)
		{
			_TargetFishInfo.m_fVirtualDist = 10.4f;
		}
	}
	
	public static void UpdateFightingTime()
	{
	}

	/// <summary>
	/// Distance follows the sign of the reel angle, and the running maximum is refreshed
	/// afterwards, so frames without reeling must pass zero or a negative angle.
	/// </summary>
	public static void UpdateFishDistance(float fRotAng, float fRotAngWeight)
	{
		if(fRotAng > 0.0f)
		{
			// reeling
			UpdateReelingDistance(fRotAng, fRotAngWeight);
		}
		else
		{
			// releasing
			UpdateReleasingDistance();
		}

		UpdateFishMaxDist();
	}

	/// <summary>
	/// Keeps m_fMaxVirtualDist as the largest distance seen; it only ever grows here.
	/// </summary>
	private static void UpdateFishMaxDist()
	{
		if(_TargetFishInfo.m_fVirtualDist > _TargetFishInfo.m_fMaxVirtualDist)
		{
			_TargetFishInfo.m_fMaxVirtualDist = _TargetFishInfo.m_fVirtualDist;
		}
	}

	/// <summary>
	/// Applies one frame's damage from a reel turn. When the tutorial handler returns true, its
	/// scripted drain replaces everything below. Otherwise the angle is scaled by
	/// MathUtil.m_fInv360, base damage comes from _FightingUtil.GetHP with the fever percent, and
	/// equipment option bonuses are then subtracted on top.
	/// </summary>
	public static void UpdateHealth(float fRotAng)
	{
		if(UpdateTutHealth() == false)
		{
			float fAng = fRotAng * MathUtil.m_fInv360;

			// HP before any damage this frame. Its difference from the final HP is logged and
			// added to the fight's total damage.
			float fCurHp = _TargetFishInfo.m_fCurrHP;

			// This product is only checked for non-positive values and logged, and the variable is
			// reused later to hold the frame's total damage; it is not passed to GetHP.
			float damageConst =_EquipInfo.m_fPower * TackleData.fDamageConst * fAng;

			if (damageConst <= 0.0f)
			{
				if (DebugSwitch.bOn)
				{
					Debug.LogError("fCurrHP = " + fCurHp + " MathUtil.m_fInv360 = " + MathUtil.m_fInv360 + " fRotAng = " + fRotAng);
				}

				if (DebugSwitch.bOn)
				{
					Debug.LogError($"EquipInfo.m_fPowe = {_EquipInfo.m_fPower} TackleData.fDamageConst = {TackleData.fDamageConst} fAng = {fAng}");
				}
			}

            float fHP = _TargetFishInfo.m_fCurrHP;
            // GetHP receives the current HP by reference, and whatever it writes back becomes the
            // fish's HP before the option bonuses.
            _FightingUtil.GetHP(_EquipInfo.m_fPower, TackleData.fDamageConst, fAng, FeverTimeInfo.instance.FeverDamagePercent, ref fHP);
            _TargetFishInfo.m_fCurrHP = fHP;

            #region 한 번 당기고 놓을때 데미지량 계산

            bool isMap1 = MapInfo.IsMap1;
            bool isMap2 = MapInfo.IsMap2;
            bool isMap3 = MapInfo.IsMap3;
            bool isMap4 = MapInfo.IsMap4;
            bool isMap5 = MapInfo.IsMap5;
            // A fish counts as small or large only outside the FishDefData length bounds; one
            // between the bounds gets neither size bonus.
            bool isSmallFish = _TargetFishInfo.m_fFishLength < FishDefData.fSmallFishLen;
            bool isLargeFish = _TargetFishInfo.m_fFishLength > FishDefData.fLargeFishLen;
            bool isSeaWater = MapInfo.IsSeaWater;
            bool isFreshWater = MapInfo.IsFreshWater;
            // The named booster bonus applies only in PRACTICEPLAY mode.
            bool isBoosterPlaying = InGameInfo.ePlayMode == INGAME_MODE.PRACTICEPLAY;
            EquipAbilityInfo equipAbility = EquipInfo.currentAbility;

            var BaseLineDamage = _FightingUtil.GetLineDamage(EquipInfo.currentAbility.BaseLineTension, TackleData.fDamageConst, fAng);

            // Rod option values add up from a flat part plus every map, size and water condition
            // that matches, so several can stack: 0.1 flat, 0.05 for the current map and 0.02 for
            // sea water give 0.17.
            float rodDamage = 0f;
            rodDamage += equipAbility.RodOptionDamageAdd;
            if (isMap1) rodDamage += equipAbility.RodOptionDamageMap1;
            if (isMap2) rodDamage += equipAbility.RodOptionDamageMap2;
            if (isMap3) rodDamage += equipAbility.RodOptionDamageMap3;
            if (isMap4) rodDamage += equipAbility.RodOptionDamageMap4;
            if (isMap5) rodDamage += equipAbility.RodOptionDamageMap5;
            if (isSmallFish) rodDamage += equipAbility.RodOptionDamageSmallFish;
            if (isLargeFish) rodDamage += equipAbility.RodOptionDamageLargeFish;
            if (isSeaWater) rodDamage += equipAbility.RodOptionDamageSeaWater;
            if (isFreshWater) rodDamage += equipAbility.RodOptionDamageFreshWater;

            // Extra rod damage is the summed option times the shared line damage times the rod's
            // base damage without upgrades: 0.17 × 40 × 1.5 removes 10.2 HP. A sum of zero or less
            // skips this bonus entirely.
            if (rodDamage > 0f)
            {
                var baseRodDamage = equipAbility.BaseRodDamageNoUpgrade;
                var damage = rodDamage * BaseLineDamage * baseRodDamage;
                if (damage <= 0f && DebugSwitch.bOn)
                {
                    Debug.LogError($"RodOptionDamage: {damage}, {rodDamage}, {baseRodDamage}, {BaseLineDamage}");
                }
                _TargetFishInfo.m_fCurrHP -= damage;
            }

            // Reel options use the same stacking and formula as the rod, scaled by the reel's base
            // damage instead.
            float reelDamage = 0f;
            reelDamage += equipAbility.ReelOptionDamageAdd;
            if (isMap1) reelDamage += equipAbility.ReelOptionDamageMap1;
            if (isMap2) reelDamage += equipAbility.ReelOptionDamageMap2;
            if (isMap3) reelDamage += equipAbility.ReelOptionDamageMap3;
            if (isMap4) reelDamage += equipAbility.ReelOptionDamageMap4;
            if (isMap5) reelDamage += equipAbility.ReelOptionDamageMap5;
            if (isSmallFish) reelDamage += equipAbility.ReelOptionDamageSmallFish;
            if (isLargeFish) reelDamage += equipAbility.ReelOptionDamageLargeFish;
            if (isSeaWater) reelDamage += equipAbility.ReelOptionDamageSeaWater;
            if (isFreshWater) reelDamage += equipAbility.ReelOptionDamageFreshWater;

            if (reelDamage > 0f)
            {
                var baseReelDamage = equipAbility.BaseReelDamageNoUpgrade;
                var damage = reelDamage * BaseLineDamage * baseReelDamage;
                if (damage <= 0f && DebugSwitch.bOn)
                {
                    Debug.LogError($"ReelOptionDamage: {damage}, {reelDamage}, {baseReelDamage}, {BaseLineDamage}");
                }
                _TargetFishInfo.m_fCurrHP -= damage;
            }

            // Each booster bonus counts only when it is positive; negative values are ignored
            // rather than subtracted.
            float BoosterDamage = 0f;
            if (equipAbility.BoosterDamageAdd > 0f)
            {
                BoosterDamage += equipAbility.BoosterDamageAdd;
            }
            if (isBoosterPlaying && equipAbility.BoosterNamedDamageAdd > 0f)
            {
                BoosterDamage += equipAbility.BoosterNamedDamageAdd;
            }

            if (BoosterDamage > 0f)
            {
                // Booster damage is scaled by the rod and reel base damages added together:
                // booster 0.1, line damage 40 and bases 1.5 + 1.0 give 10.
                var commonDamage = equipAbility.BaseRodDamageNoUpgrade + equipAbility.BaseReelDamageNoUpgrade;
                var damage = BoosterDamage * BaseLineDamage * commonDamage;
                if (damage <= 0f && DebugSwitch.bOn)
                {
                    Debug.LogError($"CommonOptionDamage: {damage}, {BoosterDamage}, {commonDamage}, {BaseLineDamage}");
                }
                _TargetFishInfo.m_fCurrHP -= damage;
            }

            // Total HP removed this frame across base and option damage; it is logged when not
            // positive.
            damageConst = fCurHp - _TargetFishInfo.m_fCurrHP;
            if (damageConst <= 0f && DebugSwitch.bOn)
            {
                Debug.LogError($"TargetFishInfo.m_fCurrHP: {_TargetFishInfo.m_fCurrHP}, {fCurHp}");
            }

            #endregion

            // The total is added before the zero clamp, so a hit larger than the remaining HP
            // counts in full.
            FightingProcData.fDamage += (fCurHp - _TargetFishInfo.m_fCurrHP);

			if (_TargetFishInfo.m_fCurrHP < 0.0f)
			{
				_TargetFishInfo.m_fCurrHP = 0.0f;
			}

			// Records the highest fever percent seen during the fight.
			_TargetFishInfo.m_fMaxFeverPercent = UnityEngine.Mathf.Max(_TargetFishInfo.m_fMaxFeverPercent, FeverTimeInfo.instance.FeverDamagePercent);
		}
	}

	/// <summary>
	/// Reeling has no effect while the fish is jumping. At 10.5 or farther a lesson may take over;
	/// otherwise the GetReelingDistance overload with the angle weight is used. Below 10.5 the
	/// overload without the weight applies and lessons are bypassed.
	/// </summary>
	public static void UpdateReelingDistance(float fRotAng, float fRotAngWeight)
	{
		float fVirtualDist = _TargetFishInfo.m_fVirtualDist;

		if (_TargetFishInfo.m_bJump == false)
		{
			if (_TargetFishInfo.m_fVirtualDist >= 10.5f)
			{
				bool bTut = false;

				if (UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonEnd)
				{
					bTut = UpdateTutReelingDistance();
				}

				if (bTut == false)
				{
					_FightingUtil.GetReelingDistance(_TargetFishInfo.m_eCycleState, _EquipInfo.m_fReelingDist, fRotAng, fRotAngWeight, ref fVirtualDist);
					_TargetFishInfo.m_fVirtualDist = fVirtualDist;
				}
			}
			else
			{
				_FightingUtil.GetReelingDistance(_TargetFishInfo.m_eCycleState, _EquipInfo.m_fReelingDist, fRotAng, ref fVirtualDist);
				_TargetFishInfo.m_fVirtualDist = fVirtualDist;
			}
		}
	}

	/// <summary>
	/// Adds this frame's reeling tension, chosen by fight state, and then recomputes the ratio.
	/// States not listed add nothing.
	/// </summary>
	public static void UpdateReelingTension(float fRotAng)
	{
		if( UpdateTutReelingTension() == false ){
			float fTensionForce = 0.0f;
			
			switch(_TargetFishInfo.m_eCycleState)
			{
			case FIGHTING_LOOPSTATE.FIGHTING_STEADY:
			{
				// The steady-state constant moves from F1MaxTensionConst at ratio 0 to
				// F1MinTensionConst at ratio 1, using the previous ratio: max 2, min 1 and ratio
				// 0.5 give 1.5. The fish's own pull is then added per second on top of the
				// angle-driven part.
				float fTensionConst = EquipData.F1MaxTensionConst + (EquipData.F1MinTensionConst - EquipData.F1MaxTensionConst) * _EquipInfo.m_fCurrTensionRatio;
				fTensionForce = _EquipInfo.m_fPower * fTensionConst * (fRotAng * MathUtil.m_fInv360);
				fTensionForce += _TargetFishInfo.m_fPower * FishDefData.fReelingTensionConst[(int)_TargetFishInfo.m_eCycleState] * UnityEngine.Time.deltaTime;
				break;
			}
			case FIGHTING_LOOPSTATE.FIGHTING_RELEASING: // releasing
			case FIGHTING_LOOPSTATE.FIGHTING_POWERING:
			case FIGHTING_LOOPSTATE.FIGHTING_RUNNING:
			case FIGHTING_LOOPSTATE.FIGHTING_HOLD: // 속도 붙잡힘 상태
				// 낚싯대 텐션
				fTensionForce = _FightingUtil.GetReelingTension(_TargetFishInfo.m_eCycleState, _EquipInfo.m_fPower, fRotAng);
				break;
			case FIGHTING_LOOPSTATE.FIGHTING_STUNNING:
			{
				// The stunned state uses the same interpolation with the groggy constants and
				// multiplies by the per-state reeling constant, with no fish pull term.
				float fTensionConst = EquipData.fGroggyMaxTensionConst + (EquipData.fGroggyMinTensionConst- EquipData.fGroggyMaxTensionConst) * _EquipInfo.m_fCurrTensionRatio;
				fTensionForce = _EquipInfo.m_fPower * fTensionConst * FishDefData.fReelingTensionConst[(int)_TargetFishInfo.m_eCycleState] * (fRotAng * MathUtil.m_fInv360);
				break;
			}
			case FIGHTING_LOOPSTATE.FIGHTING_BREAKNET1:
			case FIGHTING_LOOPSTATE.FIGHTING_BREAKNET2:
			{
				// Both break-net states use the groggy minimum constant without interpolation.
				fTensionForce = _EquipInfo.m_fPower * EquipData.fGroggyMinTensionConst * FishDefData.fReelingTensionConst[(int)_TargetFishInfo.m_eCycleState] * (fRotAng * MathUtil.m_fInv360);
				break;
			}
			case FIGHTING_LOOPSTATE.FIGHTING_JERKING:
				// Jerking states scale by line capacity and the current fish's failure tension,
				// not by equipment power.
				fTensionForce = _EquipInfo.m_fTensionQuantity * _TargetFishInfo.currentFish.m_fJerkingFail_1_Tension * (fRotAng * MathUtil.m_fInv360);
				break;
			case FIGHTING_LOOPSTATE.FIGHTING_JERKING_NOBACK:
				fTensionForce = _EquipInfo.m_fTensionQuantity * _TargetFishInfo.currentFish.m_fJerkingFail_2_Tension * (fRotAng * MathUtil.m_fInv360);
				break;
			}

			_EquipInfo.m_fCurrTensionGage += fTensionForce;
			_EquipInfo.m_fCurrTensionRatio = _EquipInfo.m_fCurrTensionGage / _EquipInfo.m_fTensionQuantity;
			// The last increment is kept so UpdateTension can tell whether the gauge crossed into
			// over-tension by a small or a large step.
			FightingInfo.m_fMomentIncTension = fTensionForce;
			
			// In lessons other than the power-zone one, tension above 97% is pinned at 98%, so the
			// line never reaches full capacity.
			if(UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonEnd && UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonPowerZone)
			{
				if(_EquipInfo.m_fCurrTensionRatio > 0.97f)
				{
					_EquipInfo.m_fCurrTensionGage = _EquipInfo.m_fTensionQuantity * 0.98f;
					_EquipInfo.m_fCurrTensionRatio = 0.98f;
				}
			}
		}
	}

	/// <summary>
	/// Below 10.5, releasing always lets the fish out: at a fixed 3 per second when stunned,
	/// otherwise with the first releasing constant whatever the state. From 10.5 on, lessons defer
	/// to the tutorial routine, and normal play uses the per-state constant, with unlisted states
	/// leaving distance unchanged.
	/// </summary>
	public static void UpdateReleasingDistance()
	{
		if(_TargetFishInfo.m_fVirtualDist < 10.5f)
		{
			if(_TargetFishInfo.m_eCycleState == FIGHTING_LOOPSTATE.FIGHTING_STUNNING)
			{
				_TargetFishInfo.m_fVirtualDist += 3.0f * UnityEngine.Time.deltaTime;
			}
			else
			{
				_TargetFishInfo.m_fVirtualDist += _EquipInfo.m_fInvReelingDist * FishDefData.fReleasingDistConst[0] * UnityEngine.Time.deltaTime;
			}
		}
		else
		{
			if(UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonEnd)
			{
				UpdateTutReleasingDistance();
			}
			else
			{
				switch(_TargetFishInfo.m_eCycleState)
				{
				case FIGHTING_LOOPSTATE.FIGHTING_STEADY:
				case FIGHTING_LOOPSTATE.FIGHTING_RELEASING:
				case FIGHTING_LOOPSTATE.FIGHTING_POWERING:
				case FIGHTING_LOOPSTATE.FIGHTING_STUNNING:
				case FIGHTING_LOOPSTATE.FIGHTING_BREAKNET1:
				case FIGHTING_LOOPSTATE.FIGHTING_BREAKNET2:
				case FIGHTING_LOOPSTATE.FIGHTING_HOLD: // 속도 붙잡힘 상태
					_TargetFishInfo.m_fVirtualDist += _EquipInfo.m_fInvReelingDist * FishDefData.fReleasingDistConst[(int)_TargetFishInfo.m_eCycleState] * UnityEngine.Time.deltaTime;
					break;
				default:
					break;
				}
			}
		}
	}

	public static void UpdateReleasingTension()
	{
		_EquipInfo.m_fCurrTensionGage = MathUtil.SimpleFeedbackFloat(_EquipInfo.m_fCurrTensionGage, 0.001f, 1.0f, UnityEngine.Time.deltaTime);
	}

	/// <summary>
	/// Per-frame tension update. The lose-tension flag overrides reeling and releasing, and the
	/// gauge ratio is then compared with the power-zone threshold. Above it, going over capacity
	/// accumulates over-tension time and clamps the gauge to full. Within capacity, a first entry
	/// into the zone arms the power-zone handling. Below the threshold the power zone is cleared,
	/// and a near-empty gauge snaps to zero.
	/// </summary>
	public static void UpdateTension(float fRotAng)
	{
		if(_EquipInfo.m_bLoseTension)
		{
			_EquipInfo.m_fCurrTensionGage = MathUtil.SimpleFeedbackFloat(_EquipInfo.m_fCurrTensionGage, _EquipInfo.m_fLoseTensionVal, UnityEngine.Time.deltaTime, 7.0f);
		}
		else
		{
			if(fRotAng > 0.0f)
			{
				// reeling
				UpdateReelingTension(fRotAng);

				_VibrationSingleton.Instance.UpdateVibrateInReeling(_VibrationSingleton.GetTension());
			}
			else
			{
				// releasing
				UpdateReleasingTension();
			}
		}

		// The ratio is recomputed here because the lose-tension and releasing paths change the
		// gauge without updating m_fCurrTensionRatio.
		float fCurrTensionRatio = _EquipInfo.m_fCurrTensionGage / _EquipInfo.m_fTensionQuantity;

		if(fCurrTensionRatio > InGameData.fPowerZoneRatio)
		{
			// 과한 Tension상태
			if(FightingInfo.m_bAniOverTension)
			{
				// A pending over-tension animation is cancelled by setting the power-zone UI state
				// back to NONE.
				FightingInfo.m_bAniOverTension = false;
				Singleton<InGameProc>.Instance.m_InGameMiscUI.SetPowerZoneAniState(POWERZONE_ANI_STATE.NONE);
			}

			FightingInfo.m_bOverTensionGage = true;

			// Over capacity, time accumulates and the early return skips the reset of
			// m_fOverTensionTime at the end.
			if(_EquipInfo.m_fCurrTensionGage > _EquipInfo.m_fTensionQuantity)
			{
				_EquipInfo.m_fOverTensionTime += UnityEngine.Time.deltaTime;

				_EquipInfo.m_fCurrTensionGage = _EquipInfo.m_fTensionQuantity;
				_EquipInfo.m_fCurrTensionRatio = 1.0f;
				return;
			}
			else if(FightingInfo.m_bOverTensionGage && FightingInfo.m_bActivePowerZone == false)
			{
				// Entering the zone with a step under 13% of capacity, such as 10 on a capacity of
				// 100, sets the escape flag and activates the power zone. A larger jump leaves
				// both unset, so the check repeats on the next frame.
				float fCurIncRatio = FightingInfo.m_fMomentIncTension / _EquipInfo.m_fTensionQuantity;
				if(fCurIncRatio < 0.13f)
				{
					FightingInfo.m_bEscapeLineBreak = true;
					FightingInfo.m_bActivePowerZone = true;
				}

				FightingInfo.m_bAniOverTension = true;

				FightingInfo.m_bOverTensionGage = false;
			}
		}
		else
		{
			// Dropping below the threshold deactivates the power zone so the next crossing is
			// judged again.
			FightingInfo.m_bActivePowerZone = false;

			// 일반 Tension 상태
			if(_EquipInfo.m_fCurrTensionGage < 0.001f)
			{
				_EquipInfo.m_fOverTensionTime = 0;
				_EquipInfo.m_fCurrTensionGage = 0;
				_EquipInfo.m_fCurrTensionRatio = 0;
				return;
			}
		}

		// Within capacity the over-tension timer restarts, so it measures only a continuous
		// stretch above full capacity.
		_EquipInfo.m_fOverTensionTime = 0;
		_EquipInfo.m_fCurrTensionRatio = _EquipInfo.m_fCurrTensionGage / _EquipInfo.m_fTensionQuantity;
	}

	/// <summary>
	/// Returns true when a lesson replaces real damage. HP then drains at fCurrHpConst of max HP
	/// per second and is held near fTargetRatio of max: once below that level it is reset to one
	/// percent under it, so max 1000 with ratio 0.8 holds at 790. The stun lesson's Reeling step
	/// sets both values to zero, so HP stays put while real damage remains blocked.
	/// </summary>
	private static bool UpdateTutHealth()
	{
		if(UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd)
		{
			return false;
		}

		bool bTut = false;

		float fCurrHpConst = 0.1f;
		float fTargetRatio = 0.6f;

		switch(UserInfo.eCurrLesson_InGame)
		{
		case UserInfo.LessonInGame.LessonDragging:
		{
			if(UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.FreeFighting)
			{
				fCurrHpConst = 0.03f;
				fTargetRatio = 0.8f;
				bTut = true;
			}
			else if(UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.Fighting)
			{
				fCurrHpConst = 0.03f;
				fTargetRatio = 0.01f;
				bTut = true;
			}
			break;
		}
		case UserInfo.LessonInGame.LessonStun:
		{
			if(UserInfo.eCurrLesson_InGameStun != UserInfo.LessonInGameStun.Reeling)
			{
				fCurrHpConst = 0.03f;
				fTargetRatio = 0.5f;
			}
			else
			{
				fCurrHpConst = 0f;
				fTargetRatio = 0f;
			}
			bTut = true;

			break;
		}
		default:
			bTut = false;
			break;
		}

		if(bTut)
		{
			float fTargetHP = _TargetFishInfo.m_fHP * fCurrHpConst;
			float fDamage = UnityEngine.Time.deltaTime * fTargetHP;
			_TargetFishInfo.m_fCurrHP -= fDamage;

			if(_TargetFishInfo.m_fCurrHP < _TargetFishInfo.m_fHP * fTargetRatio)
			{
				_TargetFishInfo.m_fCurrHP = _TargetFishInfo.m_fHP * (fTargetRatio - 0.01f);
			}
		}

		return bTut;
	}

	/// <summary>
	/// Keeps the fish within the line: reaching the total line length pulls it back by a random
	/// amount between 0 and 5.
	/// </summary>
	private static void UpdateTutLimitDistance()
	{
		if(_TargetFishInfo.m_fVirtualDist >= _EquipInfo.m_fTotalLineLength)
		{
			_TargetFishInfo.m_fVirtualDist = _EquipInfo.m_fTotalLineLength - UnityEngine.Random.Range(0f, 5f);
		}
	}

	/// <summary>
	/// Returns true when the lesson scripted the distance this frame, which stops
	/// UpdateReelingDistance from applying real reeling. A positive rate draws the fish in, and a
	/// negative one lets it swim away even while reeling.
	/// </summary>
	private static bool UpdateTutReelingDistance()
	{
		bool bTut = false;

		switch(UserInfo.eCurrLesson_InGame)
		{
		case UserInfo.LessonInGame.LessonReeling:
		{
			if(UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.Fighting)
			{
				SetTutReelingVirtualDist(10f);
				bTut = true;
			}
			return bTut;
		}
		case UserInfo.LessonInGame.LessonDragging:
		{
			// Before ReelingOK, a fish closer than 10.5 drifts outward instead of approaching, and
			// farther out it is drawn in at 7 per second. Both paths fall through to the final
			// return true.
			if(UserInfo.eCurrLesson_InGameDragging != UserInfo.LessonInGameDraggin.ReelingOK)
			{
				if(_TargetFishInfo.m_fVirtualDist < 10.5f)
				{
					SetTutReelingVirtualDist(-1.5f);
				}
				else
				{
					SetTutReelingVirtualDist(7f);
				}
			}
			else
			{
				if(_TargetFishInfo.m_fVirtualDist >= 10.5f)
				{
					SetTutReelingVirtualDist(7f);
				}
				else
				{
					SetTutReelingVirtualDist(1.5f);
					return true;
				}
			}

			break;
		}
		case UserInfo.LessonInGame.LessonPowerZone:
		{
			// In the early power-zone steps, reeling makes the fish move away at 8 per second,
			// capped by the line length.
			if(	UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PostFind || 
				UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PreIntro || 
				UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Intro)
			{
				// 뜨기
				SetTutReelingVirtualDist(-8f);
				UpdateTutLimitDistance();

				return true;
			}

			return bTut;
		}
		case UserInfo.LessonInGame.LessonStun:
		{
			// Every stun-lesson step returns true. The Reeling step passes a zero rate, which
			// holds the distance apart from the 10.4 snap.
			if(UserInfo.eCurrLesson_InGameStun != UserInfo.LessonInGameStun.Reeling)
			{
				if(UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.RealFighting)
				{
					if(_TargetFishInfo.m_fVirtualDist < 10.5f)
					{
						SetTutReelingVirtualDist(1.5f);
					}
					else
					{
						SetTutReelingVirtualDist(12f);
					}

					return true;
				}
				else
				{
					// Outside RealFighting the fish is pulled in slowly, and once it drops under
					// 10.5 it is placed at 5.5.
					SetTutReelingVirtualDist(1f);

					if(_TargetFishInfo.m_fVirtualDist < 10.5f)
					{
						_TargetFishInfo.m_fVirtualDist = 5.5f;
					}
				}

				return true;
			}
			else
			{
				SetTutReelingVirtualDist(0f);
				return true;
			}
		}
		default:
			return false;
		}

		return true;
	}

	/// <summary>
	/// Only the reeling lesson scripts tension. Outside the press steps, the gauge rises 1.2 per
	/// second with no cap. In the press steps it rises 2 per second until it reaches capacity, then
	/// is set to 97.1%.
	/// </summary>
	private static bool UpdateTutReelingTension()
	{
		bool bTut = false;


		if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd)
		{
			return bTut;
		}
		
		float fConst = 0f;

		switch(UserInfo.eCurrLesson_InGame)
		{

		case UserInfo.LessonInGame.LessonReeling:
		{
			if(UserInfo.eCurrLesson_InGameReeling != UserInfo.LessonInGameReeling.ReelPressOn && UserInfo.eCurrLesson_InGameReeling != UserInfo.LessonInGameReeling.ReelPressOff)
			{
				fConst = UnityEngine.Time.deltaTime * 1.2f;

				_EquipInfo.m_fCurrTensionGage += fConst;
				FightingInfo.m_fMomentIncTension = fConst;
			}
			else
			{
				fConst = UnityEngine.Time.deltaTime * 2f;

				if(_EquipInfo.m_fCurrTensionGage < _EquipInfo.m_fTensionQuantity)
				{
					_EquipInfo.m_fCurrTensionGage += fConst;
					FightingInfo.m_fMomentIncTension = fConst;
				}
				else
				{
					_EquipInfo.m_fCurrTensionGage = _EquipInfo.m_fTensionQuantity * 0.971f;
				}
			}
			
			bTut = true;
			break;
		}
		case UserInfo.LessonInGame.LessonPowerZone:
		{
			bTut = false;
			break;
		}
		default:
			bTut = false;
			break;
		}

		return bTut;
	}

	/// <summary>
	/// Called only at 10.5 or farther during lessons. Some lesson steps script or freeze the
	/// distance and return early; the rest fall through to the normal per-state release and then
	/// the line-length cap.
	/// </summary>
	private static void UpdateTutReleasingDistance()
	{
		switch(UserInfo.eCurrLesson_InGame)
		{
		case UserInfo.LessonInGame.LessonReeling:
		{
			// The reeling lesson lets the fish swim out at 2 per second while releasing.
			SetTutReelingVirtualDist(-2f);
			UpdateTutLimitDistance();
			return;
		}
		case UserInfo.LessonInGame.LessonDragging:
		{
			// The PreSummary step freezes the distance while releasing.
			if(UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.PreSummary)
			{
				return;
			}

			break;
		}
		case UserInfo.LessonInGame.LessonPowerZone:
		{
			if(	UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PostFind || 
				UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PreIntro || 
				UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Intro)
			{
				// 뜨기
				SetTutReelingVirtualDist(-8f);
				UpdateTutLimitDistance();
				return;
			}

			break;
		}
		}

		switch(_TargetFishInfo.m_eCycleState)
		{
		case FIGHTING_LOOPSTATE.FIGHTING_STEADY:
		case FIGHTING_LOOPSTATE.FIGHTING_RELEASING:
		case FIGHTING_LOOPSTATE.FIGHTING_POWERING:
		case FIGHTING_LOOPSTATE.FIGHTING_STUNNING:
		case FIGHTING_LOOPSTATE.FIGHTING_BREAKNET1:
		case FIGHTING_LOOPSTATE.FIGHTING_BREAKNET2:
		case FIGHTING_LOOPSTATE.FIGHTING_HOLD: // 속도 붙잡힘 상태
			_TargetFishInfo.m_fVirtualDist += _EquipInfo.m_fInvReelingDist * FishDefData.fReleasingDistConst[(int)_TargetFishInfo.m_eCycleState] * UnityEngine.Time.deltaTime;
			break;
		default:
			break;
		}

		UpdateTutLimitDistance();
	}

	private static InGameProc m_InGameProc{get{return Singleton<InGameProc>.Instance;}}
}
