/// <summary>
/// Carries a purchase request of seventeen values as packet 37: an item id, cash and gold prices
/// with their original amounts, upgrade and aqua data, a count, an energy amount and several uids.
/// Read and Write stream the fields through the binary protocol under tags 1 to 18, skipping 13.
/// The JSON forms use the same numbers as keys m1 to m18. Every value lives in a wrapper field. The
/// m_ properties read and write that wrapper's val, and the _m_ properties convert the numeric
/// values to and from Bmob number types. Set copies another request and then reapplies SetCrypt
/// when IsCrypt is on.
/// </summary>
public class FishingReqBuyCashItem : BProtocolBase {
  public delegate void ResFunc(FishingResBuyCashItem res);

  public FishingReqBuyCashItem() {
  }

  /// <summary>
  /// A static property, so code holding only the type can match packet 37 without an instance.
  /// PacketID returns this same value for each instance.
  /// </summary>
  public static ushort PACKET_ID {
    get {
      return 37;
    }
  }

  public override ushort PacketID() {
    return PACKET_ID;
  }

  public override bool Read(BProtocolStreamRead s) {
    // Each tag here pairs with the same tag in Write, in the same order. Changing the number or
    // position on one side alone breaks reading back what the other side wrote.
    if (!s.Read(__strItemID, 1)) {
      return false;
    }

    if (!s.Read(__iCashPrice, 2)) {
      return false;
    }

    if (!s.Read(__iGoldPrice, 3)) {
      return false;
    }

    if (!s.Read(__strBaseUpgradeItemID, 4)) {
      return false;
    }

    if (!s.Read(__strAction, 5)) {
      return false;
    }

    // The long-valued fields (tags 6, 15 and 16) pass their tag as an explicit byte. The other
    // fields pass plain literals.
    if (!s.Read(__nItemUID, (byte)6)) {
      return false;
    }

    if (!s.Read(__strItemAttr, 7)) {
      return false;
    }

    if (!s.Read(__iItemCount, 8)) {
      return false;
    }

    if (!s.Read(__iItemUpgrade, 9)) {
      return false;
    }

    if (!s.Read(__strAquaID, 10)) {
      return false;
    }

    if (!s.Read(__iAquaSize, 11)) {
      return false;
    }

    if (!s.Read(__iAquaUpgrade, 12)) {
      return false;
    }

    // Tag 14 follows 12 directly. Neither binary method reads or writes tag 13, and the JSON
    // methods likewise have no m13 key.
    if (!s.Read(__iAddEnergy, 14)) {
      return false;
    }

    if (!s.Read(__nAquaTouchUserUID, (byte)15)) {
      return false;
    }

    if (!s.Read(__nUseItemUID, (byte)16)) {
      return false;
    }

    if (!s.Read(__iOriginalGoldPrice, 17)) {
      return false;
    }

    if (!s.Read(__iOriginalCashPrice, 18)) {
      return false;
    }

    // Reaching here means all seventeen fields were read. An earlier false leaves every field
    // after the failing one as it was.
    return true;
  }

  public override void Read(JSONObject json) {
    // Keys are m plus the binary tag number. No key is checked before use, so all seventeen are
    // read on every call.
    m_strItemID = json["m1"].str;
    m_iCashPrice = (int)json["m2"].n;
    m_iGoldPrice = (int)json["m3"].n;
    m_strBaseUpgradeItemID = json["m4"].str;
    m_strAction = json["m5"].str;
    m_nItemUID = (long)json["m6"].n;
    m_strItemAttr = json["m7"].str;
    m_iItemCount = (int)json["m8"].n;
    m_iItemUpgrade = (int)json["m9"].n;
    m_strAquaID = json["m10"].str;
    m_iAquaSize = (int)json["m11"].n;
    m_iAquaUpgrade = (int)json["m12"].n;
    m_iAddEnergy = (int)json["m14"].n;
    m_nAquaTouchUserUID = (long)json["m15"].n;
    m_nUseItemUID = (long)json["m16"].n;
    m_iOriginalGoldPrice = (int)json["m17"].n;
    m_iOriginalCashPrice = (int)json["m18"].n;
  }

