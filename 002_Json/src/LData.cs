/// <summary>
/// Log ids that MP records when the licence check fails.
/// </summary>
public class LData
{
	public const string NoNetWork_LOGID = "NoNetWork";
	public const string ExpireTiame_LOGID = "ExpireTime";
}
