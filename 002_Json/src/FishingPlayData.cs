/*
 * Holds a player's fishing statistics, achievement counters, boss-placement flags and a list of
 * new-item key/value entries. Each value lives in a BCrypt wrapper and is exposed through a plain
 * property that reads or writes the wrapper's val. The data moves along two paths: a tagged binary
 * stream, through Read and Write with BProtocolStreamRead and BProtocolStreamWrite, and a
 * JSONObject, through the JSON overloads. Both binary methods visit the fields in one fixed order
 * with matching tags, and both JSON methods use matching key indexes, so what one side writes the
 * other reads back. SetCrypt forwards to every wrapper after the base class.
 */
using UnityEngine;
using System;

/// <summary>
/// Every wrapper field has to appear in six places to round-trip: the constructor, binary Read and
/// Write with the same tag, SetCrypt, and JSON Read and Write with the same key index. A field left
/// out of one side is not restored by the other.
/// </summary>
public class FishingPlayData : BProtocolBase {
	
#region get/set
	/// <summary>
	/// Each property below goes through its wrapper's val, so callers never handle the wrapper
	/// itself. The constructor creates every wrapper, so these accessors never meet a null field.
	/// </summary>
	public bool m_bAchieveSetLegendItem { 
		get { return achieveSetLegendItem.val; }
		set { achieveSetLegendItem.val = value; }	
	}
	public bool m_bAchieveSetNamedItem { 
		get { return achieveSetNamedItem.val; }
		set { achieveSetNamedItem.val = value; }	
	}
	public bool m_bAchieveSetSpecialItem { 
		get { return achieveSetSpecialItem.val; }
		set { achieveSetSpecialItem.val = value; }	
	}
	public bool m_bPutBoss_ANJIALA { 
		get { return putBossAnjiala.val; }
		set { putBossAnjiala.val = value; }	
	}
	public bool m_bPutBoss_KUSUGUER { 
		get { return putBossKusuguer.val; }
		set { putBossKusuguer.val = value; }	
	}
	public bool m_bPutBoss_TAIYANG { 
		get { return putBossTaiyang.val; }
		set { putBossTaiyang.val = value; }	
	}
	public bool m_bPutBoss_MANYUE { 
		get { return putBossManyue.val; }
		set { putBossManyue.val = value; }	
	}
	public bool m_bPutBoss_BEIJIAER { 
		get { return putBossBeijiaer.val; }
		set { putBossBeijiaer.val = value; }	
	}
	public bool m_bPutBoss_YINGGUANG { 
		get { return putBossYingguang.val; }
		set { putBossYingguang.val = value; }	
	}
	/// <summary>
	/// The only float value. JSON Write widens it to double, and JSON Read casts it back to float.
	/// </summary>
	public float m_fTotalPlayTime { 
		get { return totalPlayTime.val; }
		set { totalPlayTime.val = value; }	
	}
	public int m_iAchieve100ThousandG { 
		get { return achieve100ThousandG.val; }
		set { achieve100ThousandG.val = value; }	
	}
	public int m_iAchieve10ThousandG { 
		get { return achieve10ThousandG.val; }
		set { achieve10ThousandG.val = value; }	
	}
	public int m_iAchieve15CycleX1000 { 
		get { return achieve15CycleX1000.val; }
		set { achieve15CycleX1000.val = value; }	
	}
	public int m_iAchieve500ThousandG { 
		get { return achieve500ThousandG.val; }
		set { achieve500ThousandG.val = value; }	
	}
	public int m_iAchieve9CycleX100 { 
		get { return achieve9CycleX100.val; }
		set { achieve9CycleX100.val = value; }	
	}
	public int m_iAchieveActiveJerkX1000 { 
		get { return achieveActiveJerkX1000.val; }
		set { achieveActiveJerkX1000.val = value; }	
	}
	public int m_iAchieveActivePowerSkillX1000 { 
		get { return achieveActivePowerSkillX1000.val; }
		set { achieveActivePowerSkillX1000.val = value; }	
	}
	public int m_iAchieveLandingFishX10000 { 
		get { return achieveLandingFishX10000.val; }
		set { achieveLandingFishX10000.val = value; }	
	}
	public int m_iAchieveLandingLv4FishX5000 { 
		get { return achieveLandingLv4FishX5000.val; }
		set { achieveLandingLv4FishX5000.val = value; }	
	}
	public int m_iAchieveMillionG { 
		get { return achieveMillionG.val; }
		set { achieveMillionG.val = value; }	
	}
	public int m_iAchievePutFishAquariumX1000 { 
		get { return achievePutFishAquariumX1000.val; }
		set { achievePutFishAquariumX1000.val = value; }	
	}
	public int m_iCastingCount { 
		get { return castingCount.val; }
		set { castingCount.val = value; }	
	}
	public int m_iCatchCount { 
		get { return catchCount.val; }
		set { catchCount.val = value; }	
	}
	/// <summary>
	/// Get-only, and it returns the same list instance on every call. Callers add or remove entries
	/// in place, and both ReadArray and the JSON reader fill it through this property.
	/// </summary>
	public BCryptList<FishingKeyValue> m_listNewItem {
		get { return listNewItem; }
	}
#endregion


#region Variables
	/// <summary>
	/// These are the backing wrappers for the properties above. Their declaration order differs
	/// from the serialization order, which comes only from the sequence and tags in Read and Write.
	/// </summary>
	private BCryptBool achieveSetLegendItem;     //m_bAchieveSetLegendItem
	private BCryptBool achieveSetNamedItem;     //m_bAchieveSetNamedItem
	private BCryptBool achieveSetSpecialItem;     //m_bAchieveSetSpecialItem
	private BCryptBool putBossKusuguer;     //m_bPutBoss_KUSUGUER
	private BCryptBool putBossAnjiala;     //m_bPutBoss_ANJIALA
	private BCryptBool putBossBeijiaer;     //m_bPutBoss_BEIJIAER
	private BCryptBool putBossManyue;     //m_bPutBoss_MANYUE
	private BCryptBool putBossTaiyang;     //m_bPutBoss_TAIYANG
	private BCryptBool putBossYingguang;     //m_bPutBoss_YINGGUANG
	private BCryptFloat totalPlayTime;     //m_fTotalPlayTime
	private BCryptInt achieve100ThousandG;     //m_iAchieve100ThousandG
	private BCryptInt achieve10ThousandG;     //m_iAchieve10ThousandG
	private BCryptInt achieve15CycleX1000;     //m_iAchieve15CycleX1000
	private BCryptInt achieve500ThousandG;     //m_iAchieve500ThousandG
	private BCryptInt achieve9CycleX100;     //m_iAchieve9CycleX100
	private BCryptInt achieveActiveJerkX1000;     //m_iAchieveActiveJerkX1000
	private BCryptInt achieveActivePowerSkillX1000;     //m_iAchieveActivePowerSkillX1000
	private BCryptInt achieveLandingFishX10000;     //m_iAchieveLandingFishX10000
	private BCryptInt achieveLandingLv4FishX5000;     //m_iAchieveLandingLv4FishX5000
	private BCryptInt achieveMillionG;     //m_iAchieveMillionG
	private BCryptInt achievePutFishAquariumX1000;     //m_iAchievePutFishAquariumX1000
	private BCryptInt castingCount;     //m_iCastingCount
	private BCryptInt catchCount;     //m_iCatchCount
	private BCryptList<FishingKeyValue> listNewItem;     //m_listNewItem
#endregion

