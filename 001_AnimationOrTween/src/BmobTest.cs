/*
 * Defines three Bmob table rows for posts and comments, plus a test behaviour that logs in on
 * start and draws a grid of buttons that create rows. Each row class maps its properties to
 * columns of the same name in readFields and write, after the base class handles the standard
 * fields. Weibo links to a user through a pointer. Comment links to a user and a Weibo through
 * pointers, while CommentList links to several Weibo rows through a relation. The create actions
 * go through BmobManager.Instance and expect a user to be logged in.
 */
using UnityEngine;
using cn.bmob.io;
using cn.bmob.response;
using System;

/// <summary>
/// A post row with text, an author pointer and a picture string; pic is a public field rather than
/// a property but is serialised the same way.
/// </summary>
public class Weibo : BmobTable
{

    //message
    public string message { get; set; }
    //user
    public BmobPointer<BmobUser> user { get; set; }
    //pic
    public string pic;
    /// <summary>
    /// 重写此方法，进行数据填充、转换
    /// </summary>
    /// <param name="input">输入</param>
    public override void readFields(BmobInput input)
    {
        // The base reads built-in columns such as objectId first; the three lookups after it must
        // use the same keys as write.
        base.readFields(input);

        this.message = input.getString("message");//获取内容

        this.user = input.Get<BmobPointer<BmobUser>>("user");//获取user

        this.pic = input.getString("pic");//获取pic
    }

    /// <summary>
    /// 重写此方法，进行将本类数据写入数据库
    /// </summary>
    /// <param name="output">输入源</param>
    /// <param name="all"></param>
    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);

        output.Put("message", this.message);//添加内容

        output.Put("user", this.user);//添加user

        output.Put("pic", this.pic);//添加pic
    }

}

/// <summary>
/// A comment row pointing at one user and one Weibo post.
/// </summary>
public class Comment : BmobTable
{

    //message
    public string comment { get; set; }
    //user
    public BmobPointer<BmobUser> user { get; set; }
    //weibo
    public BmobPointer<Weibo> weibo { get; set; }

    /// <summary>
    /// 重写此方法，进行数据填充、转换
    /// </summary>
    /// <param name="input">输入</param>
    public override void readFields(BmobInput input)
    {
        base.readFields(input);

        this.comment = input.getString("comment");//获取内容

        this.user = input.Get<BmobPointer<BmobUser>>("user");//获取user

        this.weibo = input.Get<BmobPointer<Weibo>>("weibo");//获取weibo
    }

    /// <summary>
    /// 重写此方法，进行将本类数据写入数据库
    /// </summary>
    /// <param name="output">输入源</param>
    /// <param name="all"></param>
    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);

        output.Put("comment", this.comment);//添加内容

        output.Put("user", this.user);//添加user

        output.Put("weibo", this.weibo);//添加weibo
    }

}

/// <summary>
/// Like Comment, but weibo is a relation, so one row can point at several posts.
/// </summary>
public class CommentList : BmobTable
{

    //message
    public string comment { get; set; }
    //user
    public BmobPointer<BmobUser> user { get; set; }
    //weibo
    public BmobRelation<Weibo> weibo { get; set; }

    /// <summary>
    /// 重写此方法，进行数据填充、转换
    /// </summary>
    /// <param name="input">输入</param>
    public override void readFields(BmobInput input)
    {
        base.readFields(input);

        this.comment = input.getString("comment");//获取内容

        this.user = input.Get<BmobPointer<BmobUser>>("user");//获取user

        this.weibo = input.Get<BmobRelation<Weibo>>("weibo");//获取weibo
    }

    /// <summary>
    /// 重写此方法，进行将本类数据写入数据库
    /// </summary>
    /// <param name="output">输入源</param>
    /// <param name="all"></param>
    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);

        output.Put("comment", this.comment);//添加内容

        output.Put("user", this.user);//添加user

        output.Put("weibo", this.weibo);//添加weibo
    }

}

public class BmobTest : MonoBehaviour
{
    /// <summary>
    /// Names of the server tables the create actions write to.
    /// </summary>
    static string TABLENAME_WeiBO = "TestTable_WeiBo";
    static string TABLENAME_Comment = "TestTable_Comment";
    static string TABLENAME_CommentList = "TestTable_CommentList";

    /// <summary>
    /// Holds the objectId of the last Weibo row created, set in Weibo_create's callback.
    /// </summary>
    string strCurUserID;

    Weibo m_weibo;
    
    /// <summary>
    /// Creates a Comment row with fixed text and a pointer to the current user; the callback does
    /// nothing with the result.
    /// </summary>
    private void BmobPointer_CreateComment()
    {
        Comment comment = new Comment();
        comment.comment = "csdds";
        BmobUser mcurrentUser = BmobUser.CurrentUser;
        comment.user = new BmobPointer<BmobUser>(mcurrentUser);
        Weibo weibo = new Weibo();
        weibo.objectId = "ZGwboItm";
        BmobManager.Instance.CreateTable(TABLENAME_Comment, comment, (bRet, data) =>
        {
            if (!bRet)
            {
                return;
            }
        });
    }