  /// <summary>
  /// Copies all seventeen values from v by property. v's wrappers are read through val, and this
  /// object's wrappers receive plain values. SetCrypt then runs only if IsCrypt is set.
  /// </summary>
  public void Set(FishingReqBuyCashItem v) {
    __strItemID.val = v.m_strItemID;
    __iCashPrice.val = v.m_iCashPrice;
    __iGoldPrice.val = v.m_iGoldPrice;
    __strBaseUpgradeItemID.val = v.m_strBaseUpgradeItemID;
    __strAction.val = v.m_strAction;
    __nItemUID.val = v.m_nItemUID;
    __strItemAttr.val = v.m_strItemAttr;
    __iItemCount.val = v.m_iItemCount;
    __iItemUpgrade.val = v.m_iItemUpgrade;
    __strAquaID.val = v.m_strAquaID;
    __iAquaSize.val = v.m_iAquaSize;
    __iAquaUpgrade.val = v.m_iAquaUpgrade;
    __iAddEnergy.val = v.m_iAddEnergy;
    __nAquaTouchUserUID.val = v.m_nAquaTouchUserUID;
    __nUseItemUID.val = v.m_nUseItemUID;
    __iOriginalGoldPrice.val = v.m_iOriginalGoldPrice;
    __iOriginalCashPrice.val = v.m_iOriginalCashPrice;

    if (IsCrypt) {
      SetCrypt();
    }
  }

  /// <summary>
  /// Calls base first, then each wrapper in declaration order. This list, Set, both Read methods
  /// and both Write methods must all name the same fields.
  /// </summary>
  public override void SetCrypt() {
    base.SetCrypt();

    __strItemID.SetCrypt();
    __iCashPrice.SetCrypt();
    __iGoldPrice.SetCrypt();
    __strBaseUpgradeItemID.SetCrypt();
    __strAction.SetCrypt();
    __nItemUID.SetCrypt();
    __strItemAttr.SetCrypt();
    __iItemCount.SetCrypt();
    __iItemUpgrade.SetCrypt();
    __strAquaID.SetCrypt();
    __iAquaSize.SetCrypt();
    __iAquaUpgrade.SetCrypt();
    __iAddEnergy.SetCrypt();
    __nAquaTouchUserUID.SetCrypt();
    __nUseItemUID.SetCrypt();
    __iOriginalGoldPrice.SetCrypt();
    __iOriginalCashPrice.SetCrypt();
  }

  public override bool Write(BProtocolStreamWrite s) {
    // Writes in the same tag order that Read expects. It returns false at the first field the
    // stream rejects and does not attempt the fields after it.
    if (!s.Write(__strItemID, 1)) {
      return false;
    }

    if (!s.Write(__iCashPrice, 2)) {
      return false;
    }

    if (!s.Write(__iGoldPrice, 3)) {
      return false;
    }

    if (!s.Write(__strBaseUpgradeItemID, 4)) {
      return false;
    }

    if (!s.Write(__strAction, 5)) {
      return false;
    }

    if (!s.Write(__nItemUID, (byte)6)) {
      return false;
    }

    if (!s.Write(__strItemAttr, 7)) {
      return false;
    }

    if (!s.Write(__iItemCount, 8)) {
      return false;
    }

    if (!s.Write(__iItemUpgrade, 9)) {
      return false;
    }

    if (!s.Write(__strAquaID, 10)) {
      return false;
    }

    if (!s.Write(__iAquaSize, 11)) {
      return false;
    }

    if (!s.Write(__iAquaUpgrade, 12)) {
      return false;
    }

    if (!s.Write(__iAddEnergy, 14)) {
      return false;
    }

    if (!s.Write(__nAquaTouchUserUID, (byte)15)) {
      return false;
    }

    if (!s.Write(__nUseItemUID, (byte)16)) {
      return false;
    }

    if (!s.Write(__iOriginalGoldPrice, 17)) {
      return false;
    }

    if (!s.Write(__iOriginalCashPrice, 18)) {
      return false;
    }

    return true;
  }

