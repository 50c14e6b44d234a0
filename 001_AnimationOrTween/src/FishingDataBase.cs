/*
 * Adapts plain game data objects into Bmob table rows. BaseBmobTable<T> holds one T, created on
 * first access, and writes the current user's objectId into an id column of every row. Each
 * subclass exposes the fields of its T as Bmob-typed properties and maps them to short column keys
 * m1, m2 and so on. Reading goes from input through the property setter into the T field, and
 * writing goes from the T field through the property getter to output. Setters drop null, so a
 * column that reads as null leaves the field's earlier or default value in place.
 */
using UnityEngine;
using cn.bmob.io;
using cn.bmob.api;
using cn.bmob.response;




/// <summary>
/// T needs a public parameterless constructor so GetItem can create the item on demand.
/// </summary>
public class BaseBmobTable<T> : BmobTable where T : new()
{
    private string _strUserID;
    /// <summary>
    /// Filled from the id column on read; write does not use it and puts the current user's id in
    /// that column instead.
    /// </summary>
    public string m_strUserID
    {
        get { return _strUserID; }
        set { _strUserID = value; }
    }

    private T m_objItem;
    string m_strKey;
    string m_strVal;
    /// <summary>
    /// Overridden by _FishingAchievement to return its m1 key and the achievement ID as text.
    /// </summary>
    public virtual string GetKey()
    {
        return m_strKey;
    }

    public virtual string GetVal()
    {
        return m_strVal;
    }

    /// <summary>
    /// Replaces the wrapped item; the subclass properties then read and write that object directly.
    /// </summary>
    public virtual void SetItem(T objData)
    {
        m_objItem = objData;
    }

    public virtual T GetItem()
    {
        // Creates a default T on the first read, so property getters never see a null item and
        // return defaults until a value is set.
        if (m_objItem == null)
        {
            m_objItem = new T();
        }
        return m_objItem;
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        this.m_strUserID = input.getString("id");
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        string strUserID=string.Empty;
        // With no logged-in user, a fixed id string is written instead of an objectId.
        if (BmobUser.CurrentUser==null)
        {
            strUserID = "f597befae7";
        }
        else
        {
            strUserID = BmobUser.CurrentUser.objectId;
        }
        // Every subclass row therefore carries its owner's id under the column name id.
        output.Put("id", strUserID);
    }
}

public class _FishingAchievement : BaseBmobTable<FishingAchievement>
{
    /// <summary>
    /// The item stores this as a float, and the setter narrows the double from Bmob, so 0.1 comes
    /// back as about 0.1000000015.
    /// </summary>
    public BmobDouble m_fPrgress
    {
        get { return (BmobDouble)GetItem().m_fPrgress; }
        set { if (value == null) { return; } GetItem().m_fPrgress = (float)value.Get(); }
    }
    public BmobInt m_iAchievementID
    {
        get { return (BmobInt)GetItem().m_iAchievementID; }
        set { if (value == null) { return; } GetItem().m_iAchievementID = value.Get(); }
    }
    public string m_strDate
    {
        get { return GetItem().m_strDate; }
        set { if (value == null) { return; } GetItem().m_strDate = value; }
    }

    public override string GetKey()
    {
        return "m1";
    }

    /// <summary>
    /// Returns the achievement ID, read through the BmobInt getter, as a string.
    /// </summary>
    public override string GetVal()
    {
        return m_iAchievementID.ToString();
    }

    public override void readFields(BmobInput input)
    {
        // The base reads id first; the keys m1 to m3 must match those in write below.
        base.readFields(input);
        this.m_iAchievementID = input.getInt("m1");
        this.m_strDate = input.getString("m2");
        this.m_fPrgress = input.getDouble("m3");
    }
    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        output.Put("m1", m_iAchievementID);
        output.Put("m2", m_strDate);
        // m3 carries the progress as a BmobDouble built from the float field.
        output.Put("m3", m_fPrgress);
    }

}

