/// <summary>
/// Holds one rank entry of five values (an id, a date, a fish id, a length and a map id) and moves
/// them between its wrapper fields and either a binary protocol stream or a JSON object. The binary
/// Read and Write handle the fields in one fixed order under tags 2, 5, 6, 7 and 9. The JSON forms
/// use the same numbers as keys m2, m5, m6, m7 and m9, so both formats name each field the same
/// way.
/// </summary>
public class FishingRankData : BProtocolBase {
  public FishingRankData() {
  }

  public override ushort PacketID() {
    // Returns 0. Unlike the request classes that follow, this type has no static PACKET_ID and no
    // NewRes response factory.
    return 0;
  }

  public override bool Read(BProtocolStreamRead s) {
    // Stops at the first field the stream rejects and returns false. Fields after that one keep
    // their earlier values, so a false result can leave the object partly updated.
    if (!s.Read(__nID, 2)) {
      return false;
    }

    if (!s.Read(__strDate, 5)) {
      return false;
    }

    if (!s.Read(__strFishID, 6)) {
      return false;
    }

    if (!s.Read(__fFishLength, 7)) {
      return false;
    }

    if (!s.Read(__strMapID, 9)) {
      return false;
    }

    return true;
  }

  public override void Read(JSONObject json) {
    m_nID = (long)json["m2"].n;
    m_strDate = json["m5"].str;
    m_strFishID = json["m6"].str;
    m_fFishLength = (float)json["m7"].n;
    m_strMapID = json["m9"].str;
  }

  /// <summary>
  /// Copies each value from v through its public property. It then calls SetCrypt again when
  /// IsCrypt is set, so SetCrypt also runs over the newly assigned values.
  /// </summary>
  public void Set(FishingRankData v) {
    __nID.val = v.m_nID;
    __strDate.val = v.m_strDate;
    __strFishID.val = v.m_strFishID;
    __fFishLength.val = v.m_fFishLength;
    __strMapID.val = v.m_strMapID;

    if (IsCrypt) {
      SetCrypt();
    }
  }

  public override void SetCrypt() {
    // Calls base first, then each wrapper. A field added to this class must be added here, in Set,
    // in both Read methods and in both Write methods.
    base.SetCrypt();

    __nID.SetCrypt();
    __strDate.SetCrypt();
    __strFishID.SetCrypt();
    __fFishLength.SetCrypt();
    __strMapID.SetCrypt();
  }

  public override bool Write(BProtocolStreamWrite s) {
    if (!s.Write(__nID, 2)) {
      return false;
    }

    if (!s.Write(__strDate, 5)) {
      return false;
    }

    if (!s.Write(__strFishID, 6)) {
      return false;
    }

    if (!s.Write(__fFishLength, 7)) {
      return false;
    }

    if (!s.Write(__strMapID, 9)) {
      return false;
    }

    return true;
  }

  public override void Write(JSONObject json) {
    json.SetField("m2", m_nID);
    json.SetField("m5", m_strDate);
    json.SetField("m6", m_strFishID);
    // The float is widened to double before it is stored. The JSON Read narrows it back with a
    // float cast.
    json.SetField("m7", (double)m_fFishLength);
    json.SetField("m9", m_strMapID);
  }

  public long m_nID {
    get {
      return __nID.val;
    }
    set {
      __nID.val = value;
    }
  }
  public string m_strDate {
    get {
      return __strDate.val;
    }
    set {
      __strDate.val = value;
    }
  }
  public string m_strFishID {
    get {
      return __strFishID.val;
    }
    set {
      __strFishID.val = value;
    }
  }
  public float m_fFishLength {
    get {
      return __fFishLength.val;
    }
    set {
      __fFishLength.val = value;
    }
  }
  public string m_strMapID {
    get {
      return __strMapID.val;
    }
    set {
      __strMapID.val = value;
    }
  }

  private BCryptInt64 __nID = new BCryptInt64();
  private BCryptString __strDate = new BCryptString();
  private BCryptString __strFishID = new BCryptString();
  private BCryptFloat __fFishLength = new BCryptFloat();
  private BCryptString __strMapID = new BCryptString();
}
