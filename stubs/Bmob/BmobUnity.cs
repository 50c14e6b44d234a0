// Stand-in for the Bmob cloud SDK (cn.bmob.api, cn.bmob.response) and its server: the tables of each
// app key are kept in memory; every call answers through its callback at once.
using System;
using System.Collections.Generic;
using UnityEngine;
using cn.bmob.io;
using cn.bmob.response;

namespace cn.bmob.response
{
    public class CreateCallbackData { public string objectId; }
    public class UpdateCallbackData { }
    public class DeleteCallbackData { public string msg; }
    public class QueryCallbackData<T> { public List<T> results; }
}

namespace cn.bmob.api
{
    public class Bmob : MonoBehaviour
    {
        const string UserTable = "_User";
        class App
        {
            public readonly Dictionary<string, List<Dictionary<string, object>>> tables = new Dictionary<string, List<Dictionary<string, object>>>();
            public readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        }
        /// <summary>
        /// The tables live in this static dictionary, keyed by app key and shared by every Bmob
        /// component that uses that key, and are gone when the process ends, whereas the service
        /// keeps them on its server between runs.
        /// </summary>
        static readonly Dictionary<string, App> s_apps = new Dictionary<string, App>();
        string m_strAppKey = "";

        /// <summary>
        /// The rest key is ignored and no key is checked here, while the SDK sends both keys with
        /// its requests to the service.
        /// </summary>
        public void initialize(string appKey, string restKey) { m_strAppKey = appKey; }

        App Server()
        {
            App app;
            if (!s_apps.TryGetValue(m_strAppKey, out app)) s_apps[m_strAppKey] = app = new App();
            return app;
        }

        List<Dictionary<string, object>> Table(string name)
        {
            List<Dictionary<string, object>> rows;
            if (!Server().tables.TryGetValue(name, out rows)) Server().tables[name] = rows = new List<Dictionary<string, object>>();
            return rows;
        }

        Dictionary<string, object> Row(string table, string objectId)
        {
            return Table(table).Find(r => (string)r["objectId"] == objectId);
        }

        Dictionary<string, object> UserRow(string column, string value)
        {
            return Table(UserTable).Find(new BmobQuery().WhereEqualTo(column, value).Match);
        }

        static Dictionary<string, object> Written(BmobTable data)
        {
            BmobOutput output = new BmobOutput();
            data.write(output, true);
            output.m_row.Remove("objectId");
            return output.m_row;
        }

        static T Read<T>(Dictionary<string, object> row)
        {
            Dictionary<string, object> copy = new Dictionary<string, object>(row);
            copy.Remove("password");
            T data = Activator.CreateInstance<T>();
            ((BmobTable)(object)data).readFields(new BmobInput(copy));
            return data;
        }

        static Exception NotFound(string table, string objectId)
        {
            return new Exception("object not found for " + table + ": " + objectId);
        }

        public void Create(string tableName, BmobTable data, Action<CreateCallbackData, Exception> callback)
        {
            Dictionary<string, object> row = Written(data);
            string id = Guid.NewGuid().ToString("N").Substring(0, 10);
            row["objectId"] = id;
            Table(tableName).Add(row);
            callback(new CreateCallbackData { objectId = id }, null);
        }

        public void Update(string tableName, string objectId, BmobTable data, Action<UpdateCallbackData, Exception> callback)
        {
            Dictionary<string, object> row = Row(tableName, objectId);
            if (row == null) { callback(null, NotFound(tableName, objectId)); return; }
            foreach (KeyValuePair<string, object> column in Written(data)) row[column.Key] = column.Value;
            callback(new UpdateCallbackData(), null);
        }

        public void Delete(string tableName, string objectId, Action<DeleteCallbackData, Exception> callback)
        {
            Dictionary<string, object> row = Row(tableName, objectId);
            if (row == null)
            {
                Exception e = NotFound(tableName, objectId);
                callback(new DeleteCallbackData { msg = e.Message }, e);
                return;
            }
            Table(tableName).Remove(row);
            callback(new DeleteCallbackData { msg = "ok" }, null);
        }

        public void Get<T>(string tableName, string objectId, Action<T, Exception> callback)
        {
            Dictionary<string, object> row = Row(tableName, objectId);
            if (row == null) callback(default(T), NotFound(tableName, objectId));
            else callback(Read<T>(row), null);
        }

        public void Find<T>(string tableName, BmobQuery query, Action<QueryCallbackData<T>, Exception> callback)
        {
            List<T> results = new List<T>();
            foreach (Dictionary<string, object> row in Table(tableName))
                if (query.Match(row)) results.Add(Read<T>(row));
            callback(new QueryCallbackData<T> { results = results }, null);
        }

        public void Signup<T>(T user, Action<CreateCallbackData, Exception> callback) where T : BmobUser
        {
            if (string.IsNullOrEmpty(user.username) || string.IsNullOrEmpty(user.password))
                callback(null, new Exception("username and password are required."));
            else if (UserRow("username", user.username) != null)
                callback(null, new Exception("username '" + user.username + "' already taken."));
            else
                Create(UserTable, user, callback);
        }

        public void Login<T>(string username, string password, Action<T, Exception> callback) where T : BmobUser
        {
            Dictionary<string, object> row = UserRow("username", username);
            if (row == null || !Equals(row["password"], password))
            {
                callback(null, new Exception("username or password incorrect."));
                return;
            }
            T user = Read<T>(row);
            user.sessionToken = Guid.NewGuid().ToString("N");
            Server().sessions[user.objectId] = user.sessionToken;
            BmobUser.CurrentUser = user;
            callback(user, null);
        }

        public void UpdateUser(string objectId, BmobUser user, string sessionToken, Action<UpdateCallbackData, Exception> callback)
        {
            string token;
            if (!Server().sessions.TryGetValue(objectId, out token) || token != sessionToken)
                callback(null, new Exception("invalid session token."));
            else
                Update(UserTable, objectId, user, callback);
        }

        /// <summary>
        /// Unlike the service, which sends a password reset mail to the address, this stub only
        /// checks that some user row has that email column, and it changes and sends nothing.
        /// </summary>
        public void Reset(string email, Action<UpdateCallbackData, Exception> callback)
        {
            if (UserRow("email", email) == null) callback(null, new Exception("email not found: " + email));
            else callback(new UpdateCallbackData(), null);
        }
    }

    public class BmobUnity : Bmob { }
}