  public override void Write(JSONObject json) {
    // Mirrors the keys used by the JSON Read exactly, including the gap at m13.
    json.SetField("m1", m_strItemID);
    json.SetField("m2", m_iCashPrice);
    json.SetField("m3", m_iGoldPrice);
    json.SetField("m4", m_strBaseUpgradeItemID);
    json.SetField("m5", m_strAction);
    json.SetField("m6", m_nItemUID);
    json.SetField("m7", m_strItemAttr);
    json.SetField("m8", m_iItemCount);
    json.SetField("m9", m_iItemUpgrade);
    json.SetField("m10", m_strAquaID);
    json.SetField("m11", m_iAquaSize);
    json.SetField("m12", m_iAquaUpgrade);
    json.SetField("m14", m_iAddEnergy);
    json.SetField("m15", m_nAquaTouchUserUID);
    json.SetField("m16", m_nUseItemUID);
    json.SetField("m17", m_iOriginalGoldPrice);
    json.SetField("m18", m_iOriginalCashPrice);
  }

  /// <summary>
  /// Each m_ property only passes values to and from its wrapper's val. Assigning through a
  /// property therefore does not call SetCrypt. Set is the path that reapplies it.
  /// </summary>
  public string m_strItemID {
    get {
      return __strItemID.val;
    }
    set {
      __strItemID.val = value;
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
  public int m_iGoldPrice {
    get {
      return __iGoldPrice.val;
    }
    set {
      __iGoldPrice.val = value;
    }
  }
  public string m_strBaseUpgradeItemID {
    get {
      return __strBaseUpgradeItemID.val;
    }
    set {
      __strBaseUpgradeItemID.val = value;
    }
  }
  public string m_strAction {
    get {
      return __strAction.val;
    }
    set {
      __strAction.val = value;
    }
  }
  public long m_nItemUID {
    get {
      return __nItemUID.val;
    }
    set {
      __nItemUID.val = value;
    }
  }
  public string m_strItemAttr {
    get {
      return __strItemAttr.val;
    }
    set {
      __strItemAttr.val = value;
    }
  }
  public int m_iItemCount {
    get {
      return __iItemCount.val;
    }
    set {
      __iItemCount.val = value;
    }
  }
  public int m_iItemUpgrade {
    get {
      return __iItemUpgrade.val;
    }
    set {
      __iItemUpgrade.val = value;
    }
  }
  public string m_strAquaID {
    get {
      return __strAquaID.val;
    }
    set {
      __strAquaID.val = value;
    }
  }
  public int m_iAquaSize {
    get {
      return __iAquaSize.val;
    }
    set {
      __iAquaSize.val = value;
    }
  }
  public int m_iAquaUpgrade {
    get {
      return __iAquaUpgrade.val;
    }
    set {
      __iAquaUpgrade.val = value;
    }
  }
  public int m_iAddEnergy {
    get {
      return __iAddEnergy.val;
    }
    set {
      __iAddEnergy.val = value;
    }
  }
  public long m_nAquaTouchUserUID {
    get {
      return __nAquaTouchUserUID.val;
    }
    set {
      __nAquaTouchUserUID.val = value;
    }
  }
  public long m_nUseItemUID {
    get {
      return __nUseItemUID.val;
    }
    set {
      __nUseItemUID.val = value;
    }
  }
  public int m_iOriginalGoldPrice {
    get {
      return __iOriginalGoldPrice.val;
    }
    set {
      __iOriginalGoldPrice.val = value;
    }
  }
  public int m_iOriginalCashPrice {
    get {
      return __iOriginalCashPrice.val;
    }
    set {
      __iOriginalCashPrice.val = value;
    }
  }

  /// <summary>
  /// The getter turns the int into a BmobInt by an explicit conversion. The setter casts value to
  /// BmobNumber&lt;int&gt;, so a value of another type throws InvalidCastException, and a null
  /// value fails at Get.
  /// </summary>
  public cn.bmob.io.BmobInt _m_iCashPrice {
    get {
      return (cn.bmob.io.BmobInt)m_iCashPrice;
    }
    set {
      // For example, assigning a BmobInt that holds 500 stores 500 in __iCashPrice.val through
      // m_iCashPrice.
      m_iCashPrice = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  public cn.bmob.io.BmobInt _m_iGoldPrice {
    get {
      return (cn.bmob.io.BmobInt)m_iGoldPrice;
    }
    set {
      m_iGoldPrice = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  /// <summary>
  /// The long-valued accessors follow the same pattern, using BmobLong on the way out and
  /// BmobNumber&lt;long&gt; on the way in.
  /// </summary>
  public cn.bmob.io.BmobLong _m_nItemUID {
    get {
      return (cn.bmob.io.BmobLong)m_nItemUID;
    }
    set {
      m_nItemUID = ((cn.bmob.io.BmobNumber<long>)value).Get();
    }
  }

  public cn.bmob.io.BmobInt _m_iItemCount {
    get {
      return (cn.bmob.io.BmobInt)m_iItemCount;
    }
    set {
      m_iItemCount = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  public cn.bmob.io.BmobInt _m_iItemUpgrade {
    get {
      return (cn.bmob.io.BmobInt)m_iItemUpgrade;
    }
    set {
      m_iItemUpgrade = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  public cn.bmob.io.BmobInt _m_iAquaSize {
    get {
      return (cn.bmob.io.BmobInt)m_iAquaSize;
    }
    set {
      m_iAquaSize = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  public cn.bmob.io.BmobInt _m_iAquaUpgrade {
    get {
      return (cn.bmob.io.BmobInt)m_iAquaUpgrade;
    }
    set {
      m_iAquaUpgrade = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  public cn.bmob.io.BmobInt _m_iAddEnergy {
    get {
      return (cn.bmob.io.BmobInt)m_iAddEnergy;
    }
    set {
      m_iAddEnergy = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  public cn.bmob.io.BmobLong _m_nAquaTouchUserUID {
    get {
      return (cn.bmob.io.BmobLong)m_nAquaTouchUserUID;
    }
    set {
      m_nAquaTouchUserUID = ((cn.bmob.io.BmobNumber<long>)value).Get();
    }
  }

  public cn.bmob.io.BmobLong _m_nUseItemUID {
    get {
      return (cn.bmob.io.BmobLong)m_nUseItemUID;
    }
    set {
      m_nUseItemUID = ((cn.bmob.io.BmobNumber<long>)value).Get();
    }
  }

  public cn.bmob.io.BmobInt _m_iOriginalGoldPrice {
    get {
      return (cn.bmob.io.BmobInt)m_iOriginalGoldPrice;
    }
    set {
      m_iOriginalGoldPrice = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  public cn.bmob.io.BmobInt _m_iOriginalCashPrice {
    get {
      return (cn.bmob.io.BmobInt)m_iOriginalCashPrice;
    }
    set {
      m_iOriginalCashPrice = ((cn.bmob.io.BmobNumber<int>)value).Get();
    }
  }

  /// <summary>
  /// Returns a fresh FishingResBuyCashItem on each access. Nothing in this class fills it.
  /// </summary>
  public FishingResBuyCashItem NewRes {
    get {
      return new FishingResBuyCashItem();
    }
  }

  /// <summary>
  /// The wrappers are created once with the object and never reassigned, so properties, Set and
  /// SetCrypt always act on the same instances. Only the twelve numeric fields have _m_ Bmob
  /// accessors. The five string fields are reached through their m_ properties only.
  /// </summary>
  private BCryptString __strItemID = new BCryptString();
  private BCryptInt __iCashPrice = new BCryptInt();
  private BCryptInt __iGoldPrice = new BCryptInt();
  private BCryptString __strBaseUpgradeItemID = new BCryptString();
  private BCryptString __strAction = new BCryptString();
  private BCryptInt64 __nItemUID = new BCryptInt64();
  private BCryptString __strItemAttr = new BCryptString();
  private BCryptInt __iItemCount = new BCryptInt();
  private BCryptInt __iItemUpgrade = new BCryptInt();
  private BCryptString __strAquaID = new BCryptString();
  private BCryptInt __iAquaSize = new BCryptInt();
  private BCryptInt __iAquaUpgrade = new BCryptInt();
  private BCryptInt __iAddEnergy = new BCryptInt();
  private BCryptInt64 __nAquaTouchUserUID = new BCryptInt64();
  private BCryptInt64 __nUseItemUID = new BCryptInt64();
  private BCryptInt __iOriginalGoldPrice = new BCryptInt();
  private BCryptInt __iOriginalCashPrice = new BCryptInt();
}