	/// <summary>
	/// Creates every wrapper up front, so the properties, stream methods and SetCrypt can use them
	/// without null checks. The list starts empty.
	/// </summary>
	public FishingPlayData() {
		achieveSetLegendItem = new BCryptBool();
		achieveSetNamedItem = new BCryptBool();
		achieveSetSpecialItem = new BCryptBool();
		putBossKusuguer = new BCryptBool();
		putBossAnjiala = new BCryptBool();
		putBossBeijiaer = new BCryptBool();
		putBossManyue = new BCryptBool();
		putBossTaiyang = new BCryptBool();
		putBossYingguang = new BCryptBool();
		totalPlayTime = new BCryptFloat();
		achieve100ThousandG = new BCryptInt();
		achieve10ThousandG = new BCryptInt();
		achieve15CycleX1000 = new BCryptInt();
		achieve500ThousandG = new BCryptInt();
		achieve9CycleX100 = new BCryptInt();
		achieveActiveJerkX1000 = new BCryptInt();
		achieveActivePowerSkillX1000 = new BCryptInt();
		achieveLandingFishX10000 = new BCryptInt();
		achieveLandingLv4FishX5000 = new BCryptInt();
		achieveMillionG = new BCryptInt();
		achievePutFishAquariumX1000 = new BCryptInt();
		castingCount = new BCryptInt();
		catchCount = new BCryptInt();
		listNewItem = new BCryptList<FishingKeyValue>();
	}


	/// <summary>
	/// Returns 0 for this type.
	/// </summary>
	public override ushort PacketID() { return 0; }

