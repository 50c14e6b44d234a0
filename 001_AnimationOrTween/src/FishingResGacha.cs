/*
 * Holds the reply message with packet id 70: a return code, cash, gold, three ticket counts, one
 * item's UID, ID, upgrade, count and attribute string, the added gold, cash and item count, an
 * action string, and a list of FishingItem entries. Each value lives in a BCrypt wrapper field.
 * The public int, long, string and BmobInt properties all read and write that wrapper's val, so
 * every access path shares one store. The binary and JSON Read/Write pairs cover the same sixteen
 * values, with stream tag N matching JSON key "mN". Set copies another instance in and calls
 * SetCrypt only when IsCrypt is true.
 */
using System;
using cn.bmob.io;


public class FishingResGacha : BProtocolBase
{
	//-1=서버 DB 실패
	public const int ReturnCode_Fail_DB = -1;
	//-2=골드 부족
	public const int ReturnCode_Fail_NotEnough_Gold = -2;
	//-3=캐쉬 부족
	public const int ReturnCode_Fail_NotEnough_Cash = -3;
	//-4=가챠 티켓 부족
	public const int ReturnCode_Fail_NotEnough_GachaTicket = -4;
	//-5=골드가챠 티켓 부족
	public const int ReturnCode_Fail_NotEnough_GachaGoldTicket = -5;
	//-6=캐쉬가챠 티켓 부족
	public const int ReturnCode_Fail_NotEnough_GachaCashTicket = -6;

	/// <summary>
	/// Static id for this message type; PacketID returns it through the base-class override, so
	/// both always give 70.
	/// </summary>
	public static ushort PACKET_ID {
		get {
			return 70;
		}
	}

	/// <summary>
	/// Backing store for every property below; the properties only forward to val, so Read, Set and
	/// SetCrypt act on these fields directly.
	/// </summary>
	private BCryptInt __iAddCash = new BCryptInt ();
	private BCryptInt __iAddGold = new BCryptInt ();
	private BCryptInt __iAddItemCount = new BCryptInt ();
	private BCryptInt __iCash = new BCryptInt ();
	private BCryptInt __iGachaCashTicket = new BCryptInt ();
	private BCryptInt __iGachaGoldTicket = new BCryptInt ();
	private BCryptInt __iGachaTicket = new BCryptInt ();
	private BCryptInt __iGold = new BCryptInt ();
	private BCryptInt __iItemCount = new BCryptInt ();
	private BCryptInt __iItemUpgrade = new BCryptInt ();
	private BCryptInt __iReturnCode = new BCryptInt ();
	/// <summary>
	/// Shares its instance with m_listItem, which has no setter, so callers always fill this same
	/// list.
	/// </summary>
	private BCryptList<FishingItem> __listItem = new BCryptList<FishingItem> ();
	private BCryptInt64 __nItemUID = new BCryptInt64 ();
	private BCryptString __strAction = new BCryptString ();
	private BCryptString __strItemAttr = new BCryptString ();
	private BCryptString __strItemID = new BCryptString ();

	


	public override ushort PacketID()
	{
		return PACKET_ID;
	}

	/// <summary>
	/// Reads the sixteen values in tag order 1 to 16 and stops at the first failed read. Fields
	/// read before the failure keep their new values; later fields keep their old ones.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		if(!s.Read(__iReturnCode, 1))
		{
			return false;
		}

		if(!s.Read(__iCash, 2))
		{
			return false;
		}

		if(!s.Read(__iGold, 3))
		{
			return false;
		}

		if(!s.Read(__iGachaTicket, 4))
		{
			return false;
		}

		if(!s.Read(__nItemUID, 5))
		{
			return false;
		}

		if(!s.Read(__strItemID, 6))
		{
			return false;
		}

		if(!s.Read(__iItemUpgrade, 7))
		{
			return false;
		}

		if(!s.Read(__iItemCount, 8))
		{
			return false;
		}

		if(!s.Read(__strItemAttr, 9))
		{
			return false;
		}

		if(!s.Read(__iGachaGoldTicket, 10))
		{
			return false;
		}

		if(!s.Read(__iGachaCashTicket, 11))
		{
			return false;
		}

		if(!s.Read(__iAddGold, 12))
		{
			return false;
		}

