/// <summary>
/// Carries an event reward request as packet 83: an event id, a cash price and a flag. The values
/// move through a binary stream under tags 1 to 3, or through JSON under keys m1 to m3. Set copies
/// another request and reapplies SetCrypt when IsCrypt is on. NewRes supplies a fresh
/// FishingResEventReward.
/// </summary>
public class FishingReqEventReward : BProtocolBase {
  public delegate void ResFunc(FishingResEventReward res);

  public FishingReqEventReward() {
  }

  public static ushort PACKET_ID {
    get {
      return 83;
    }
  }

  public override ushort PacketID() {
    return PACKET_ID;
  }

  public override bool Read(BProtocolStreamRead s) {
    // Reads the three tags in the order Write emits them. It returns false at the first failure
    // and leaves the later fields unchanged, so a failure at tag 2 keeps the old price and flag.
    if (!s.Read(__strEventID, 1)) {
      return false;
    }

    if (!s.Read(__iCashPrice, 2)) {
      return false;
    }

    if (!s.Read(__bDoNotSessionClear, 3)) {
      return false;
    }

    return true;
  }

  public override void Read(JSONObject json) {
    // Reads each of the three keys without checking that it exists.
    m_strEventID = json["m1"].str;
    m_iCashPrice = (int)json["m2"].n;
    m_bDoNotSessionClear = json["m3"].b;
  }

  public void Set(FishingReqEventReward v) {
    __strEventID.val = v.m_strEventID;
    __iCashPrice.val = v.m_iCashPrice;
    __bDoNotSessionClear.val = v.m_bDoNotSessionClear;

    // Runs only when IsCrypt is set, so that SetCrypt also covers the values just copied from v.
    if (IsCrypt) {
      SetCrypt();
    }
  }

  public override void SetCrypt() {
    base.SetCrypt();

    __strEventID.SetCrypt();
    __iCashPrice.SetCrypt();
    __bDoNotSessionClear.SetCrypt();
  }

  /// <summary>
  /// Writes the tags in the same order Read expects. It returns false as soon as one field is
  /// rejected.
  /// </summary>
  public override bool Write(BProtocolStreamWrite s) {
    if (!s.Write(__strEventID, 1)) {
      return false;
    }

    if (!s.Write(__iCashPrice, 2)) {
      return false;
    }

    if (!s.Write(__bDoNotSessionClear, 3)) {
      return false;
    }

    return true;
  }

  public override void Write(JSONObject json) {
    json.SetField("m1", m_strEventID);
    json.SetField("m2", m_iCashPrice);
    json.SetField("m3", m_bDoNotSessionClear);
  }

  public string m_strEventID {
    get {
      return __strEventID.val;
    }
    set {
      __strEventID.val = value;
    }
  }
  public int m_iCashPrice {
    get {
      return __iCashPrice.val;
    }
    set {
      __iCashPrice.val = value;
    }
  }
  public bool m_bDoNotSessionClear {
    get {
      return __bDoNotSessionClear.val;
    }
    set {
      __bDoNotSessionClear.val = value;
    }
  }

  public FishingResEventReward NewRes {
    get {
      return new FishingResEventReward();
    }
  }

  /// <summary>
  /// Created once and never reassigned. The m_ properties and Set change only their val.
  /// </summary>
  private BCryptString __strEventID = new BCryptString();
  private BCryptInt __iCashPrice = new BCryptInt();
  private BCryptBool __bDoNotSessionClear = new BCryptBool();
}
