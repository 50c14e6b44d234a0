/// <summary>
/// Takes a write-only object[] handler and offers Unsubscribe.
/// </summary>
public interface ISubscriber
{
    System.Action<object[]> Handler { set; }

    void Unsubscribe();
}