		if(!s.Read(__iAddCash, 13))
		{
			return false;
		}

		if(!s.Read(__strAction, 14))
		{
			return false;
		}

		if(!s.Read(__iAddItemCount, 15))
		{
			return false;
		}

		// m_listItem returns __listItem itself, so the array is read straight into the backing
		// list.
		if(!s.ReadArray<FishingItem>(m_listItem, 16))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Fills each property from keys "m1" to "m16", with numbers cast to int or long. The list is
	/// only appended to here and is not cleared first.
	/// </summary>
	public override void Read(JSONObject json)
	{
		m_iReturnCode = (int)json["m1"].n;
		m_iCash = (int)json["m2"].n;
		m_iGold = (int)json["m3"].n;
		m_iGachaTicket = (int)json["m4"].n;
		m_nItemUID = (long)json["m5"].n;
		m_strItemID = json["m6"].str;
		m_iItemUpgrade = (int)json["m7"].n;
		m_iItemCount = (int)json["m8"].n;
		m_strItemAttr = json["m9"].str;
		m_iGachaGoldTicket = (int)json["m10"].n;
		m_iGachaCashTicket = (int)json["m11"].n;
		m_iAddGold = (int)json["m12"].n;
		m_iAddCash = (int)json["m13"].n;
		m_strAction = json["m14"].str;
		m_iAddItemCount = (int)json["m15"].n;

		// When "m16" is not an array, the item list keeps whatever it already held.
		if(json["m16"].type == JSONObject.Type.ARRAY){
			JSONObject m16 = json["m16"];
			foreach (JSONObject jsonList in m16.list) {
				// A non-object entry is skipped and does not end the loop; the error is logged
				// only while DebugSwitch.bOn is set.
				if(jsonList.type != JSONObject.Type.OBJECT){
					if(DebugSwitch.bOn)
					{
						UnityEngine.Debug.LogError ("json is not object," + jsonList.type);
					}
					continue;
				}

				FishingItem mdata_16 = new FishingItem ();
				mdata_16.Read(jsonList);

				m_listItem.Add(mdata_16);
			}
		}

	}

	/// <summary>
	/// Gives the base class the code from tag 1; the negative constants above are the failure
	/// values.
	/// </summary>
	public override int ReturnCode()
	{
		return m_iReturnCode;
	}

