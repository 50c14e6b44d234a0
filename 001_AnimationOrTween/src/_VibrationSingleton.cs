using UnityEngine;

/// <summary>
/// Vibrates the device while the player reels with the tension in the power zone; the nearer the
/// line is to breaking, the shorter the pause between pulses. Nothing when the option is off.
/// </summary>
public class _VibrationSingleton
{
    private static _VibrationSingleton s_Instance;
    private float m_fNextTime;

    public static _VibrationSingleton Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new VibrationSingleton();
            }
            return s_Instance;
        }
    }

    public static float GetTension()
    {
        return _EquipInfo.m_fCurrTensionGage / _EquipInfo.m_fTensionQuantity;
    }

    public void UpdateVibrateInReeling(float fTension)
    {
        if (!OptionInfo.bDeviceVib || fTension <= InGameData.fPowerZoneRatio || Time.time < m_fNextTime)
        {
            return;
        }
        m_fNextTime = Time.time + 0.3f + (1.0f - fTension) * 2.0f;
        Handheld.Vibrate();
    }
}
