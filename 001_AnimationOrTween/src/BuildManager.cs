/// <summary>
/// This build's channel, payment SDK type and version. InitConfig runs first, from
/// PluginsManager.Awake.
/// </summary>
public class BuildManager
{
    private static string m_strChannel;
    private static string m_strVersion;

    public static void InitConfig()
    {
        m_strChannel = PaySDKType.GooglePlay.ToString();
        m_strVersion = "1.0.0";
    }

    public static string GetChannel()
    {
        return m_strChannel;
    }

    public static string GetSDKType()
    {
        return m_strChannel;
    }

    public static string GetVersion()
    {
        return m_strVersion;
    }
}