public class _FishingEquipment : BaseBmobTable<FishingEquipment>
{
    /// <summary>
    /// Each BmobLong property reads and writes one field of the wrapped FishingEquipment item.
    /// </summary>
    public BmobLong m_nSodaUID_1
    {
        get { return (BmobLong)GetItem().m_nSodaUID_1; }
        set { if (value == null) { return; } GetItem().m_nSodaUID_1 = value.Get(); }
    }
    public BmobLong m_nSodaUID_2
    {
        get { return (BmobLong)GetItem().m_nSodaUID_2; }
        set { if (value == null) { return; } GetItem().m_nSodaUID_2 = value.Get(); }
    }
    public BmobLong m_nSodaUID_3
    {
        get { return (BmobLong)GetItem().m_nSodaUID_3; }
        set { if (value == null) { return; } GetItem().m_nSodaUID_3 = value.Get(); }
    }
    public BmobLong m_nLineUID
    {
        get { return (BmobLong)GetItem().m_nLineUID; }
        set { if (value == null) { return; } GetItem().m_nLineUID = value.Get(); }
    }
    public BmobLong m_nLureUID
    {
        get { return (BmobLong)GetItem().m_nLureUID; }
        set { if (value == null) { return; } GetItem().m_nLureUID = value.Get(); }
    }
    public BmobLong m_nReelUID
    {
        get { return (BmobLong)GetItem().m_nReelUID; }
        set { if (value == null) { return; } GetItem().m_nReelUID = value.Get(); }
    }
    public BmobLong m_nRodUID
    {
        get { return (BmobLong)GetItem().m_nRodUID; }
        set { if (value == null) { return; } GetItem().m_nRodUID = value.Get(); }
    }
    public string m_strLastLineID
    {
        get { return GetItem().m_strLastLineID; }
        set { if (value == null) { return; } GetItem().m_strLastLineID = value; }
    }
    public string m_strLastLureID
    {
        get { return GetItem().m_strLastLureID; }
        set { if (value == null) { return; } GetItem().m_strLastLureID = value; }
    }
    public string m_strLastReelID
    {
        get { return GetItem().m_strLastReelID; }
        set { if (value == null) { return; } GetItem().m_strLastReelID = value; }
    }
    public string m_strLastRodID
    {
        get { return GetItem().m_strLastRodID; }
        set { if (value == null) { return; } GetItem().m_strLastRodID = value; }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        // Keys run m1 and then m3 to m12, with no m2; write uses the same set, so both lists must
        // change together.
        this.m_strLastRodID = input.getString("m1");
        this.m_strLastLureID = input.getString("m3");
        this.m_strLastLineID = input.getString("m4");
        // Long columns go through BmobLong setters, which store the plain long in the item and
        // skip null.
        this.m_nRodUID = input.getLong("m5");
        this.m_nLureUID = input.getLong("m6");
        this.m_nLineUID = input.getLong("m7");
        this.m_nSodaUID_1 = input.getLong("m8");
        this.m_nSodaUID_2 = input.getLong("m9");
        this.m_nSodaUID_3 = input.getLong("m10");
        this.m_strLastReelID = input.getString("m11");
        this.m_nReelUID = input.getLong("m12");
    }
    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        output.Put("m1", m_strLastRodID);
        output.Put("m3", m_strLastLureID);
        output.Put("m4", m_strLastLineID);
        output.Put("m5", m_nRodUID);
        output.Put("m6", m_nLureUID);
        output.Put("m7", m_nLineUID);
        output.Put("m8", m_nSodaUID_1);
        output.Put("m9", m_nSodaUID_2);
        output.Put("m10", m_nSodaUID_3);
        output.Put("m11", m_strLastReelID);
        output.Put("m12", m_nReelUID);
    }

}

/// <summary>
/// A key-value row: m1 holds the key and m2 the value, both strings.
/// </summary>
public class _FishingKeyValue : BaseBmobTable<FishingKeyValue>
{
    public string m_strID
    {
        get { return GetItem().m_strID; }
        set { if (value == null) { return; } GetItem().m_strID = value; }
    }
    public string m_strValue
    {
        get { return GetItem().m_strValue; }
        set { if (value == null) { return; } GetItem().m_strValue = value; }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        this.m_strID = input.getString("m1");
        this.m_strValue = input.getString("m2");
    }
    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        output.Put("m1", m_strID);
        output.Put("m2", m_strValue);
    }

}

/// <summary>
/// Three daily date strings stored as text in m1 to m3.
/// </summary>
public class _FishingQuestCompleteV2 : BaseBmobTable<FishingQuestCompleteV2>
{
    public string m_strDailyDate1
    {
        get { return GetItem().m_strDailyDate1; }
        set { if (value == null) { return; } GetItem().m_strDailyDate1 = value; }
    }
    public string m_strDailyDate2
    {
        get { return GetItem().m_strDailyDate2; }
        set { if (value == null) { return; } GetItem().m_strDailyDate2 = value; }
    }
    public string m_strDailyDate3
    {
        get { return GetItem().m_strDailyDate3; }
        set { if (value == null) { return; } GetItem().m_strDailyDate3 = value; }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        this.m_strDailyDate1 = input.getString("m1");
        this.m_strDailyDate2 = input.getString("m2");
        this.m_strDailyDate3 = input.getString("m3");
    }
    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        output.Put("m1", m_strDailyDate1);
        output.Put("m2", m_strDailyDate2);
        output.Put("m3", m_strDailyDate3);
    }

}

/// <summary>
/// The quest id goes in m1 and its parameter in m2, the reverse of the order the properties are
/// declared in.
/// </summary>
public class _FishingQuestParam : BaseBmobTable<FishingQuestParam>
{
    public string m_strParam
    {
        get { return GetItem().m_strParam; }
        set { if (value == null) { return; } GetItem().m_strParam = value; }
    }
    public string m_strQuestID
    {
        get { return GetItem().m_strQuestID; }
        set { if (value == null) { return; } GetItem().m_strQuestID = value; }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        this.m_strQuestID = input.getString("m1");
        this.m_strParam = input.getString("m2");
    }
    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        output.Put("m1", m_strQuestID);
        output.Put("m2", m_strParam);
    }
}
