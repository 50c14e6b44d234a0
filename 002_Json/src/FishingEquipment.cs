/*
 * Holds one set of fishing gear values: rod, reel, line and lure UIDs, three soda UIDs, and the
 * last rod, reel, line and lure IDs, each kept in a BCryptInt64 or BCryptString wrapper whose val
 * the public properties read and write. The same eleven values move through two paths: a tagged
 * binary stream via BProtocolStreamRead and BProtocolStreamWrite, and a JSONObject keyed by the
 * property names. Set copies another instance across, and SetCrypt forwards to the base and then
 * to every wrapper.
 */
using UnityEngine;

public class FishingEquipment : BProtocolBase

	{
		/// <summary>
		/// Every wrapper is created here, so the properties, Read, Write and SetCrypt can use them
		/// on a fresh instance without null checks.
		/// </summary>
		public FishingEquipment()
		{
			this.sodaUID1 = new BCryptInt64();
			this.sodaUID2 = new BCryptInt64();
			this.sodaUID3 = new BCryptInt64();
			this.lineUID = new BCryptInt64();
			this.lureUID = new BCryptInt64();
			this.reelUID = new BCryptInt64();
			this.rodUID = new BCryptInt64();
			this.lastLineID = new BCryptString();
			this.lastLureID = new BCryptString();
			this.lastReelID = new BCryptString();
			this.lastRodID = new BCryptString();
		}

		/// <summary>
		/// Each property below forwards straight to the val of its wrapper field, with no
		/// conversion in between.
		/// </summary>
		public long m_nSodaUID_1
		{
			get
			{
				return this.sodaUID1.val;
			}
			set
			{
				this.sodaUID1.val = value;
			}
		}

		public long m_nSodaUID_2
		{
			get
			{
				return this.sodaUID2.val;
			}
			set
			{
				this.sodaUID2.val = value;
			}
		}

		public long m_nSodaUID_3
		{
			get
			{
				return this.sodaUID3.val;
			}
			set
			{
				this.sodaUID3.val = value;
			}
		}

		public long m_nLineUID
		{
			get
			{
				return this.lineUID.val;
			}
			set
			{
				this.lineUID.val = value;
			}
		}

		public long m_nLureUID
		{
			get
			{
				return this.lureUID.val;
			}
			set
			{
				this.lureUID.val = value;
			}
		}

		public long m_nReelUID
		{
			get
			{
				return this.reelUID.val;
			}
			set
			{
				this.reelUID.val = value;
			}
		}

		public long m_nRodUID
		{
			get
			{
				return this.rodUID.val;
			}
			set
			{
				this.rodUID.val = value;
			}
		}

		public string m_strLastLineID
		{
			get
			{
				return this.lastLineID.val;
			}
			set
			{
				this.lastLineID.val = value;
			}
		}

		public string m_strLastLureID
		{
			get
			{
				return this.lastLureID.val;
			}
			set
			{
				this.lastLureID.val = value;
			}
		}

		public string m_strLastReelID
		{
			get
			{
				return this.lastReelID.val;
			}
			set
			{
				this.lastReelID.val = value;
			}
		}

		public string m_strLastRodID
		{
			get
			{
				return this.lastRodID.val;
			}
			set
			{
				this.lastRodID.val = value;
			}
		}

		/// <summary>
		/// Returns 0, the default ushort.
		/// </summary>
		public override ushort PacketID()
		{
			return default(ushort);
		}

		/// <summary>
		/// Reads the fields in tag order 1, 3, 4 and on up to 12, with tag 2 unused. The &amp;&amp;
		/// chain stops at the first failed read and returns false, leaving that field and all later
		/// ones unchanged. These tags must match the ones in Write.
		/// </summary>
		public override bool Read(BProtocolStreamRead s)
		{
			return s.Read(this.lastRodID, 1) && s.Read(this.lastLureID, 3) && s.Read(this.lastLineID, 4) && s.Read(this.rodUID, 5) && s.Read(this.lureUID, 6) && s.Read(this.lineUID, 7) && s.Read(this.sodaUID1, 8) && s.Read(this.sodaUID2, 9) && s.Read(this.sodaUID3, 10) && s.Read(this.lastReelID, 11) && s.Read(this.reelUID, 12);
		}

		/// <summary>
		/// Fills each property from the key of the same name. Numeric entries come through .n and
		/// are cast to long, so a fractional value such as 3.7 becomes 3.
		/// </summary>
		public override void Read(JSONObject json)
		{
			this.m_strLastRodID = json["m_strLastRodID"].str;
			this.m_strLastLureID = json["m_strLastLureID"].str;
			this.m_strLastLineID = json["m_strLastLineID"].str;
			this.m_nRodUID = (long)json["m_nRodUID"].n;
			this.m_nLureUID = (long)json["m_nLureUID"].n;
			this.m_nLineUID = (long)json["m_nLineUID"].n;
			this.m_nSodaUID_1 = (long)json["m_nSodaUID_1"].n;
			this.m_nSodaUID_2 = (long)json["m_nSodaUID_2"].n;
			this.m_nSodaUID_3 = (long)json["m_nSodaUID_3"].n;
			this.m_strLastReelID = json["m_strLastReelID"].str;
			this.m_nReelUID = (long)json["m_nReelUID"].n;
		}

		/// <summary>
		/// Copies the eleven values from v through its properties into this instance's wrappers,
		/// leaving v unchanged. When IsCrypt is true, SetCrypt runs again once the new values are
		/// in.
		/// </summary>
		public void Set(FishingEquipment v)
		{
			this.lastRodID.val = v.m_strLastRodID;
			this.lastLureID.val = v.m_strLastLureID;
			this.lastLineID.val = v.m_strLastLineID;
			this.rodUID.val = v.m_nRodUID;
			this.lureUID.val = v.m_nLureUID;
			this.lineUID.val = v.m_nLineUID;
			this.sodaUID1.val = v.m_nSodaUID_1;
			this.sodaUID2.val = v.m_nSodaUID_2;
			this.sodaUID3.val = v.m_nSodaUID_3;
			this.lastReelID.val = v.m_strLastReelID;
			this.reelUID.val = v.m_nReelUID;
			if (this.IsCrypt)
			{
				this.SetCrypt();
			}
		}

		/// <summary>
		/// Calls the base first, then SetCrypt on each wrapper. A new wrapper field needs a line
		/// here as well as in Read, Write and Set.
		/// </summary>
		public override void SetCrypt()
		{
			base.SetCrypt();
			this.lastRodID.SetCrypt();
			this.lastLureID.SetCrypt();
			this.lastLineID.SetCrypt();
			this.rodUID.SetCrypt();
			this.lureUID.SetCrypt();
			this.lineUID.SetCrypt();
			this.sodaUID1.SetCrypt();
			this.sodaUID2.SetCrypt();
			this.sodaUID3.SetCrypt();
			this.lastReelID.SetCrypt();
			this.reelUID.SetCrypt();
		}

		/// <summary>
		/// Uses the same tags and order as the stream Read, and returns false at the first failed
		/// write, skipping the rest.
		/// </summary>
		public override bool Write(BProtocolStreamWrite s)
		{
			return s.Write(this.lastRodID, 1) && s.Write(this.lastLureID, 3) && s.Write(this.lastLineID, 4) && s.Write(this.rodUID, 5) && s.Write(this.lureUID, 6) && s.Write(this.lineUID, 7) && s.Write(this.sodaUID1, 8) && s.Write(this.sodaUID2, 9) && s.Write(this.sodaUID3, 10) && s.Write(this.lastReelID, 11) && s.Write(this.reelUID, 12);
		}

		/// <summary>
		/// Stores each property under its own name, the same keys the JSON Read looks up.
		/// </summary>
		public override void Write(JSONObject json)
		{
			json.SetField("m_strLastRodID", this.m_strLastRodID);
			json.SetField("m_strLastLureID", this.m_strLastLureID);
			json.SetField("m_strLastLineID", this.m_strLastLineID);
			json.SetField("m_nRodUID", this.m_nRodUID);
			json.SetField("m_nLureUID", this.m_nLureUID);
			json.SetField("m_nLineUID", this.m_nLineUID);
			json.SetField("m_nSodaUID_1", this.m_nSodaUID_1);
			json.SetField("m_nSodaUID_2", this.m_nSodaUID_2);
			json.SetField("m_nSodaUID_3", this.m_nSodaUID_3);
			json.SetField("m_strLastReelID", this.m_strLastReelID);
			json.SetField("m_nReelUID", this.m_nReelUID);
		}

		private BCryptInt64 sodaUID1;

		private BCryptInt64 sodaUID2;

		private BCryptInt64 sodaUID3;

		private BCryptInt64 lineUID;

		private BCryptInt64 lureUID;

		private BCryptInt64 reelUID;

		private BCryptInt64 rodUID;

		private BCryptString lastLineID;

		private BCryptString lastLureID;

		private BCryptString lastReelID;

		private BCryptString lastRodID;
	}
