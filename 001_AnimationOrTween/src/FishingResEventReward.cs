/// <summary>
/// Reply to FishingReqEventReward; it carries nothing its callers read.
/// </summary>
public class FishingResEventReward : BProtocolBase
{
}
