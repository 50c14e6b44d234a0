/*
 * Wraps the Bmob Unity component behind one scene-wide instance, and turns each user and table
 * call into a callback that gets a success flag and, for table calls, the raw response. The
 * component is looked up in Start, and Login can also find it on an object named preStart. Login
 * also fetches the user's own row, bumps a login counter, copies it into PlayerPrefs and saves it
 * back with the session token. Calls other than Login depend on Start having run first.
 */
using System;
using UnityEngine;
using cn.bmob.io;
using cn.bmob.api;
using cn.bmob.response;

public class BmobManager : MonoBehaviour {

    /// <summary>
    /// Static, so every instance shares it; it is assigned in Start or, if still null, inside
    /// Login.
    /// </summary>
    static cn.bmob.api.BmobUnity Bmob;
    public static BmobManager Instance;

    /// <summary>
    /// Instance is set in Awake so other scripts can reach it from their own Start.
    /// </summary>
    void Awake()
    {
        Instance = this;
    }
    /// <summary>
    /// Start also adds a CallBackManager to the same object, and that component's own Start then
    /// sets its Instance.
    /// </summary>
    void Start () {
        Bmob = gameObject.GetComponent<cn.bmob.api.BmobUnity>();
        //创建回调管理的实例
        gameObject.AddComponent<CallBackManager>();
    }

    #region 用户操作
    // 登录
    public void Login(string strUserName, string strPassword, Action<bool> CallBack)
    {
        if(Bmob == null)
        {
            Bmob = GameObject.Find("preStart").GetComponent<cn.bmob.api.BmobUnity>();
        }
        Bmob.Login<BaseUserInfo>(strUserName, strPassword, (resp, exception) =>
        {
            Boolean bRet = true;
            if (exception == null)
            {
                // Looks up the logged-in user's own _User row by objectId to read the IsLogin
                // value stored for it.
                BmobQuery query1 = new BmobQuery();
                query1.WhereEqualTo("objectId", BmobUser.CurrentUser.objectId);
                if(Bmob == null)
                {
                    Bmob = GameObject.Find("preStart").GetComponent<cn.bmob.api.BmobUnity>();
                }

                Bmob.Find<BaseUserInfo>("_User", query1, (resp1, exception1) =>
                {
                    if (exception1 != null)
                    {
                        print("查询失败, 失败原因为： " + exception1.Message);
                    }
                    else
                    {
                        BaseUserInfo SaveData = new BaseUserInfo();
                        SaveData = resp1.results[0];
                        // A counter that reads as null is treated as 0 before the increment.
                        if (SaveData.IsLogin == null)
                            SaveData.IsLogin = 0;

                        // The counter wraps: 100 becomes 101, while 101 or more resets to 0, so
                        // values reached this way stay between 0 and 101.
                        if (SaveData.IsLogin.Get() > 100)
                        {
                            SaveData.IsLogin = 0;
                        }
                        else
                        {
                            SaveData.IsLogin = SaveData.IsLogin.Get() + 1;
                        }
                        PlayerPrefs.SetInt("IsLogin", SaveData.IsLogin.Get());
                        // Saves the counter back using the session token from the login response;
                        // both outcomes of the update are ignored.
                        Bmob.UpdateUser(SaveData.objectId, SaveData, resp.sessionToken, (updateResp, updateException) =>
                        {
                            if (updateException != null)
                            {
                                return;
                            }
                            else
                            {
                                return;
                            }
                        });
                    }

                });
            }else{
                //登录失败，返回false
                bRet = false;
            }
            // This runs right after Find is started, not inside its callback, so the flag reflects
            // only whether login raised an exception.
            CallBack(bRet);
        });
    }



    // 注册
    public void Register(BaseUserInfo user, Action<bool> CallBack)
    {
        // Same pattern as the table methods below: a null exception maps to true, and Register
        // passes no response on.
        Bmob.Signup<BaseUserInfo>(user, (resp, exception) =>
        {
            Boolean bRet = true;
            if (exception != null)
            {
                bRet = false;
            }
            CallBack(bRet);
        });
    }

    // 忘记密码
    public void ForgotPassword(string Email,Action<bool> CallBack)
    {
        Bmob.Reset (Email,(resp, exception) =>
        {
            Boolean bRet = true;
            if(exception != null)
            {
                bRet = false;
            }
            CallBack(bRet);
        });
    }
    #endregion
    // 创建表
    public void CreateTable(string strTabelName, BmobTable objTable,  Action<bool,CreateCallbackData> CallBack)
    {
        // AddData below makes the same Create call, so both insert one row into the named table
        // and hand back its response.
        Bmob.Create(strTabelName, objTable, (resp, exception) =>
        {
            Boolean bRet = true;
            if (exception != null)
            {
                bRet = false;
            }
            CallBack(bRet, resp);
        });
    }

    //增加数据
    public void AddData(string strTabelName, BmobTable objTable, Action<bool, CreateCallbackData> CallBack)
    {
        Bmob.Create(strTabelName, objTable, (resp, exception) =>
        {
            Boolean bRet = true;
            if (exception != null)
            {
                bRet = false;
            }
            CallBack(bRet, resp);
        });
    }

    // 删除数据
    public void DeleteData(string strTabelName, string deleteId, Action<bool, DeleteCallbackData> CallBack)
    {
        Bmob.Delete(strTabelName, deleteId, (resp, exception) =>
        {
            Boolean bRet = true;
            if (exception != null)
            {
                bRet = false;
            }
            CallBack(bRet, resp);
        });
    }

    // 更新数据
    public void UpdateData(string strTabelName, string objId, BmobTable obj, Action<bool , UpdateCallbackData > CallBack)
    {
        Bmob.Update(strTabelName, objId, obj, (resp, exception) =>
        {
            Boolean bRet = true;
            if (exception != null)
            {
                bRet = false;
            }
            CallBack(bRet, resp);
        });
    }

    //查询表所有数据
    public void SelectData<T>(string strTabelName, BmobQuery query, Action<bool, QueryCallbackData<T>> CallBack)
    {
        // resp is passed even on failure, so callers should check the flag before reading it.
        Bmob.Find<T>(strTabelName, query, (resp, exception) =>
        {
            Boolean bRet = true;
            if (exception != null)
            {
                bRet = false;
            }
            CallBack(bRet, resp);
        });
    }

    //单个数据查询
    public void SelectData<T>(string strTabelName, string strObjectID, Action<bool, T> CallBack)
    {
        // This overload fetches one row by objectId and passes the typed row through with the
        // flag.
        Bmob.Get<T>(strTabelName, strObjectID, (resp, exception) =>
        {
            Boolean bRet = true;
            if (exception != null)
            {
                bRet = false;
            }
            CallBack(bRet, resp);
        });
    }
}
