/*
 * Extends the Bmob user record with a nickname, an id string and a login counter, and sends and
 * reads them alongside the fields the base class handles.
 */
using cn.bmob.io;

// 一个简单的用户类，根据需求不同，用户需要的其他字段，直接在UserInfo类里面添加
public class BaseUserInfo : BmobUser
{
    private string nickName;
    private string id;
    private BmobInt isLogin;
    
    public BaseUserInfo()
    {

    }

    //需要什么字段,自定义增加
    public string NickName
    {
        set { nickName = value; }
        get { return nickName; }
    }

    public string Id
    {
        get { return id; }
        set { id = value; }
    }

    public BmobInt IsLogin
    {
        get { return isLogin; }
        set { isLogin = value; }
    }

    public override void write(BmobOutput output, bool all)
    {
        // The base call comes first so the standard user fields go out before the extra columns;
        // readFields below must use the same keys.
        base.write (output, all);
        //需要什么字段,自定义增加
        output.Put("nickName", nickName);
        output.Put("isLogin", isLogin);
        output.Put("id",id);
    }
    
    public override void readFields (BmobInput input)
    {
        base.readFields (input);
        //需要什么字段,自定义增加
        nickName = input.getString("nickName");
        isLogin = input.getInt("isLogin");
        id = input.getString("id");
    }
}
