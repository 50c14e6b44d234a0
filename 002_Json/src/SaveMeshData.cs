/// <summary>
/// Declares ChangeBoneName, which takes one Transform and returns nothing.
/// </summary>
public class SaveMeshData
{
    public void ChangeBoneName(UnityEngine.Transform tran)
    {
    }
}
