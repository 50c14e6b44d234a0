/// <summary>
/// Reply to FishingReqAcceptFriend; it carries nothing its callers read.
/// </summary>
public class FishingResAcceptFriend : BProtocolBase
{
}
