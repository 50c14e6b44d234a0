/// <summary>
/// A command whose operation is a delete (built by DeleteCmdInstance.DelCmd).
/// </summary>
public class HttpDelCmd : HttpBaseCmd
{
}
