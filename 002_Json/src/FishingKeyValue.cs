/*
 * Holds one string ID and value pair, each in a BCryptString, with Key returning the ID. The pair
 * is read and written through a tagged stream using tags 1 and 2, or through a JSONObject, and
 * follows the same Set and SetCrypt pattern as FishingEquipment.
 */
using UnityEngine;

public class FishingKeyValue : BProtocolBase

	{
		public FishingKeyValue()
		{
			this.id = new BCryptString();
			this.value = new BCryptString();
		}

		public string Key
		{
			get
			{
				return this.m_strID;
			}
		}

		public string m_strID
		{
			get
			{
				return this.id.val;
			}
			set
			{
				this.id.val = value;
			}
		}

		public string m_strValue
		{
			get
			{
				return this.value.val;
			}
			set
			{
				this.value.val = value;
			}
		}

		public override ushort PacketID()
		{
			return default(ushort);
		}

		/// <summary>
		/// Stops at the first failed read, so if id fails, value is left unchanged.
		/// </summary>
		public override bool Read(BProtocolStreamRead s)
		{
			return s.Read(this.id, 1) && s.Read(this.value, 2);
		}

		public override void Read(JSONObject json)
		{
			this.m_strID = json["m_strID"].str;
			this.m_strValue = json["m_strValue"].str;
		}

		/// <summary>
		/// Copies both strings from v, then reruns SetCrypt when IsCrypt is true.
		/// </summary>
		public void Set(FishingKeyValue v)
		{
			this.id.val = v.m_strID;
			this.value.val = v.m_strValue;
			if (this.IsCrypt)
			{
				this.SetCrypt();
			}
		}

		public override void SetCrypt()
		{
			base.SetCrypt();
			this.id.SetCrypt();
			this.value.SetCrypt();
		}

		public override bool Write(BProtocolStreamWrite s)
		{
			return s.Write(this.id, 1) && s.Write(this.value, 2);
		}

		public override void Write(JSONObject json)
		{
			json.SetField("m_strID", this.m_strID);
			json.SetField("m_strValue", this.m_strValue);
		}

		private BCryptString id;

		private BCryptString value;
	}
