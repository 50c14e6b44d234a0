/// <summary>
/// Holds a single static damage value shared across the program.
/// </summary>
public class FightingProcData
{
    public static float fDamage;
}
