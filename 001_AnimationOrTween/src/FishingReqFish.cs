/// <summary>
/// Carries a fishing request as packet 5: a map id, a nested FishingEquipment, a level, several
/// flags and three contest strings. The nested equipment goes through ReadClass and WriteClass
/// under tag 2, and is nested as its own JSON object under m2. The plain fields use tags and keys
/// 1, 6, 7, 10 and 12 to 15. The equipment instance is created once, and only its contents change,
/// through m_equipment_Set, Set or the Read methods. Both Set and SetCrypt cascade into the
/// equipment alongside the plain wrappers.
/// </summary>
public class FishingReqFish : BProtocolBase {
  public delegate void ResFunc(FishingResFish res);

  public FishingReqFish() {
  }

  public static ushort PACKET_ID {
    get {
      return 5;
    }
  }
  /// <summary>
  /// Copies v into the existing equipment object rather than replacing it, so references taken
  /// earlier from m_equipment see the new values. This method itself does not check IsCrypt or call
  /// SetCrypt, unlike Set.
  /// </summary>
  public void m_equipment_Set(FishingEquipment v) {
    __equipment.Set(v);
  }

  public override ushort PacketID() {
    return PACKET_ID;
  }

  public override bool Read(BProtocolStreamRead s) {
    if (!s.Read(__strMapID, 1)) {
      return false;
    }

    // Fills the existing m_equipment in place under tag 2. The next plain field uses tag 6, and
    // tags 3 to 5 are not used by this class.
    if (!s.ReadClass<FishingEquipment>(m_equipment, 2)) {
      return false;
    }

    if (!s.Read(__iLevel, 6)) {
      return false;
    }

    if (!s.Read(__bCastingMission, 7)) {
      return false;
    }

    // Tags jump from 7 to 10 and from 10 to 12. Read and Write must keep the same numbers in the
    // same order for the two sides to agree.
    if (!s.Read(__bNight, 10)) {
      return false;
    }

    if (!s.Read(__strContestID, 12)) {
      return false;
    }

    if (!s.Read(__strContestRuleID, 13)) {
      return false;
    }

    if (!s.Read(__strContestFishID, 14)) {
      return false;
    }

    if (!s.Read(__bCastingMissionPerfect, 15)) {
      return false;
    }

    return true;
  }

  public override void Read(JSONObject json) {
    m_strMapID = json["m1"].str;
    // The equipment reads from its own sub-object at m2, not from the top-level keys of this
    // request.
    m_equipment.Read(json["m2"]);
    m_iLevel = (int)json["m6"].n;
    m_bCastingMission = json["m7"].b;
    m_bNight = json["m10"].b;
    m_strContestID = json["m12"].str;
    m_strContestRuleID = json["m13"].str;
    m_strContestFishID = json["m14"].str;
    m_bCastingMissionPerfect = json["m15"].b;
  }

  /// <summary>
  /// The equipment is copied through its own Set rather than by reference. This request's equipment
  /// object therefore stays distinct from v's.
  /// </summary>
  public void Set(FishingReqFish v) {
    __strMapID.val = v.m_strMapID;
    __equipment.Set(v.m_equipment);
    __iLevel.val = v.m_iLevel;
    __bCastingMission.val = v.m_bCastingMission;
    __bNight.val = v.m_bNight;
    __strContestID.val = v.m_strContestID;
    __strContestRuleID.val = v.m_strContestRuleID;
    __strContestFishID.val = v.m_strContestFishID;
    __bCastingMissionPerfect.val = v.m_bCastingMissionPerfect;

    if (IsCrypt) {
      SetCrypt();
    }
  }

  public override void SetCrypt() {
    base.SetCrypt();

    __strMapID.SetCrypt();
    // Cascades into the nested equipment, so a SetCrypt on this request also reaches the
    // equipment's fields.
    __equipment.SetCrypt();
    __iLevel.SetCrypt();
    __bCastingMission.SetCrypt();
    __bNight.SetCrypt();
    __strContestID.SetCrypt();
    __strContestRuleID.SetCrypt();
    __strContestFishID.SetCrypt();
    __bCastingMissionPerfect.SetCrypt();
  }

  public override bool Write(BProtocolStreamWrite s) {
    if (!s.Write(__strMapID, 1)) {
      return false;
    }

    // Writes the equipment under the same tag 2 that ReadClass reads. Failure there stops the
    // write before any later field.
    if (!s.WriteClass<FishingEquipment>(m_equipment, 2)) {
      return false;
    }

    if (!s.Write(__iLevel, 6)) {
      return false;
    }

    if (!s.Write(__bCastingMission, 7)) {
      return false;
    }

    if (!s.Write(__bNight, 10)) {
      return false;
    }

    if (!s.Write(__strContestID, 12)) {
      return false;
    }

    if (!s.Write(__strContestRuleID, 13)) {
      return false;
    }

    if (!s.Write(__strContestFishID, 14)) {
      return false;
    }

    if (!s.Write(__bCastingMissionPerfect, 15)) {
      return false;
    }

    return true;
  }

