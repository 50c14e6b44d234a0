/// <summary>
/// A payment channel's parameters for PayBaseSDK. A channel class overrides what differs from these
/// plain defaults: no init parameters, the pay type's name as the order ID, no URL callbacks and no
/// SDK exit dialog.
/// </summary>
public class PayBaseParam
{
    public void Init(PaySDKType ePaySDKType)
    {
    }

    public virtual object[] GetInitParam()
    {
        return null;
    }

    public virtual object[] GetPayParam(PayType eType)
    {
        return new object[] { GetOrderID(eType) };
    }

    public virtual string GetOrderID(PayType eType)
    {
        return eType.ToString();
    }

    public virtual bool IsLoginURLCallBack()
    {
        return false;
    }

    public virtual bool IsPayURLCallBack()
    {
        return false;
    }

    public virtual bool IsSDKExit()
    {
        return false;
    }
}