	/// <summary>
	/// Copies v's values into the wrapper fields, one by one in tag order, then runs SetCrypt once
	/// at the end, after all values are in place.
	/// </summary>
	public void Set(FishingResGacha v)
	{
		__iReturnCode.val = v.m_iReturnCode;
		__iCash.val = v.m_iCash;
		__iGold.val = v.m_iGold;
		__iGachaTicket.val = v.m_iGachaTicket;
		__nItemUID.val = v.m_nItemUID;
		__strItemID.val = v.m_strItemID;
		__iItemUpgrade.val = v.m_iItemUpgrade;
		__iItemCount.val = v.m_iItemCount;
		__strItemAttr.val = v.m_strItemAttr;
		__iGachaGoldTicket.val = v.m_iGachaGoldTicket;
		__iGachaCashTicket.val = v.m_iGachaCashTicket;
		__iAddGold.val = v.m_iAddGold;
		__iAddCash.val = v.m_iAddCash;
		__strAction.val = v.m_strAction;
		__iAddItemCount.val = v.m_iAddItemCount;
		// The list goes through the wrapper's own Set instead of a val assignment, so this
		// instance keeps its own list object.
		__listItem.Set(v.m_listItem);

		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	/// <summary>
	/// Calls the base version first, then SetCrypt on each of the sixteen wrappers, the list
	/// included.
	/// </summary>
	public override void SetCrypt()
	{
		base.SetCrypt();

		__iReturnCode.SetCrypt();
		__iCash.SetCrypt();
		__iGold.SetCrypt();
		__iGachaTicket.SetCrypt();
		__nItemUID.SetCrypt();
		__strItemID.SetCrypt();
		__iItemUpgrade.SetCrypt();
		__iItemCount.SetCrypt();
		__strItemAttr.SetCrypt();
		__iGachaGoldTicket.SetCrypt();
		__iGachaCashTicket.SetCrypt();
		__iAddGold.SetCrypt();
		__iAddCash.SetCrypt();
		__strAction.SetCrypt();
		__iAddItemCount.SetCrypt();
		__listItem.SetCrypt();
	}

	/// <summary>
	/// Writes tags 1 to 16 in the same order as Read and returns false at the first failed write.
	/// The tag numbers must stay matched with Read on the other side.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		if(!s.Write(__iReturnCode, 1))
		{
			return false;
		}

		if(!s.Write(__iCash, 2))
		{
			return false;
		}

		if(!s.Write(__iGold, 3))
		{
			return false;
		}

		if(!s.Write(__iGachaTicket, 4))
		{
			return false;
		}

		if(!s.Write(__nItemUID, 5))
		{
			return false;
		}

		if(!s.Write(__strItemID, 6))
		{
			return false;
		}

		if(!s.Write(__iItemUpgrade, 7))
		{
			return false;
		}

		if(!s.Write(__iItemCount, 8))
		{
			return false;
		}

		if(!s.Write(__strItemAttr, 9))
		{
			return false;
		}

		if(!s.Write(__iGachaGoldTicket, 10))
		{
			return false;
		}

		if(!s.Write(__iGachaCashTicket, 11))
		{
			return false;
		}

		if(!s.Write(__iAddGold, 12))
		{
			return false;
		}

		if(!s.Write(__iAddCash, 13))
		{
			return false;
		}

		if(!s.Write(__strAction, 14))
		{
			return false;
		}

		if(!s.Write(__iAddItemCount, 15))
		{
			return false;
		}

		if(!s.WriteArray<FishingItem>(m_listItem, 16))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Mirrors the JSON Read: keys "m1" to "m15" get scalar values, and "m16" gets an array with
	/// one object per FishingItem, written by that item's own Write.
	/// </summary>
	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
		json.SetField("m2", m_iCash);
		json.SetField("m3", m_iGold);
		json.SetField("m4", m_iGachaTicket);
		json.SetField("m5", m_nItemUID);
		json.SetField("m6", m_strItemID);
		json.SetField("m7", m_iItemUpgrade);
		json.SetField("m8", m_iItemCount);
		json.SetField("m9", m_strItemAttr);
		json.SetField("m10", m_iGachaGoldTicket);
		json.SetField("m11", m_iGachaCashTicket);
		json.SetField("m12", m_iAddGold);
		json.SetField("m13", m_iAddCash);
		json.SetField("m14", m_strAction);
		json.SetField("m15", m_iAddItemCount);

		JSONObject m16 = JSONObject.arr;
		foreach (FishingItem value in m_listItem) {
			JSONObject jsonm16 = JSONObject.obj;
			value.Write(jsonm16);
			m16.Add (jsonm16);
		}
		json.SetField("m16", m16);
	}


	//수혜캐쉬
	public cn.bmob.io.BmobInt _m_iAddCash
	{
		// Each underscore-prefixed BmobInt property is a second view of the int property just
		// below it: the getter casts the int to BmobInt, and the setter takes value.Get() and
		// assigns it through the int property.
		get {
			return (cn.bmob.io.BmobInt)this.m_iAddCash;
		}
		set {
			this.m_iAddCash = value.Get();
		}
	}
	public int m_iAddCash
	{
		set{
			__iAddCash.val = value;
		}
		get{
			return __iAddCash.val;
		}
	}