	/// <summary>
	/// Reads fields in the fixed order below and passes each field's numeric tag to the stream. The
	/// first failed read returns false at once, so fields read before it hold new values and the
	/// rest keep their previous ones. The tags skip numbers (3, 6, 8, 9 and others) and must stay
	/// equal to those used in Write.
	/// </summary>
	public override bool Read(BProtocolStreamRead s) {
		if(!s.Read(totalPlayTime, 1)) { return false; }//m_fTotalPlayTime = float
		if(!s.Read(castingCount, 2)) { return false; }//m_iCastingCount = int
		if(!s.Read(catchCount, 4)) { return false; }//m_iCatchCount = int
		// The stream fills the list through the property, which returns the same object as the
		// listNewItem field.
		if(!s.ReadArray(m_listNewItem, 5)) { return false; }//m_listNewItem = FishingKeyValue[]
		if(!s.Read(achieve9CycleX100, 7)) { return false; }//m_iAchieve9CycleX100 = int
		if(!s.Read(achieve15CycleX1000, 10)) { return false; }//m_iAchieve15CycleX1000 = int
		if(!s.Read(achieve10ThousandG, 11)) { return false; }//m_iAchieve10ThousandG = int
		if(!s.Read(achieve100ThousandG, 12)) { return false; }//m_iAchieve100ThousandG = int
		if(!s.Read(achieve500ThousandG, 13)) { return false; }//m_iAchieve500ThousandG = int
		if(!s.Read(achieveMillionG, 14)) { return false; }//m_iAchieveMillionG = int
		if(!s.Read(achieveSetNamedItem, 15)) { return false; }//m_bAchieveSetNamedItem = bool
		if(!s.Read(achieveSetSpecialItem, 16)) { return false; }//m_bAchieveSetSpecialItem = bool
		if(!s.Read(achieveSetLegendItem, 17)) { return false; }//m_bAchieveSetLegendItem = bool
		if(!s.Read(achieveActivePowerSkillX1000, 22)) { return false; }//m_iAchieveActivePowerSkillX1000 = int
		if(!s.Read(achieveActiveJerkX1000, 27)) { return false; }//m_iAchieveActiveJerkX1000 = int
		if(!s.Read(achievePutFishAquariumX1000, 32)) { return false; }//m_iAchievePutFishAquariumX1000 = int
		if(!s.Read(achieveLandingFishX10000, 38)) { return false; }//m_iAchieveLandingFishX10000 = int
		if(!s.Read(achieveLandingLv4FishX5000, 44)) { return false; }//m_iAchieveLandingLv4FishX5000 = int
		if(!s.Read(putBossYingguang, 45)) { return false; }//m_bPutBoss_YINGGUANG = bool
		if(!s.Read(putBossTaiyang, 46)) { return false; }//m_bPutBoss_TAIYANG = bool
		if(!s.Read(putBossManyue, 47)) { return false; }//m_bPutBoss_MANYUE = bool
		if(!s.Read(putBossBeijiaer, 48)) { return false; }//m_bPutBoss_BEIJIAER = bool
		if(!s.Read(putBossAnjiala, 49)) { return false; }//m_bPutBoss_ANJIALA = bool
		if(!s.Read(putBossKusuguer, 50)) { return false; }//m_bPutBoss_KUSUGUER = bool
		return true;
	}

