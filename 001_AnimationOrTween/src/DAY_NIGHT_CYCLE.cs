/// <summary>
/// Day-night phases in the order of DayNightCycle's update table; FIRST to TWELFTH name the same
/// twelve phases by position (FIRST to SIXTH day, SEVENTH to TWELFTH night, as IsNightTime).
/// </summary>
public enum DAY_NIGHT_CYCLE
{
    InitState = -1,
    StartDayTime = 0,
    DayTime,
    StartDayToSunset,
    DayToSunset,
    StartSunsetTime,
    SunsetTime,
    StartSunsetToNight,
    SunsetToNight,
    StartNightTime,
    NightTime,
    StartNightToNextDay,
    NightToNextDay,
    Max,
    FIRST = StartDayTime, SECOND, THIRD, FOURTH, FIFTH, SIXTH, SEVENTH, EIGHTH, NINTH, TENTH, ELEVENTH, TWELFTH,
}