	//수혜골드
	public cn.bmob.io.BmobInt _m_iAddGold
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iAddGold;
		}
		set {
			this.m_iAddGold = value.Get();
		}
	}
	public int m_iAddGold
	{
		set{
			__iAddGold.val = value;
		}
		get{
			return __iAddGold.val;
		}
	}

	//수혜아이템 수량
	public cn.bmob.io.BmobInt _m_iAddItemCount
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iAddItemCount;
		}
		set {
			this.m_iAddItemCount = value.Get();
		}
	}
	public int m_iAddItemCount
	{
		set{
			__iAddItemCount.val = value;
		}
		get{
			return __iAddItemCount.val;
		}
	}

	//캐쉬
	public cn.bmob.io.BmobInt _m_iCash
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iCash;
		}
		set {
			this.m_iCash = value.Get();
		}
	}
	public int m_iCash
	{
		set{
			__iCash.val = value;
		}
		get{
			return __iCash.val;
		}
	}

	//캐쉬 가챠 티켓 수량
	public cn.bmob.io.BmobInt _m_iGachaCashTicket
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iGachaCashTicket;
		}
		set {
			this.m_iGachaCashTicket = value.Get();
		}
	}
	public int m_iGachaCashTicket
	{
		set{
			__iGachaCashTicket.val = value;
		}
		get{
			return __iGachaCashTicket.val;
		}
	}

	//골드 가챠 티켓 수량
	public cn.bmob.io.BmobInt _m_iGachaGoldTicket
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iGachaGoldTicket;
		}
		set {
			this.m_iGachaGoldTicket = value.Get();
		}
	}
	public int m_iGachaGoldTicket
	{
		set{
			__iGachaGoldTicket.val = value;
		}
		get{
			return __iGachaGoldTicket.val;
		}
	}

	//가챠 티켓 수량
	public cn.bmob.io.BmobInt _m_iGachaTicket
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iGachaTicket;
		}
		set {
			this.m_iGachaTicket = value.Get();
		}
	}
	public int m_iGachaTicket
	{
		set{
			__iGachaTicket.val = value;
		}
		get{
			return __iGachaTicket.val;
		}
	}

	//골드
	public cn.bmob.io.BmobInt _m_iGold
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iGold;
		}
		set {
			this.m_iGold = value.Get();
		}
	}
	public int m_iGold
	{
		set{
			__iGold.val = value;
		}
		get{
			return __iGold.val;
		}
	}

	//아이템 수량
	public cn.bmob.io.BmobInt _m_iItemCount
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iItemCount;
		}
		set {
			this.m_iItemCount = value.Get();
		}
	}
	public int m_iItemCount
	{
		set{
			__iItemCount.val = value;
		}
		get{
			return __iItemCount.val;
		}
	}

	//아이템 업그레이드 수치
	public cn.bmob.io.BmobInt _m_iItemUpgrade
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iItemUpgrade;
		}
		set {
			this.m_iItemUpgrade = value.Get();
		}
	}
	public int m_iItemUpgrade
	{
		set{
			__iItemUpgrade.val = value;
		}
		get{
			return __iItemUpgrade.val;
		}
	}

	//-1=서버 DB 실패
	//-2=골드 부족
	//-3=캐쉬 부족
	//-4=가챠 티켓 부족
	//-5=골드가챠 티켓 부족
	//-6=캐쉬가챠 티켓 부족
	public cn.bmob.io.BmobInt _m_iReturnCode
	{
		get {
			return (cn.bmob.io.BmobInt)this.m_iReturnCode;
		}
		set {
			this.m_iReturnCode = value.Get();
		}
	}
	public int m_iReturnCode
	{
		set{
			__iReturnCode.val = value;
		}
		get{
			return __iReturnCode.val;
		}
	}

	//수혜된 아이템 목록
	public BCryptList<FishingItem> m_listItem
	{
		// Read-only; callers add to or change the returned list rather than replace it.
		get{
			return __listItem;
		}
	}

	//아이템 고유번호
	public cn.bmob.io.BmobLong _m_nItemUID
	{
		// Same pattern as the BmobInt views, but for the 64-bit UID: a cast to BmobLong out and
		// Get() in.
		get {
			return (cn.bmob.io.BmobLong)this.m_nItemUID;
		}
		set {
			this.m_nItemUID = value.Get();
		}
	}
	public long m_nItemUID
	{
		set{
			__nItemUID.val = value;
		}
		get{
			return __nItemUID.val;
		}
	}

	//"COUPLE_TICKET" : 커플 유지 이벤트 입장권 수혜됨
	//"BOX_TICKET" : 보물 상자 이벤트 입장권 수혜됨
	public string m_strAction
	{
		// The string properties have no Bmob counterpart; they are plain pass-throughs to the
		// BCryptString val.
		set{
			__strAction.val = value;
		}
		get{
			return __strAction.val;
		}
	}

	//아이템 속성값
	public string m_strItemAttr
	{
		set{
			__strItemAttr.val = value;
		}
		get{
			return __strItemAttr.val;
		}
	}

	//아이템ID
	public string m_strItemID
	{
		set{
			__strItemID.val = value;
		}
		get{
			return __strItemID.val;
		}
	}

}
