/// <summary>
/// Base of every packet and saved record: it reads and writes itself through the tagged binary
/// stream and through JSON. A reply carries a return code; below zero is a failure.
/// </summary>
public class BProtocolBase
{
	public string m_strObjID;

	public bool IsCrypt { get; private set; }

	public virtual ushort PacketID() { return 0; }

	public virtual bool Read(BProtocolStreamRead s) { return true; }

	public virtual void Read(JSONObject json) { }

	public virtual bool Write(BProtocolStreamWrite s) { return true; }

	public virtual void Write(JSONObject json) { }

	public virtual void SetCrypt() { IsCrypt = true; }

	public virtual int ReturnCode() { return 0; }

	public bool IsReturn(int code) { return ReturnCode() == code; }

	public bool IsReturnFail { get { return ReturnCode() < 0; } }
}
