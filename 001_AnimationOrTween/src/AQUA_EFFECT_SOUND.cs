/// <summary>The aquarium's effect sounds, in the order SoundObject loads their clips.</summary>
public enum AQUA_EFFECT_SOUND
{
    Handle,
    Move,
    FinishSign,
    Fishing,
}
