/// <summary>The aquarium's effect sounds; no caller names one.</summary>
public enum AQUA_EFFECT_SOUND
{
}