	/// <summary>
	/// Writes the same fields in the same order with the same tags as binary Read. It stops and
	/// returns false on the first failed write, so the stream may already hold the earlier fields.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s) {
		if(!s.Write(totalPlayTime, 1)) { return false; }//m_fTotalPlayTime = float
		if(!s.Write(castingCount, 2)) { return false; }//m_iCastingCount = int
		if(!s.Write(catchCount, 4)) { return false; }//m_iCatchCount = int
		if(!s.WriteArray(m_listNewItem, 5)) { return false; }//m_listNewItem = FishingKeyValue[]
		if(!s.Write(achieve9CycleX100, 7)) { return false; }//m_iAchieve9CycleX100 = int
		if(!s.Write(achieve15CycleX1000, 10)) { return false; }//m_iAchieve15CycleX1000 = int
		if(!s.Write(achieve10ThousandG, 11)) { return false; }//m_iAchieve10ThousandG = int
		if(!s.Write(achieve100ThousandG, 12)) { return false; }//m_iAchieve100ThousandG = int
		if(!s.Write(achieve500ThousandG, 13)) { return false; }//m_iAchieve500ThousandG = int
		if(!s.Write(achieveMillionG, 14)) { return false; }//m_iAchieveMillionG = int
		if(!s.Write(achieveSetNamedItem, 15)) { return false; }//m_bAchieveSetNamedItem = bool
		if(!s.Write(achieveSetSpecialItem, 16)) { return false; }//m_bAchieveSetSpecialItem = bool
		if(!s.Write(achieveSetLegendItem, 17)) { return false; }//m_bAchieveSetLegendItem = bool
		if(!s.Write(achieveActivePowerSkillX1000, 22)) { return false; }//m_iAchieveActivePowerSkillX1000 = int
		if(!s.Write(achieveActiveJerkX1000, 27)) { return false; }//m_iAchieveActiveJerkX1000 = int
		if(!s.Write(achievePutFishAquariumX1000, 32)) { return false; }//m_iAchievePutFishAquariumX1000 = int
		if(!s.Write(achieveLandingFishX10000, 38)) { return false; }//m_iAchieveLandingFishX10000 = int
		if(!s.Write(achieveLandingLv4FishX5000, 44)) { return false; }//m_iAchieveLandingLv4FishX5000 = int
		if(!s.Write(putBossYingguang, 45)) { return false; }//m_bPutBoss_YINGGUANG = bool
		if(!s.Write(putBossTaiyang, 46)) { return false; }//m_bPutBoss_TAIYANG = bool
		if(!s.Write(putBossManyue, 47)) { return false; }//m_bPutBoss_MANYUE = bool
		if(!s.Write(putBossBeijiaer, 48)) { return false; }//m_bPutBoss_BEIJIAER = bool
		if(!s.Write(putBossAnjiala, 49)) { return false; }//m_bPutBoss_ANJIALA = bool
		if(!s.Write(putBossKusuguer, 50)) { return false; }//m_bPutBoss_KUSUGUER = bool
		return true;
	}

	/// <summary>
	/// Calls the base class first, then each wrapper including the list. A field missing from this
	/// sequence would be left out of whatever SetCrypt does.
	/// </summary>
	public override void SetCrypt() {
		base.SetCrypt();
		totalPlayTime.SetCrypt();
		castingCount.SetCrypt();
		catchCount.SetCrypt();
		listNewItem.SetCrypt();
		achieve9CycleX100.SetCrypt();
		achieve15CycleX1000.SetCrypt();
		achieve10ThousandG.SetCrypt();
		achieve100ThousandG.SetCrypt();
		achieve500ThousandG.SetCrypt();
		achieveMillionG.SetCrypt();
		achieveSetNamedItem.SetCrypt();
		achieveSetSpecialItem.SetCrypt();
		achieveSetLegendItem.SetCrypt();
		achieveActivePowerSkillX1000.SetCrypt();
		achieveActiveJerkX1000.SetCrypt();
		achievePutFishAquariumX1000.SetCrypt();
		achieveLandingFishX10000.SetCrypt();
		achieveLandingLv4FishX5000.SetCrypt();
		putBossYingguang.SetCrypt();
		putBossTaiyang.SetCrypt();
		putBossManyue.SetCrypt();
		putBossBeijiaer.SetCrypt();
		putBossAnjiala.SetCrypt();
		putBossKusuguer.SetCrypt();
	}

	/// <summary>
	/// Each key comes from d5FgyTfAel with a fixed index, and that index matches the one JSON Write
	/// uses for the same field. Numbers are taken from .n and cast, and the (int) cast truncates
	/// toward zero, so 12.9 becomes 12 and -3.7 becomes -3.
	/// </summary>
	public override void Read( JSONObject json ) {
		m_fTotalPlayTime = (float)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4280)].n; //m_fTotalPlayTime
		m_iCastingCount = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4374)].n; //m_iCastingCount
		m_iCatchCount = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4296)].n; //m_iCatchCount
		// The list is touched only when the key holds an array; otherwise it keeps its current
		// entries. Entries are appended to whatever the list already holds, so reading into a
		// fresh instance yields exactly the array's objects.
		if(json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4304)].type == JSONObject.Type.ARRAY) {//m_listNewItem
			JSONObject jList = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4304)];
			for(int i = 0, imax = jList.list.Count; i < imax; ++i) {
				// A non-object element is logged with its type and skipped, so an array of an
				// object, a number and an object yields two entries.
				if(jList[i].type != JSONObject.Type.OBJECT) {
					Debug.LogError(xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4382) + jList[i].type); continue;
				}
				// Each object element gets a new FishingKeyValue, which reads itself from that
				// node before it is added.
				FishingKeyValue obj = new FishingKeyValue();
				obj.Read( jList[i] );
				m_listNewItem.Add( obj );
			}
		}
		m_iAchieve9CycleX100 = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4320)].n; //m_iAchieve9CycleX100
		m_iAchieve15CycleX1000 = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4344)].n; //m_iAchieve15CycleX1000
		m_iAchieve10ThousandG = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4354)].n; //m_iAchieve10ThousandG
		m_iAchieve100ThousandG = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4364)].n; //m_iAchieve100ThousandG
		m_iAchieve500ThousandG = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4424)].n; //m_iAchieve500ThousandG
		m_iAchieveMillionG = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4434)].n; //m_iAchieveMillionG
		// Boolean fields are taken from .b. The boss flags further down are read the same way.
		m_bAchieveSetNamedItem = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4444)].b; //m_bAchieveSetNamedItem
		m_bAchieveSetSpecialItem = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4454)].b; //m_bAchieveSetSpecialItem
		m_bAchieveSetLegendItem = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4464)].b; //m_bAchieveSetLegendItem
		m_iAchieveActivePowerSkillX1000 = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4474)].n; //m_iAchieveActivePowerSkillX1000
		m_iAchieveActiveJerkX1000 = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4484)].n; //m_iAchieveActiveJerkX1000
		m_iAchievePutFishAquariumX1000 = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4494)].n; //m_iAchievePutFishAquariumX1000
		m_iAchieveLandingFishX10000 = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4504)].n; //m_iAchieveLandingFishX10000
		m_iAchieveLandingLv4FishX5000 = (int)json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4514)].n; //m_iAchieveLandingLv4FishX5000
		m_bPutBoss_YINGGUANG = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4524)].b; //m_bPutBoss_YINGGUANG
		m_bPutBoss_TAIYANG = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4534)].b; //m_bPutBoss_TAIYANG
		m_bPutBoss_MANYUE = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4544)].b; //m_bPutBoss_MANYUE
		m_bPutBoss_BEIJIAER = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4554)].b; //m_bPutBoss_BEIJIAER
		m_bPutBoss_ANJIALA = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4564)].b; //m_bPutBoss_ANJIALA
		m_bPutBoss_KUSUGUER = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4574)].b; //m_bPutBoss_KUSUGUER
	}

	/// <summary>
	/// Uses the same key indexes as JSON Read, field for field, so a Write followed by a Read
	/// restores the values, with ints truncated as noted there.
	/// </summary>
	public override void Write( JSONObject json ) {
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4280), (double)m_fTotalPlayTime ); //m_fTotalPlayTime
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4374), m_iCastingCount); //m_iCastingCount
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4296), m_iCatchCount); //m_iCatchCount
		{ //m_listNewItem
			// Builds a new array with one object node per entry, in list order, and each entry
			// fills its node through its own Write. An empty list still writes the key with an
			// empty array.
			JSONObject jList = JSONObject.arr;
			for(int i = 0, imax = m_listNewItem.Count; i < imax; ++i) {
				JSONObject node = JSONObject.obj;
				m_listNewItem[i].Write( node );
				jList.Add( node );
			}
			json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4304), jList);
		}
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4320), m_iAchieve9CycleX100); //m_iAchieve9CycleX100
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4344), m_iAchieve15CycleX1000); //m_iAchieve15CycleX1000
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4354), m_iAchieve10ThousandG); //m_iAchieve10ThousandG
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4364), m_iAchieve100ThousandG); //m_iAchieve100ThousandG
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4424), m_iAchieve500ThousandG); //m_iAchieve500ThousandG
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4434), m_iAchieveMillionG); //m_iAchieveMillionG
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4444), m_bAchieveSetNamedItem); //m_bAchieveSetNamedItem
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4454), m_bAchieveSetSpecialItem); //m_bAchieveSetSpecialItem
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4464), m_bAchieveSetLegendItem); //m_bAchieveSetLegendItem
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4474), m_iAchieveActivePowerSkillX1000); //m_iAchieveActivePowerSkillX1000
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4484), m_iAchieveActiveJerkX1000); //m_iAchieveActiveJerkX1000
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4494), m_iAchievePutFishAquariumX1000); //m_iAchievePutFishAquariumX1000
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4504), m_iAchieveLandingFishX10000); //m_iAchieveLandingFishX10000
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4514), m_iAchieveLandingLv4FishX5000); //m_iAchieveLandingLv4FishX5000
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4524), m_bPutBoss_YINGGUANG); //m_bPutBoss_YINGGUANG
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4534), m_bPutBoss_TAIYANG); //m_bPutBoss_TAIYANG
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4544), m_bPutBoss_MANYUE); //m_bPutBoss_MANYUE
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4554), m_bPutBoss_BEIJIAER); //m_bPutBoss_BEIJIAER
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4564), m_bPutBoss_ANJIALA); //m_bPutBoss_ANJIALA
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4574), m_bPutBoss_KUSUGUER); //m_bPutBoss_KUSUGUER
	}
}
