// Stand-in for the Bmob cloud SDK (cn.bmob.io): rows, users, queries and the column readers/writers.
using System;
using System.Collections.Generic;

namespace cn.bmob.io
{
    public class BmobTable
    {
        public string objectId { get; set; }
        public virtual void readFields(BmobInput input) { objectId = input.getString("objectId"); }
        public virtual void write(BmobOutput output, bool all) { }
    }

    /// <summary>A row of the "_User" table; CurrentUser is the one logged in last.</summary>
    public class BmobUser : BmobTable
    {
        public static BmobUser CurrentUser { get; internal set; }
        public string username;
        public string password;
        public string sessionToken;

        public override void readFields(BmobInput input)
        {
            base.readFields(input);
            username = input.getString("username");
        }

        public override void write(BmobOutput output, bool all)
        {
            base.write(output, all);
            output.Put("username", username);
            output.Put("password", password);
        }
    }

    /// <summary>Collects the columns a row writes; null values are left out.</summary>
    public class BmobOutput
    {
        internal readonly Dictionary<string, object> m_row = new Dictionary<string, object>();
        internal BmobOutput() { }
        public void Put(string key, object value) { if (value != null) m_row[key] = BmobQuery.Plain(value); }
        public void Put<T>(string key, BmobNumber<T> value) { Put(key, (object)value); }
    }

    /// <summary>Reads a stored row's columns; a missing column reads as null.</summary>
    public class BmobInput
    {
        readonly Dictionary<string, object> m_row;
        internal BmobInput(Dictionary<string, object> row) { m_row = row; }
        object Value(string key) { object value; m_row.TryGetValue(key, out value); return value; }

        public string getString(string key) { return Value(key) as string; }
        public BmobInt getInt(string key) { object v = Value(key); return v == null ? null : new BmobInt(Convert.ToInt32(v)); }
        public BmobLong getLong(string key) { object v = Value(key); return v == null ? null : new BmobLong(Convert.ToInt64(v)); }
        public BmobDouble getDouble(string key) { object v = Value(key); return v == null ? null : new BmobDouble(Convert.ToDouble(v)); }
        public BmobBoolean getBoolean(string key) { object v = Value(key); return v == null ? null : new BmobBoolean(Convert.ToBoolean(v)); }
        public BmobDate getDate(string key) { string iso = getString(key); return iso == null ? null : new BmobDate { iso = iso }; }

        public List<T> getList<T>(string key) where T : BmobTable, new()
        {
            List<string> ids = Value(key) as List<string>;
            return ids == null ? null : ids.ConvertAll(id => new T { objectId = id });
        }

        public T Get<T>(string key)
        {
            object v = Value(key);
            if (v is List<string> ids && typeof(IBmobRef).IsAssignableFrom(typeof(T)))
            {
                IBmobRef r = (IBmobRef)Activator.CreateInstance(typeof(T), true);
                r.Ids.AddRange(ids);
                return (T)r;
            }
            return v is T t ? t : default(T);
        }
    }

    public class BmobQuery
    {
        internal readonly Dictionary<string, object> m_where = new Dictionary<string, object>();
        internal static object Plain(object value) { return value is IBmobValue b ? b.Plain() : value; }

        /// <summary>
        /// Only equality conditions exist in this stub, and a row must meet every one of them; the
        /// SDK's BmobQuery also offers other comparisons, ordering and limits, which this class
        /// lacks.
        /// </summary>
        public BmobQuery WhereEqualTo(string column, object value)
        {
            m_where[column] = Plain(value);
            return this;
        }

        internal bool Match(Dictionary<string, object> row)
        {
            foreach (KeyValuePair<string, object> w in m_where)
            {
                object v;
                if (!row.TryGetValue(w.Key, out v) || !Equals(v, w.Value)) return false;
            }
            return true;
        }
    }
}
