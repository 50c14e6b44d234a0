/// <summary>
/// Keeps no bundle in this build: the loaders unload their own bundles, so at exit there is
/// nothing left to unload.
/// </summary>
public class AssetBundleManager
{
    public enum LoadState
    {
    }

    public static void UnloadAssetBundlesExceptAlwaysPriority()
    {
    }
}
