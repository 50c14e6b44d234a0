/// <summary>
/// Carries a forced-accept flag and a friend id as packet 49. The values travel through a binary
/// stream under tags 2 and 3, or through JSON under keys m2 and m3. Set copies another request and
/// reapplies SetCrypt when IsCrypt is on. NewRes builds the matching FishingResAcceptFriend.
/// </summary>
public class FishingReqAcceptFriend : BProtocolBase {
  public delegate void ResFunc(FishingResAcceptFriend res);

  public FishingReqAcceptFriend() {
  }

  public static ushort PACKET_ID {
    get {
      return 49;
    }
  }

  public override ushort PacketID() {
    return PACKET_ID;
  }

  public override bool Read(BProtocolStreamRead s) {
    // Reads the binary fields in the same order and with the same tags that Write uses. The first
    // failure returns false and leaves the friend id untouched.
    if (!s.Read(__bForcedAccept, 2)) {
      return false;
    }

    if (!s.Read(__nFriendID, 3)) {
      return false;
    }

    return true;
  }

  public override void Read(JSONObject json) {
    m_bForcedAccept = json["m2"].b;
    m_nFriendID = (long)json["m3"].n;
  }

  public void Set(FishingReqAcceptFriend v) {
    __bForcedAccept.val = v.m_bForcedAccept;
    __nFriendID.val = v.m_nFriendID;

    if (IsCrypt) {
      SetCrypt();
    }
  }

  public override void SetCrypt() {
    base.SetCrypt();

    __bForcedAccept.SetCrypt();
    __nFriendID.SetCrypt();
  }

  public override bool Write(BProtocolStreamWrite s) {
    if (!s.Write(__bForcedAccept, 2)) {
      return false;
    }

    if (!s.Write(__nFriendID, 3)) {
      return false;
    }

    return true;
  }

  public override void Write(JSONObject json) {
    json.SetField("m2", m_bForcedAccept);
    json.SetField("m3", m_nFriendID);
  }

  public bool m_bForcedAccept {
    get {
      return __bForcedAccept.val;
    }
    set {
      __bForcedAccept.val = value;
    }
  }
  public long m_nFriendID {
    get {
      return __nFriendID.val;
    }
    set {
      __nFriendID.val = value;
    }
  }

  /// <summary>
  /// Builds a new, empty response on every access, so a response handed out earlier is never
  /// reused.
  /// </summary>
  public FishingResAcceptFriend NewRes {
    get {
      return new FishingResAcceptFriend();
    }
  }

  private BCryptBool __bForcedAccept = new BCryptBool();
  private BCryptInt64 __nFriendID = new BCryptInt64();
}