  public override void Write(JSONObject json) {
    json.SetField("m1", m_strMapID);
    // A fresh JSON object is built for the equipment and attached under m2. This keeps its keys
    // apart from this request's top-level keys.
    JSONObject equipmentJson = JSONObject.obj;
    m_equipment.Write(equipmentJson);
    json.SetField("m2", equipmentJson);
    json.SetField("m6", m_iLevel);
    json.SetField("m7", m_bCastingMission);
    json.SetField("m10", m_bNight);
    json.SetField("m12", m_strContestID);
    json.SetField("m13", m_strContestRuleID);
    json.SetField("m14", m_strContestFishID);
    json.SetField("m15", m_bCastingMissionPerfect);
  }

  public string m_strMapID {
    get {
      return __strMapID.val;
    }
    set {
      __strMapID.val = value;
    }
  }
  /// <summary>
  /// Read-only. Callers change the equipment through its own members or m_equipment_Set, never by
  /// assigning a new object.
  /// </summary>
  public FishingEquipment m_equipment {
    get {
      return __equipment;
    }
  }
  public int m_iLevel {
    get {
      return __iLevel.val;
    }
    set {
      __iLevel.val = value;
    }
  }
  public bool m_bCastingMission {
    get {
      return __bCastingMission.val;
    }
    set {
      __bCastingMission.val = value;
    }
  }
  public bool m_bNight {
    get {
      return __bNight.val;
    }
    set {
      __bNight.val = value;
    }
  }
  public string m_strContestID {
    get {
      return __strContestID.val;
    }
    set {
      __strContestID.val = value;
    }
  }
  public string m_strContestRuleID {
    get {
      return __strContestRuleID.val;
    }
    set {
      __strContestRuleID.val = value;
    }
  }
  public string m_strContestFishID {
    get {
      return __strContestFishID.val;
    }
    set {
      __strContestFishID.val = value;
    }
  }
  public bool m_bCastingMissionPerfect {
    get {
      return __bCastingMissionPerfect.val;
    }
    set {
      __bCastingMissionPerfect.val = value;
    }
  }

  public cn.bmob.io.BmobInt _m_iLevel {
    get {
      return (cn.bmob.io.BmobInt)m_iLevel;
    }
    set {
      // The setter casts value straight to BmobInt, so value must be a BmobInt. A null value fails
      // at Get.
      m_iLevel = ((cn.bmob.io.BmobInt)value).Get();
    }
  }

  public cn.bmob.io.BmobBoolean _m_bCastingMission {
    get {
      return (cn.bmob.io.BmobBoolean)m_bCastingMission;
    }
    set {
      // The Boolean accessors work the same way with BmobBoolean. For example, assigning a
      // BmobBoolean that holds true sets __bCastingMission.val to true.
      m_bCastingMission = ((cn.bmob.io.BmobBoolean)value).Get();
    }
  }

  public cn.bmob.io.BmobBoolean _m_bNight {
    get {
      return (cn.bmob.io.BmobBoolean)m_bNight;
    }
    set {
      m_bNight = ((cn.bmob.io.BmobBoolean)value).Get();
    }
  }

  public cn.bmob.io.BmobBoolean _m_bCastingMissionPerfect {
    get {
      return (cn.bmob.io.BmobBoolean)m_bCastingMissionPerfect;
    }
    set {
      m_bCastingMissionPerfect = ((cn.bmob.io.BmobBoolean)value).Get();
    }
  }

  /// <summary>
  /// Returns a new FishingResFish on every access.
  /// </summary>
  public FishingResFish NewRes {
    get {
      return new FishingResFish();
    }
  }

  /// <summary>
  /// Only the equipment is a plain class object. Every other field is a wrapper whose val the m_
  /// properties expose.
  /// </summary>
  private BCryptString __strMapID = new BCryptString();
  private FishingEquipment __equipment = new FishingEquipment();
  private BCryptInt __iLevel = new BCryptInt();
  private BCryptBool __bCastingMission = new BCryptBool();
  private BCryptBool __bNight = new BCryptBool();
  private BCryptString __strContestID = new BCryptString();
  private BCryptString __strContestRuleID = new BCryptString();
  private BCryptString __strContestFishID = new BCryptString();
  private BCryptBool __bCastingMissionPerfect = new BCryptBool();
}
