// Stand-in for the Bmob cloud SDK (cn.bmob.io): the typed column values a row carries.
using System;
using System.Collections.Generic;

namespace cn.bmob.io
{
    interface IBmobValue { object Plain(); }
    interface IBmobRef : IBmobValue { List<string> Ids { get; } }

    public class BmobNumber<T> : IBmobValue
    {
        readonly T m_value;
        public BmobNumber(T value) { m_value = value; }
        public T Get() { return m_value; }
        object IBmobValue.Plain() { return m_value; }
        public override string ToString() { return m_value.ToString(); }
    }

    public class BmobInt : BmobNumber<int>
    {
        public BmobInt(int value) : base(value) { }
        public static implicit operator BmobInt(int value) { return new BmobInt(value); }
    }

    public class BmobLong : BmobNumber<long>
    {
        public BmobLong(long value) : base(value) { }
        public static implicit operator BmobLong(long value) { return new BmobLong(value); }
    }

    public class BmobDouble : BmobNumber<double>
    {
        public BmobDouble(double value) : base(value) { }
        public static implicit operator BmobDouble(double value) { return new BmobDouble(value); }
    }

    public class BmobBoolean : BmobNumber<bool>
    {
        public BmobBoolean(bool value) : base(value) { }
        public static implicit operator BmobBoolean(bool value) { return new BmobBoolean(value); }
    }

    public class BmobDate : IBmobValue
    {
        public string iso;
        public static implicit operator BmobDate(DateTime time) { return new BmobDate { iso = time.ToString("yyyy-MM-dd HH:mm:ss") }; }
        object IBmobValue.Plain() { return iso; }
    }

    /// <summary>Points at one row by its objectId.</summary>
    public class BmobPointer<T> : IBmobRef where T : BmobTable
    {
        readonly List<string> m_ids = new List<string>();
        BmobPointer() { }
        public BmobPointer(T data) { m_ids.Add(data.objectId); }
        public static implicit operator BmobPointer<T>(T data) { return new BmobPointer<T>(data); }
        List<string> IBmobRef.Ids { get { return m_ids; } }
        object IBmobValue.Plain() { return new List<string>(m_ids); }
    }

    /// <summary>Points at several rows by their objectIds.</summary>
    public class BmobRelation<T> : IBmobRef where T : BmobTable
    {
        readonly List<string> m_ids = new List<string>();
        public void Add(BmobPointer<T> data) { m_ids.AddRange(((IBmobRef)data).Ids); }
        public void Clear() { m_ids.Clear(); }
        List<string> IBmobRef.Ids { get { return m_ids; } }
        object IBmobValue.Plain() { return new List<string>(m_ids); }
    }
}
