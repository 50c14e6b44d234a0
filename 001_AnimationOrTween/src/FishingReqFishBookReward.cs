/// <summary>
/// Carries a fish book reward request as packet 128: a book id and a reward grade. The values
/// travel through a binary stream under tags 1 and 2, or through JSON under keys m1 and m2. Set
/// copies another request and reapplies SetCrypt when IsCrypt is on. _m_iRewardGrade converts the
/// grade to and from a Bmob number.
/// </summary>
public class FishingReqFishBookReward : BProtocolBase {
  public delegate void ResFunc(FishingResFishBookReward res);

  public FishingReqFishBookReward() {
  }

  public static ushort PACKET_ID {
    get {
      return 128;
    }
  }

  public override ushort PacketID() {
    return PACKET_ID;
  }

  public override bool Read(BProtocolStreamRead s) {
    // Returns false if either tag fails. A failure on tag 2 leaves the book id already replaced
    // and the grade unchanged.
    if (!s.Read(__strFishbookID, 1)) {
      return false;
    }

    if (!s.Read(__iRewardGrade, 2)) {
      return false;
    }

    return true;
  }

  public override void Read(JSONObject json) {
    m_strFishbookID = json["m1"].str;
    m_iRewardGrade = (int)json["m2"].n;
  }

  public void Set(FishingReqFishBookReward v) {
    __strFishbookID.val = v.m_strFishbookID;
    __iRewardGrade.val = v.m_iRewardGrade;

    // Reapplies SetCrypt only when IsCrypt is set, after both values have been copied from v.
    if (IsCrypt) {
      SetCrypt();
    }
  }

  public override void SetCrypt() {
    base.SetCrypt();

    __strFishbookID.SetCrypt();
    __iRewardGrade.SetCrypt();
  }

  public override bool Write(BProtocolStreamWrite s) {
    if (!s.Write(__strFishbookID, 1)) {
      return false;
    }

    if (!s.Write(__iRewardGrade, 2)) {
      return false;
    }

    return true;
  }

  public override void Write(JSONObject json) {
    json.SetField("m1", m_strFishbookID);
    json.SetField("m2", m_iRewardGrade);
  }

  public string m_strFishbookID {
    get {
      return __strFishbookID.val;
    }
    set {
      __strFishbookID.val = value;
    }
  }
  public int m_iRewardGrade {
    get {
      return __iRewardGrade.val;
    }
    set {
      __iRewardGrade.val = value;
    }
  }

  public cn.bmob.io.BmobInt _m_iRewardGrade {
    get {
      return (cn.bmob.io.BmobInt)m_iRewardGrade;
    }
    set {
      // Accepts any BmobNumber<int>. For example, a BmobInt holding 3 stores 3 in
      // __iRewardGrade.val. A value of another type throws InvalidCastException.
      m_iRewardGrade = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  public FishingResFishBookReward NewRes {
    get {
      return new FishingResFishBookReward();
    }
  }

  private BCryptString __strFishbookID = new BCryptString();
  private BCryptInt __iRewardGrade = new BCryptInt();
}
