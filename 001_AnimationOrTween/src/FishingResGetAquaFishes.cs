/*
 * Holds the reply message with packet id 28: a return code, a list of FishingAquaFish entries, and
 * a 64-bit ID. The binary form uses tags 1, 3 and 4; tag 2 is not used, and the JSON keys skip
 * "m2" to match. The list is exposed read-only and shares its instance with the backing field. Set
 * copies all three values, then calls SetCrypt when IsCrypt is true.
 */
using System;
using cn.bmob.io;


public class FishingResGetAquaFishes : BProtocolBase
{
	//-1=DB 실패
	public const int ReturnCode_Fail_DB = -1;

	public static ushort PACKET_ID {
		get {
			return 28;
		}
	}

	private BCryptInt __iReturnCode = new BCryptInt ();
	private BCryptList<FishingAquaFish> __listAquaFish = new BCryptList<FishingAquaFish> ();
	private BCryptInt64 __nID = new BCryptInt64 ();

	


	public override ushort PacketID()
	{
		return PACKET_ID;
	}

	public override bool Read(BProtocolStreamRead s)
	{
		if(!s.Read(__iReturnCode, 1))
		{
			return false;
		}

		// The list is read before the ID, so a failed list read leaves m_nID unread.
		if(!s.ReadArray<FishingAquaFish>(m_listAquaFish, 3))
		{
			return false;
		}

		if(!s.Read(__nID, 4))
		{
			return false;
		}

		return true;
	}

	public override void Read(JSONObject json)
	{
		m_iReturnCode = (int)json["m1"].n;

		// Entries are appended without clearing the list. Non-object entries are skipped and
		// logged only when DebugSwitch.bOn is set.
		if(json["m3"].type == JSONObject.Type.ARRAY){
			JSONObject m3 = json["m3"];
			foreach (JSONObject jsonList in m3.list) {
				if(jsonList.type != JSONObject.Type.OBJECT){
					if(DebugSwitch.bOn)
					{
						UnityEngine.Debug.LogError ("json is not object," + jsonList.type);
					}
					continue;
				}

				FishingAquaFish mdata_3 = new FishingAquaFish ();
				mdata_3.Read(jsonList);

				m_listAquaFish.Add(mdata_3);
			}
		}

		m_nID = (long)json["m4"].n;

	}

	public override int ReturnCode()
	{
		return m_iReturnCode;
	}

	public void Set(FishingResGetAquaFishes v)
	{
		__iReturnCode.val = v.m_iReturnCode;
		__listAquaFish.Set(v.m_listAquaFish);
		__nID.val = v.m_nID;

		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	public override void SetCrypt()
	{
		base.SetCrypt();

		__iReturnCode.SetCrypt();
		__listAquaFish.SetCrypt();
		__nID.SetCrypt();
	}

	public override bool Write(BProtocolStreamWrite s)
	{
		if(!s.Write(__iReturnCode, 1))
		{
			return false;
		}

		if(!s.WriteArray<FishingAquaFish>(m_listAquaFish, 3))
		{
			return false;
		}

		if(!s.Write(__nID, 4))
		{
			return false;
		}

		return true;
	}

	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);

		JSONObject m3 = JSONObject.arr;
		foreach (FishingAquaFish value in m_listAquaFish) {
			JSONObject jsonm3 = JSONObject.obj;
			value.Write(jsonm3);
			m3.Add (jsonm3);
		}
		json.SetField("m3", m3);
		json.SetField("m4", m_nID);
	}


	//-1=DB 실패
	public int m_iReturnCode
	{
		set{
			__iReturnCode.val = value;
		}
		get{
			return __iReturnCode.val;
		}
	}

	public BCryptList<FishingAquaFish> m_listAquaFish
	{
		// Returns the backing list itself, so reads and adds go straight into the message.
		get{
			return __listAquaFish;
		}
	}

	public long m_nID
	{
		set{
			__nID.val = value;
		}
		get{
			return __nID.val;
		}
	}

}
