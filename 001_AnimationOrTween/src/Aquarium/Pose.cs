namespace Aquarium
{
    /// <summary>The aquarium screens' name for the view poses; same values as the global Pose.</summary>
    public enum Pose
    {
        Nil,
    }
}
