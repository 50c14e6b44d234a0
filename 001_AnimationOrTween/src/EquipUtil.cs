/// <summary>
/// Recomputes the shared static _EquipInfo fishing stats from the current rod, line, ability and
/// player level. A missing rod or line falls back to a default item looked up by id, with an error
/// logged. Tension quantity, gauge and power come from _EquipUtil.GetTensionQuantity. Power is
/// raised to a floor and then drives the fish power and both gear ratios through
/// _EquipUtil.GetTensionRatio.
/// </summary>
public class EquipUtil
{

    public static void SetEquipInfo()
    {
        ItemRodData itemRod = EquipInfo.currentRod;
        ItemLineData itemLine = EquipInfo.currentLine;
		
		if(itemRod == null)
		{
			UnityEngine.Debug.LogError("itemRod is null");
			itemRod = BaseGameData.GetItemRod("Rod_01");
		}
		
		if(itemLine == null)
		{
			UnityEngine.Debug.LogError("itemLine is null");
			itemLine = BaseGameData.GetItemLine("FishLine_01");
			if(itemLine == null)
			{
				UnityEngine.Debug.LogError("itemLine is null xxxxxxx");
			}
		}
		
		

        // Resets the over-tension timer on every call.
        _EquipInfo.m_fOverTensionTime = 0f;

        float fTensionQuantity = 0f;
        float fCurrTensionGage = 0f;
        float fPower = 0f;
        float fLevelBonusDamage = BaseGameData.GetLevelBonusDamage(UserInfo.Data.m_iLevel);
        _EquipUtil.GetTensionQuantity(EquipData.fTensionConst, EquipInfo.currentAbility.BaseRodDamage, EquipInfo.currentAbility.BaseReelDamage, fLevelBonusDamage, EquipInfo.currentAbility.BaseLineTension, ref fTensionQuantity, ref fCurrTensionGage, ref fPower);

        _EquipInfo.m_fTensionQuantity = fTensionQuantity;
        _EquipInfo.m_fCurrTensionGage = fCurrTensionGage;
        _EquipInfo.m_fPower = fPower;

        // Only a lower bound is applied, so power above fSecPowerMax is kept and fish power can
        // exceed 10.
        if (_EquipInfo.m_fPower < EquipData.fSecPowerMin)
            _EquipInfo.m_fPower = EquipData.fSecPowerMin;

        // Fish power is power as a share of fSecPowerMax times 10; for example, power at half the
        // max gives 5.
        _EquipInfo.m_fToFishPower = (_EquipInfo.m_fPower / EquipData.fSecPowerMax) * 10f;//물고기 파워

        // The current value is passed in by ref, and the helper's result is then written back to
        // _EquipInfo.
        var fGearRatio = _EquipInfo.m_fGearRatio;
        _EquipUtil.GetTensionRatio(EquipData.fGearRatioMax, EquipData.fGearRatioMin,
            _EquipInfo.m_fPower, EquipData.fSecPowerMax, EquipData.fSecPowerMin,
            ref fGearRatio);

        _EquipInfo.m_fGearRatio = fGearRatio;

        var fInvGearRatio = _EquipInfo.m_fInvGearRatio;
        _EquipUtil.GetTensionRatio(EquipData.fInvGearRatioMax, EquipData.fInvGearRatioMin,
            _EquipInfo.m_fPower, EquipData.fSecPowerMax, EquipData.fSecPowerMin,
            ref fInvGearRatio);
        _EquipInfo.m_fInvGearRatio = fInvGearRatio;
        _EquipInfo.m_fGearRatioPower = _EquipInfo.m_fPower * _EquipInfo.m_fGearRatio;

        _EquipInfo.m_fDrivingDist = itemRod.m_fLength;

        _EquipInfo.m_fTotalLineLength = EquipInfo.currentAbility.BaseLineLength + BaseGameData.GetLevelBonusLength(UserInfo.Data.m_iLevel);
    }
}
