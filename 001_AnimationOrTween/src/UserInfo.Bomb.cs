/*
 * Maps a code-request record to a Bmob table row. write adds the IDFA, the level, the code type
 * and the code after the base fields, and readFields reads them back under the same keys; nLevel
 * is stored under "level".
 */
using cn.bmob.api;
using cn.bmob.io;
using cn.bmob.response;

public class ItemReqCodeBombData : BmobTable
{
    public string 	IDFA;
    public int   	nLevel;
	public int   	nCodeType;
	public string 	strCode;

	public ItemReqCodeBombData()
    {
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);

		output.Put("IDFA", IDFA);
		output.Put("level", nLevel);
        output.Put("CodeType", nCodeType);
		output.Put("strCode", strCode);
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);

		this.IDFA = input.getString ("IDFA");
		// The int read back is unwrapped with Get before it is stored, and the key matches the one
		// used in write.
		this.nLevel = input.getInt("level").Get();
        this.nCodeType = input.getInt("CodeType").Get();
		this.strCode = input.getString ("strCode");
    }
}
