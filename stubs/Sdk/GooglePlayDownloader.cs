// Stand-in for the Google Play OBB downloader plugin: this is not Android, so there is no expansion file.
public class GooglePlayDownloader
{
    public static bool RunningOnAndroid() { return false; }
    public static string GetExpansionFilePath() { return null; }
    public static string GetMainOBBPath(string expPath) { return null; }
    public static string GetPatchOBBPath(string expPath) { return null; }
    public static void _FetchOBB() { }
}