    /// <summary>
    /// Builds a relation holding pointers to two Weibo rows given only by their objectId values,
    /// then saves it with the comment text and user pointer.
    /// </summary>
    private void BmobPointer_CreateList()
    {
        CommentList commentList = new CommentList();
        commentList.comment = "csdds";
        BmobUser mcurrentUser = BmobUser.CurrentUser;
        commentList.user = new BmobPointer<BmobUser>(mcurrentUser);

        Weibo weibo1 = new Weibo();
        weibo1.objectId = "ZGwboItm";
        Weibo weibo2 = new Weibo();
        weibo2.objectId = "ZGwboItm2";

        BmobPointer<Weibo> mweibo1 = new BmobPointer<Weibo>(weibo1);
        BmobPointer<Weibo> mweibo2 = new BmobPointer<Weibo>(weibo2);
        commentList.weibo = new BmobRelation<Weibo>();
        commentList.weibo.Add(mweibo1);
        commentList.weibo.Add(mweibo2);

        BmobManager.Instance.CreateTable(TABLENAME_CommentList, commentList, (bRet, data) =>
        {
            if (!bRet)
            {
                return;
            }
        });
    }

    private void Weibo_create()
    {
        m_weibo = new Weibo();
        //创建表的时候只定义需要创建的字段，表名则不需要
        //会自动创建bmob默认的字段的如objectId等字段无需创建
        m_weibo.pic = "pic2";
        m_weibo.message = "message2";
        // CurrentUser is cast with as, so the result is null when no user is logged in or the user
        // object is not a BaseUserInfo.
        BaseUserInfo muser = BmobUser.CurrentUser as BaseUserInfo;
        m_weibo.user = muser;
        BmobManager.Instance.CreateTable(TABLENAME_WeiBO, m_weibo, (bRet, objData) =>
        {
            if (!bRet)
            {
                return;
            }
            // Reached only on success; objData.objectId is the id the server gave the new row.
            strCurUserID = objData.objectId;
        });
    }
    //////////////////////////////////////////////////////////////////////////


    void Start()
    {
        
        // Logs in as soon as the scene starts, since the create actions need a current user; the
        // result is only logged.
        BmobManager.Instance.Login("demo_player", "PASSWORD_PLACEHOLDER", (bRet) =>
        {
            Debug.Log("bRet: " + bRet);
        });
    }

    //创建表, 但需要先登录.
    public void CreateTable()
    {
    }
    //创建数据
    public void CreateData()
    {
    }
    //删除数据
    public void DeleteData(string strTabelName, string deleteId, System.Action<Boolean, DeleteCallbackData> CallBack)
    {

    }
    //修改表数据
    public void UpdateData(string strTabelName, string objId, BmobTable obj, System.Action<Boolean, UpdateCallbackData> CallBack)
    {

    }
    //查询表数据
    public void SelectData(string strTabelName, BmobQuery query, System.Action<Boolean, QueryCallbackData<BmobTable>> CallBack)
    {

    }

    void OnGUI()
    {
        // Scale factor for every size below: 2 by default, and on iPhone the screen width divided
        // by 320 with integer division, so a 750-pixel-wide screen gives 2 and buttons of 200 by
        // 50.
        float s = 2.0f;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            s = Screen.width / 320;
        }
        float width = 100 * s;
        float height = 25 * s;
        float start_y = 10 * s;
        // The font size grows with the same factor: 12 at scale 1 and 24 at scale 2.
        GUI.skin.button.fontSize = System.Convert.ToInt32(12 * s);

        // Buttons sit in two columns, the left at the centre minus one and a half widths and the
        // right at the centre plus half a width; with a 1000-pixel screen and width 200 they start
        // at x 200 and x 600.
        if (GUI.Button(new Rect((Screen.width - width) / 2 - width, start_y, width, height), "Weibo_create"))
        {
            Weibo_create();
        }

        if (GUI.Button(new Rect((Screen.width - width) / 2 + width, start_y, width, height), "Update"))
        {

        }

        // Each row moves down by the button height plus a gap of 10 times the scale, which is 70
        // pixels at scale 2.
        start_y += height + 10 * s;
        if (GUI.Button(new Rect((Screen.width - width) / 2 - width, start_y, width, height), "QueryAll"))
        {

        }
        if (GUI.Button(new Rect((Screen.width - width) / 2 + width, start_y, width, height), "QueryWithCount"))
        {

        }

        start_y += height + 10 * s;
        if (GUI.Button(new Rect((Screen.width - width) / 2 - width, start_y, width, height), "Get"))
        {

        }
        if (GUI.Button(new Rect((Screen.width - width) / 2 + width, start_y, width, height), "Delete"))
        {

        }
        

        start_y += height + 10 * s;
        if (GUI.Button(new Rect((Screen.width - width) / 2 - width, start_y, width, height), "Signup"))
        {

        }

        if (GUI.Button(new Rect((Screen.width - width) / 2 + width, start_y, width, height), "CreateComment"))
        {
            BmobPointer_CreateComment();
        }

        start_y += height + 10 * s;
        if (GUI.Button(new Rect((Screen.width - width) / 2 - width, start_y, width, height), "CreateList"))
        {
            BmobPointer_CreateList();
        }

        if (GUI.Button(new Rect((Screen.width - width) / 2 + width, start_y, width, height), "FileUpload"))
        {

        }

        start_y += height + 10 * s;
        if (GUI.Button(new Rect((Screen.width - width) / 2 - width, start_y, width, height), "FindUser"))
        {

        }

        if (GUI.Button(new Rect((Screen.width - width) / 2 + width, start_y, width, height), "endpoint"))
        {

        }

        start_y += height + 10 * s;
        if (GUI.Button(new Rect((Screen.width - width) / 2 - width, start_y, width, height), "GotCurrentUser"))
        {

        }
        if (GUI.Button(new Rect((Screen.width - width) / 2 + width, start_y, width, height), "findAllUser"))
        {

        }
    }


    

}
