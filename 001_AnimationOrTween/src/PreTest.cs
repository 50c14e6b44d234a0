using UnityEngine;

/// <summary>
/// Test switches added at start-up. m_bDayNightCycle shortens the day-night cycle to one minute.
/// </summary>
public class PreTest : MonoBehaviour
{
    public static bool m_bDayNightCycle = false;
}
