/*
 * Stores a player's identifier, level and login time as a Bmob table row. write and readFields use
 * the same keys, with nLevel stored as "level" and objTime as "DateTime".
 */
using System;
using cn.bmob.api;
using cn.bmob.io;
using cn.bmob.response;

//游戏登陆时间信息

public class LoginTimeData : BmobTable
{
    public string 		IDFA;            //唯一标识
	public int   		nLevel;			//登陆等级
	public DateTime	objTime;			//登录时间

	public LoginTimeData()
    {
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);

		output.Put("IDFA", IDFA);
		output.Put("level", nLevel);

		// objTime is converted to a BmobDate through an explicit cast before it is written.
		BmobDate date = (BmobDate)objTime;
		output.Put("DateTime",date);
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);

		IDFA = input.getString ("IDFA");
		nLevel = input.getInt("level").Get();

		BmobDate date = input.getDate("DateTime");
		// On read, the time is rebuilt by parsing the BmobDate's iso text, so the value passes
		// through a text form between write and read.
		objTime = DateTime.Parse(((BmobDate) date).iso);
    }
}
