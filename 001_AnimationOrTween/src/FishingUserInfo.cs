/*
 * A user-state record whose scalars live in BCrypt wrapper fields and whose lists and nested
 * objects are BCryptList or protocol objects. The record moves between that form, a tagged binary
 * stream and a JSON object. Read(BProtocolStreamRead) and Write(BProtocolStreamWrite) walk the
 * same fixed sequence of numbered tags. Read(JSONObject) and Write(JSONObject) use "m"-prefixed
 * keys and cover more fields than the binary pair. Set copies another instance into this one field
 * by field and then, if the base reports IsCrypt, calls SetCrypt so the copied values pass through
 * the crypt step. The public m_ properties read and write each wrapper's val, or hand out the held
 * list or object itself.
 */
using System;

using Random = System.Random;

using UnityEngine;

/// <summary>
/// Overrides PacketID, the binary and JSON Read/Write pairs, and SetCrypt from BProtocolBase; every
/// serialized value goes through the wrapper fields declared below.
/// </summary>
public class FishingUserInfo : BProtocolBase
{
	/// <summary>
	/// Each scalar is kept inside a BCrypt wrapper and is reached only through the matching m_
	/// property, which gets or sets the wrapper's val.
	/// </summary>
	private BCryptString			__dateLastTime = new BCryptString();
	private FishingEquipment		__equipment = new FishingEquipment();
	private BCryptInt				__iCash = new BCryptInt();
	private BCryptInt				__iEnergy = new BCryptInt();
	private BCryptInt				__iExp = new BCryptInt();
	private BCryptInt       __iBoxKey_King = new BCryptInt();
  private BCryptInt       __iBoxKey_Silver = new BCryptInt();
  private BCryptInt       __iBoxKey_Copper = new BCryptInt();
  private BCryptInt				__iGold = new BCryptInt();
  private BCryptInt				__iLevel = new BCryptInt();
  private BCryptInt				__iSlotRod = new BCryptInt();
  
  /// <summary>
  /// The list fields are created here and never reassigned anywhere in the class. Readers append to
  /// them and Set copies into them, so an instance handed out by a list property stays the live one
  /// for the life of this object.
  /// </summary>
  private BCryptList<FishingAchievement>			__listAchievement = new BCryptList<FishingAchievement>();
  private BCryptList<FishingKeyValue>				__listAchievementComplete = new BCryptList<FishingKeyValue>();
	private BCryptList<FishingAquarium>				__listAquarium = new BCryptList<FishingAquarium>();
	private BCryptList<FishingKeyValue>				__listEventComplete = new BCryptList<FishingKeyValue>();
	private BCryptList<FishingKeyValue>				__listFirstEnter = new BCryptList<FishingKeyValue>();
	private BCryptList<FishingKeyValue>				__listFishbook = new BCryptList<FishingKeyValue>();
	private BCryptList<FishingItem>					__listItem = new BCryptList<FishingItem>();
  private BCryptList<FishingQuestParam>			__listQuestDailyParam = new BCryptList<FishingQuestParam>();
  private BCryptList<FishingQuestParam>			__listQuestParam = new BCryptList<FishingQuestParam>();
	private BCryptList<FishingRecord>				__listRecord = new BCryptList<FishingRecord>();
	private BCryptList<FishingKeyValue>				__listTicket = new BCryptList<FishingKeyValue>();
	/// <summary>
	/// Nested protocol objects are filled in place by their own Read and Set, never swapped for a
	/// new instance.
	/// </summary>
	private FishingQuestCompleteV2					__QuestComplete = new FishingQuestCompleteV2();
	private FishingQuestList					__quests = new FishingQuestList();
	private BCryptString						__strDailyQuestDate = new BCryptString();
	private BCryptString						__strMainAquaID = new BCryptString();

  private BCryptList<MissionParam>  __listMissionParam = new BCryptList<MissionParam>();
  
  /// <summary>
  /// Sign-in, purchase and gift fields. The JSON methods carry them all; of these, the binary
  /// methods carry only the buy-energy count and the comment flag.
  /// </summary>
  private BCryptString __strLastSignDate = new BCryptString();
  private BCryptInt __iSignKeepDay = new BCryptInt();
  private BCryptBool __bFirstChestBuy = new BCryptBool();
  private BCryptInt __iFastPayIdx = new BCryptInt();

  private BCryptBool __bGiftBuy_GameFail_1 = new BCryptBool();
  private BCryptBool __bGiftBuy_GameFail_16 = new BCryptBool();

  private BCryptBool __bFirstStagePresent = new BCryptBool();

  private BCryptInt __iBuyEnergyCount = new BCryptInt();

  private BCryptBool __bComment = new BCryptBool();
  
  public FishingUserInfo (){
	}
  
  /// <summary>
  /// Copies v into the existing equipment object instead of replacing the reference, so code
  /// already holding m_equipment sees the new values.
  /// </summary>
  public void m_equipment_Set (FishingEquipment v)
  {
    this.__equipment.Set (v);
  }
  
  /// <summary>
  /// Same in-place copy as m_equipment_Set, applied to the quest-complete object.
  /// </summary>
  public void m_QuestComplete_Set (FishingQuestCompleteV2 v)
  {
    this.__QuestComplete.Set (v);
  }
  
  /// <summary>
  /// Same in-place copy, applied to the quest list.
  /// </summary>
  public void m_quests_Set (FishingQuestList v)
  {
    this.__quests.Set (v);
  }
  
  /// <summary>
  /// Always returns 0.
  /// </summary>
  public override ushort PacketID ()
  {
    return 0;
  }
  
  /// <summary>
  /// Reads fields in ascending tag order and returns false at the first read that reports failure.
  /// Fields read before that point keep their new values and later ones are left untouched. The
  /// tags skip numbers (8, 10, 15, 16 and others), so each call keeps its own tag, and the sequence
  /// has to match Write(BProtocolStreamWrite) exactly for a written stream to read back.
  /// </summary>
  public override bool Read (BProtocolStreamRead s)
  {
    if (!s.Read (__iLevel, 1)) {
      return false;
    }
    if (!s.Read (__iExp, 2)) {
      return false;
    }
    if (!s.Read (__iCash, 3)) {
      return false;
    }
    if (!s.Read (__iGold, 4)) {
      return false;
    }
    // Arrays and nested classes are passed through the public properties. These return the same
    // list and object instances held in the fields, so the stream fills them in place.
    if (!s.ReadArray<FishingItem> (m_listItem, 5)) {
      return false;
    }
    if (!s.ReadClass<FishingEquipment> (m_equipment, 6)) {
      return false;
    }
    if (!s.ReadArray<FishingRecord> (m_listRecord, 7)) {
      return false;
    }
    if (!s.ReadArray<FishingAchievement> (m_listAchievement, 9)) {
      return false;
    }
    if (!s.Read (__iEnergy, 11)) {
      return false;
    }
    if (!s.Read (__dateLastTime, 12)) {
      return false;
    }
    if (!s.ReadClass<FishingQuestList> (m_quests, 13)) {
      return false;
    }
    if (!s.ReadArray<FishingKeyValue> (m_listTicket, 14)) {
      return false;
    }
    if (!s.Read (__strDailyQuestDate, 17)) {
      return false;
    }
    if (!s.ReadArray<FishingQuestParam> (m_listQuestParam, 20)) {
      return false;
    }
    if (!s.ReadArray<FishingQuestParam> (m_listQuestDailyParam, 21)) {
      return false;
    }
    if (!s.Read (__strMainAquaID, 23)) {
      return false;
    }
    if (!s.ReadArray<FishingKeyValue> (m_listFirstEnter, 24)) {
      return false;
    }
    if (!s.Read (__iSlotRod, 25)) {
      return false;
    }
    if (!s.Read (__iBoxKey_Copper, 29)) {
      return false;
    }
    if (!s.ReadArray<FishingKeyValue> (m_listFishbook, 30)) {
      return false;
    }
    if (!s.Read (__iBoxKey_Silver, 37)) {
      return false;
    }
    if (!s.Read (__iBoxKey_King, 38)) {
      return false;
    }
    if (!s.ReadClass<FishingQuestCompleteV2> (m_QuestComplete, 40)) {
      return false;
    }
    if (!s.ReadArray<FishingKeyValue> (m_listAchievementComplete, 41)) {
      return false;
    }
    if (!s.ReadArray<FishingKeyValue> (m_listEventComplete, 42)) {
      return false;
    }

    // Tag 48 follows tag 42 directly; the JSON methods store the same count under key m50.
    if (!s.Read( __iBuyEnergyCount, 48)) {
      return false;
    }

    // Tag 51 is the last tag read; the JSON methods store this flag under key m53.
    if (!s.Read( __bComment, 51)) {
      return false;
    }

    return true;
  }

  /// <summary>
  /// Fills the object from a JSON object, one independent block per key. Scalars are assigned
  /// through their properties and nested objects read their own sub-object. An array key is
  /// processed only when its value's type is ARRAY; otherwise that list is left as it was.
  /// </summary>
  public override void Read (JSONObject json)
  {
    {
      // The numeric value is cast to int, which drops any fraction: 7.9 becomes 7.
      m_iLevel = (int)json ["m1"].n;
    }
    {
      m_iExp = (int)json ["m2"].n;
    }
    {
      m_iCash = (int)json ["m3"].n;
    }
    {
      m_iGold = (int)json ["m4"].n;
    }
    {
      // For keys m1 through m42, the key is the binary tag with an m prefix; for example, tag 5
      // and key m5 both carry the item list.
      if (json ["m5"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m5"];
        // Elements that are not JSON objects are skipped, and logged only when DebugSwitch.UserLog
        // is on, so one bad element does not stop the rest. Each valid element becomes a new
        // FishingItem appended to the list; nothing here clears the list first.
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }
          
          FishingItem data = new FishingItem ();
          data.Read ((JSONObject)item);
          
          m_listItem.Add (data);
        }
      }
    }
    {
      // The m6 sub-object is handed to the existing equipment object, which reads its own fields
      // from it.
      m_equipment.Read (json ["m6"]);
    }
    {
      if (json ["m7"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m7"];
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }
          
          FishingRecord data = new FishingRecord ();
          data.Read (item);
          
          m_listRecord.Add (data);
        }
      }
    }
    {
      if (json ["m9"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m9"];
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }
          
          FishingAchievement data = new FishingAchievement ();
          data.Read (item);
          
          m_listAchievement.Add (data);
        }
      }
    }
    {
      m_iEnergy = (int)json ["m11"].n;
    }
    {
      // String fields take the entry's str value as it stands.
      m_dateLastTime = json ["m12"].str;
    }
    {
      // The quest list reads its own fields from the m13 sub-object into the instance m_quests
      // returns.
      m_quests.Read (json ["m13"]);
    }
    {
      if (json ["m14"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m14"];
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }
          
          FishingKeyValue data = new FishingKeyValue ();
          data.Read (item);
          
          m_listTicket.Add (data);
        }
      }
    }
    {
      m_strDailyQuestDate = json ["m17"].str;
    }
    {
      if (DebugSwitch.UserLog) {
      }
    }
    {
      // Key m19 has no binary tag, so mission params arrive only through JSON. Their skip log is
      // gated by DebugSwitch.QuestLog rather than UserLog.
      if (json ["m19"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m19"];

        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.QuestLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }

          MissionParam data = new MissionParam();
          data.Read (item);
          
          m_listMissionParam.Add (data);
        }
      }
    }
    {
      // Keys m20 and m21 both hold FishingQuestParam entries but feed separate lists, so swapping
      // the keys would swap the contents of m_listQuestParam and m_listQuestDailyParam.
      if (json ["m20"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m20"];
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }
          
          FishingQuestParam data = new FishingQuestParam ();
          data.Read (item);
          
          m_listQuestParam.Add (data);
        }
      }
    }
    {
      if (json ["m21"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m21"];
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }
          
          FishingQuestParam data = new FishingQuestParam ();
          data.Read (item);
          
          m_listQuestDailyParam.Add (data);
        }
      }
    }
    {
      m_strMainAquaID = json ["m23"].str;
    }
    {
      if (json ["m24"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m24"];
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }
          
          FishingKeyValue data = new FishingKeyValue ();
          data.Read (item);
          
          m_listFirstEnter.Add (data);
        }
      }
    }
    {
      m_iSlotRod = (int)json ["m25"].n;
    }
    {
      m_iBoxKey_Copper = (int)json ["m29"].n;
    }
    {
      if (json ["m30"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m30"];
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }
          
          FishingKeyValue data = new FishingKeyValue ();
          data.Read (item);

          m_listFishbook.Add (data);
        }
      }
    }
    {
      m_iBoxKey_Silver = (int)json ["m37"].n;
    }
    {
      m_iBoxKey_King = (int)json ["m38"].n;
    }
    {
      // The quest-complete object reads its own fields from the m40 sub-object.
      m_QuestComplete.Read (json ["m40"]);
    }
    {
      if (json ["m41"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m41"];
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }
            
            continue;
          }
          
          FishingKeyValue data = new FishingKeyValue ();
          data.Read (item);
          
          m_listAchievementComplete.Add (data);
        }
      }
    }
    {
      if (json ["m42"].type == JSONObject.Type.ARRAY) {
        JSONObject jsonObject = json ["m42"];
        foreach (var item in jsonObject.list) {
          if (item.type != JSONObject.Type.OBJECT) {
            // json is not object
            if (DebugSwitch.UserLog) {
              Debug.LogError ("json is not object," + item.type);
            }

            continue;
          }

          FishingKeyValue data = new FishingKeyValue ();
          data.Read (item);
          
          m_listEventComplete.Add (data);
        }
      }
    }
    {
      // From here on, integers come from the entry's i value instead of n and are still cast to
      // int. Except for the buy-energy count and the comment flag, these fields have no binary
      // tag.
      m_iSignKeeypDay = (int)json ["m43"].i;
    }
    {
      m_strLastSignDate = json ["m44"].str;
    }
    {
      // Boolean fields take the entry's b value.
      m_bFirstChestBuy = json ["m45"].b;
    }
    {
      m_iFastPayIdx = (int)json ["m46"].i;
    }
    {
      m_bGiftBuy_GameFail_1 = json ["m47"].b;
    }
    {
      m_bGiftBuy_GameFail_16 = json ["m48"].b;
    }
    {
      m_bFirstStagePresent = json ["m49"].b;
    }
    {
      m_iBuyEnergyCount = (int)json ["m50"].i;
    }
    {
      // Key m53 is the last one read and pairs with binary tag 51.
      m_bComment = json ["m53"].b;
    }
  }
  
  /// <summary>
  /// Copies every field of v into this instance. Scalars are copied by assigning val, while lists
  /// and nested objects use their own Set so the existing containers are kept. SetCrypt runs only
  /// after all copies are done, so the crypt step covers the new values; if IsCrypt is false the
  /// values stay as they were copied.
  /// </summary>
  public void Set (FishingUserInfo v)
  {
    // Values are taken from v through its properties, which return the plain val held by each of
    // v's wrappers.
    this.__iLevel.val = v.m_iLevel;
    this.__iExp.val = v.m_iExp;
    this.__iCash.val = v.m_iCash;
    this.__iGold.val = v.m_iGold;
    this.__listItem.Set (v.m_listItem);
    this.__equipment.Set (v.m_equipment);
    this.__listRecord.Set (v.m_listRecord);
    this.__listAchievement.Set (v.m_listAchievement);
    this.__iEnergy.val = v.m_iEnergy;
    this.__dateLastTime.val = v.m_dateLastTime;
    this.__quests.Set (v.m_quests);
    this.__listTicket.Set (v.m_listTicket);
    this.__strDailyQuestDate.val = v.m_strDailyQuestDate;
    this.__listQuestParam.Set (v.m_listQuestParam);
    this.__listQuestDailyParam.Set (v.m_listQuestDailyParam);
    this.__strMainAquaID.val = v.m_strMainAquaID;
    
    this.__listFirstEnter.Set (v.m_listFirstEnter);
    this.__iSlotRod.val = v.m_iSlotRod;
    this.__iBoxKey_Copper.val = v.m_iBoxKey_Copper;
    this.__listFishbook.Set (v.m_listFishbook);
    this.__iBoxKey_Silver.val = v.m_iBoxKey_Silver;
    this.__iBoxKey_King.val = v.m_iBoxKey_King;
    this.__QuestComplete.Set (v.m_QuestComplete);
    this.__listAchievementComplete.Set (v.m_listAchievementComplete);
    this.__listEventComplete.Set (v.m_listEventComplete);
    this.__listMissionParam.Set (v.m_listMissionParam);
    this.__strLastSignDate.val = v.m_strLastSignDate;
    this.__iSignKeepDay.val = v.m_iSignKeeypDay;
    this.__bFirstChestBuy.val = v.m_bFirstChestBuy;
    this.__iFastPayIdx.val = v.m_iFastPayIdx;
    this.__bGiftBuy_GameFail_1.val = v.m_bGiftBuy_GameFail_1;
    this.__bGiftBuy_GameFail_16.val = v.m_bGiftBuy_GameFail_16;
    this.__bFirstStagePresent.val = v.m_bFirstStagePresent;

    this.__iBuyEnergyCount.val = v.m_iBuyEnergyCount;

    this.__bComment.val = v.m_bComment;

    if (base.IsCrypt)
    {
      SetCrypt();
    }
  }
  
  /// <summary>
  /// Calls the base first, then SetCrypt on each wrapper and nested object, including lists that
  /// the binary stream does not carry. A field added to the class gets no crypt step unless a call
  /// is added here.
  /// </summary>
  public override void SetCrypt ()
  {
    base.SetCrypt ();
    
    __iLevel.SetCrypt ();
    __iExp.SetCrypt ();
    __iCash.SetCrypt ();
    __iGold.SetCrypt ();
    this.__listItem.SetCrypt ();
    
    this.__equipment.SetCrypt ();
    
    this.__listRecord.SetCrypt ();
    this.__listAchievement.SetCrypt ();
    this.__iEnergy.SetCrypt ();
    this.__dateLastTime.SetCrypt ();
    
    this.__quests.SetCrypt ();
    this.__listTicket.SetCrypt ();
    this.__strDailyQuestDate.SetCrypt ();
    this.__listMissionParam.SetCrypt ();
    this.__iSignKeepDay.SetCrypt ();
    this.__strLastSignDate.SetCrypt ();
    this.__bFirstChestBuy.SetCrypt ();
    this.__iFastPayIdx.SetCrypt ();
    this.__bGiftBuy_GameFail_1.SetCrypt ();
    this.__bGiftBuy_GameFail_16.SetCrypt ();
    this.__bFirstStagePresent.SetCrypt ();

    this.__listQuestParam.SetCrypt ();
    this.__listQuestDailyParam.SetCrypt ();
    this.__listAquarium.SetCrypt();

    this.__strMainAquaID.SetCrypt ();
    this.__listFirstEnter.SetCrypt ();
    this.__iSlotRod.SetCrypt ();
    this.__iBoxKey_Copper.SetCrypt ();
    this.__listFishbook.SetCrypt ();
    this.__iBoxKey_Silver.SetCrypt ();
    this.__iBoxKey_King.SetCrypt ();
    this.__QuestComplete.SetCrypt ();
    this.__listAchievementComplete.SetCrypt ();
    this.__listEventComplete.SetCrypt ();

    this.__iBuyEnergyCount.SetCrypt ();

    this.__bComment.SetCrypt ();
  }
  
  /// <summary>
  /// Mirror of Read(BProtocolStreamRead): the same fields, tags and order. It returns false at the
  /// first write that fails, and whatever was already written stays in s.
  /// </summary>
  public override bool Write (BProtocolStreamWrite s)
  {
    if (!s.Write (__iLevel, 1)) {
      return false;
    }
    if (!s.Write (__iExp, 2)) {
      return false;
    }
    if (!s.Write (__iCash, 3)) {
      return false;
    }
    if (!s.Write (__iGold, 4)) {
      return false;
    }
    if (!s.WriteArray<FishingItem> (m_listItem, 5)) {
      return false;
    }
    if (!s.WriteClass<FishingEquipment> (m_equipment, 6)) {
      return false;
    }
    if (!s.WriteArray<FishingRecord> (m_listRecord, 7)) {
      return false;
    }
    if (!s.WriteArray<FishingAchievement> (m_listAchievement, 9)) {
      return false;
    }
    if (!s.Write (__iEnergy, 11)) {
      return false;
    }
    if (!s.Write (__dateLastTime, 12)) {
      return false;
    }
    if (!s.WriteClass<FishingQuestList> (m_quests, 13)) {
      return false;
    }
    if (!s.WriteArray<FishingKeyValue> (m_listTicket, 14)) {
      return false;
    }
    if (!s.Write (__strDailyQuestDate, 17)) {
      return false;
    }
    if (!s.WriteArray<FishingQuestParam> (m_listQuestParam, 20)) {
      return false;
    }
    if (!s.WriteArray<FishingQuestParam> (m_listQuestDailyParam, 21)) {
      return false;
    }
    if (!s.Write (__strMainAquaID, 23)) {
      return false;
    }
    if (!s.WriteArray<FishingKeyValue> (m_listFirstEnter, 24)) {
      return false;
    }
    if (!s.Write (__iSlotRod, 25)) {
      return false;
    }
    if (!s.Write (__iBoxKey_Copper, 29)) {
      return false;
    }
    if (!s.WriteArray<FishingKeyValue> (m_listFishbook, 30)) {
      return false;
    }
    if (!s.Write (__iBoxKey_Silver, 37)) {
      return false;
    }
    if (!s.Write (__iBoxKey_King, 38)) {
      return false;
    }
    if (!s.WriteClass<FishingQuestCompleteV2> (m_QuestComplete, 40)) {
      return false;
    }
    if (!s.WriteArray<FishingKeyValue> (m_listAchievementComplete, 41)) {
      return false;
    }
    if (!s.WriteArray<FishingKeyValue> (m_listEventComplete, 42)) {
      return false;
    }

    if (!s.Write( __iBuyEnergyCount, 48)) {
      return false;
    }

    if (!s.Write( __bComment, 51)) {
      return false;
    }

    return true;
  }
  
  /// <summary>
  /// Writes each key that Read(JSONObject) reads, with the same key names and value kinds. Numbers
  /// and flags are set directly, strings as strings, and lists and nested objects as JSON arrays
  /// and objects.
  /// </summary>
  public override void Write (JSONObject json)
  {
    {
      // Values are read through the properties, so each key receives the plain value held by its
      // wrapper.
      json.SetField ("m1", m_iLevel);
    }
    {
      json.SetField ("m2", m_iExp);
    }
    {
      json.SetField ("m3", m_iCash);
    }
    {
      json.SetField ("m4", m_iGold);
    }
    {
      // Each list becomes a JSON array with one object per element, filled by the element's own
      // Write. An empty list still writes an empty array under its key.
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listItem) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m5", jsonList);
    }
    {
      // Nested objects are written into a fresh JSON object, which is then set under their key.
      JSONObject jsonEquipment = JSONObject.obj;
      m_equipment.Write (jsonEquipment);
      
      json.SetField ("m6", jsonEquipment);
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listRecord) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m7", jsonList);
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listAchievement) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m9", jsonList);
    }
    {
      json.SetField ("m11", m_iEnergy);
    }
    {
      json.SetField ("m12", m_dateLastTime);
    }
    {
      JSONObject jsonQuests = JSONObject.obj;
      m_quests.Write (jsonQuests);
      
      json.SetField ("m13", jsonQuests);
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listTicket) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m14", jsonList);
    }
    {
      json.SetField ("m17", m_strDailyQuestDate);
    }
    {
      if (DebugSwitch.UserLog) {
      }
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listMissionParam) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m19", jsonList);
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listQuestParam) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m20", jsonList);
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listQuestDailyParam) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m21", jsonList);
    }
    {
      json.SetField ("m23", m_strMainAquaID);
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listFirstEnter) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m24", jsonList);
    }
    {
      json.SetField ("m25", m_iSlotRod);
    }
    {
      json.SetField ("m29", m_iBoxKey_Copper);
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listFishbook) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m30", jsonList);
    }
    {
      json.SetField ("m37", m_iBoxKey_Silver);
    }
    {
      json.SetField ("m38", m_iBoxKey_King);
    }
    {
      JSONObject jsonQuestComplete = JSONObject.obj;
      // Uses the backing field directly; it is the same instance that m_QuestComplete returns.
      __QuestComplete.Write (jsonQuestComplete);

      json.SetField ("m40", jsonQuestComplete);
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listAchievementComplete) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m41", jsonList);
    }
    {
      JSONObject jsonList = JSONObject.arr;
      foreach (var item in m_listEventComplete) {
        JSONObject jsonItem = JSONObject.obj;
        item.Write (jsonItem);
        
        jsonList.Add (jsonItem);
      }
      json.SetField ("m42", jsonList);
    }
    {
      json.SetField ("m43", m_iSignKeeypDay);
    }
    {
      json.SetField ("m44", m_strLastSignDate);
    }
    {
      json.SetField ("m45", m_bFirstChestBuy);
    }
    {
      json.SetField ("m46", m_iFastPayIdx);
    }
    {
      json.SetField ("m47", m_bGiftBuy_GameFail_1);
    }
    {
      json.SetField ("m48", m_bGiftBuy_GameFail_16);
    }
    {
      json.SetField ("m49", m_bFirstStagePresent);
    }
    {
      json.SetField ("m50", m_iBuyEnergyCount);
    }
    {
      json.SetField ("m53", m_bComment);
    }
  }
  
  /// <summary>
  /// The scalar properties get or set the wrapper's val directly and add no range check of their
  /// own.
  /// </summary>
  public string m_dateLastTime {
    get {
      return this.__dateLastTime.val;
    }
    set {
      this.__dateLastTime.val = value;
    }
  }
  /// <summary>
  /// Getter only: callers receive the held equipment object and either change it in place or refill
  /// it with m_equipment_Set.
  /// </summary>
  public FishingEquipment m_equipment {
    get {
      return this.__equipment;
    }
  }
  public int m_iCash {
    get {
      return this.__iCash.val;
    }
    set {
      this.__iCash.val = value;
    }
  }
  public int m_iEnergy {
    get {
      return this.__iEnergy.val;
    }
    set {
      this.__iEnergy.val = value;
    }
  }
  public int m_iExp {
    get {
      return this.__iExp.val;
    }
    set {
      this.__iExp.val = value;
    }
  }
  public int m_iBoxKey_King {
    get {
      return this.__iBoxKey_King.val;
    }
    set {
      this.__iBoxKey_King.val = value;
    }
  }
  public int m_iBoxKey_Silver {
    get {
      return this.__iBoxKey_Silver.val;
    }
    set {
      this.__iBoxKey_Silver.val = value;
    }
  }
  public int m_iBoxKey_Copper {
    get {
      return this.__iBoxKey_Copper.val;
    }
    set {
      this.__iBoxKey_Copper.val = value;
    }
  }
  public int m_iGold {
    get {
      return this.__iGold.val;
    }
    set {
      this.__iGold.val = value;
    }
  }
  public int m_iLevel {
    get {
      return this.__iLevel.val;
    }
    set {
      this.__iLevel.val = value;
    }
  }
  public int m_iSlotRod {
    get {
      return this.__iSlotRod.val;
    }
    set {
      this.__iSlotRod.val = value;
    }
  }
  /// <summary>
  /// List properties return the held BCryptList itself, not a copy, so anything callers add or
  /// remove is exactly what Write and SetCrypt see.
  /// </summary>
  public BCryptList<FishingAchievement> m_listAchievement {
    get {
      return __listAchievement;
    }
  }
  public BCryptList<FishingKeyValue> m_listAchievementComplete {
    get {
      return __listAchievementComplete;
    }
  }
  public BCryptList<FishingKeyValue> m_listEventComplete {
    get {
      return __listEventComplete;
    }
  }
  public BCryptList<FishingKeyValue> m_listFirstEnter {
    get {
      return __listFirstEnter;
    }
  }
  public BCryptList<FishingKeyValue> m_listFishbook {
    get {
      return __listFishbook;
    }
  }
  public BCryptList<FishingItem> m_listItem {
    get {
      return __listItem;
    }
  }
  public BCryptList<FishingQuestParam> m_listQuestDailyParam {
    get {
      return __listQuestDailyParam;
    }
  }
  public BCryptList<FishingQuestParam> m_listQuestParam {
    get {
      return __listQuestParam;
    }
  }
  public BCryptList<FishingRecord> m_listRecord {
    get {
      return __listRecord;
    }
  }
  public BCryptList<FishingKeyValue> m_listTicket {
    get {
      return __listTicket;
    }
  }
  /// <summary>
  /// Getter only; the returned instance is refilled by m_QuestComplete_Set rather than replaced.
  /// </summary>
  public FishingQuestCompleteV2 m_QuestComplete {
    get {
      return __QuestComplete;
    }
  }
  public FishingQuestList m_quests {
    get {
      return __quests;
    }
  }
  public BCryptList<MissionParam> m_listMissionParam {
    get {
      return __listMissionParam;
    }
  }
  public string m_strDailyQuestDate {
    get {
      return this.__strDailyQuestDate.val;
    }
    set {
      this.__strDailyQuestDate.val = value;
    }
  }
  public string m_strMainAquaID {
    get {
      return this.__strMainAquaID.val;
    }
    set {
      this.__strMainAquaID.val = value;
    }
  }
  
  public string m_strLastSignDate {
    get {
      return this.__strLastSignDate.val;
    }
    set {
      this.__strLastSignDate.val = value;
    }
  }

  /// <summary>
  /// Backed by __iSignKeepDay and carried in JSON under key m43.
  /// </summary>
  public int m_iSignKeeypDay {
    get {
      return this.__iSignKeepDay.val;
    }
    set {
      this.__iSignKeepDay.val = value;
    }
  }

  public bool m_bFirstChestBuy {
    get { return this.__bFirstChestBuy.val; }
    set { this.__bFirstChestBuy.val = value; }
  }

  public int m_iFastPayIdx {
    get { return this.__iFastPayIdx.val; }
    set { this.__iFastPayIdx.val = value; }
  }

  public bool m_bGiftBuy_GameFail_1 {
    get { return this.__bGiftBuy_GameFail_1.val; }
    set { this.__bGiftBuy_GameFail_1.val = value; }
  }

  public bool m_bGiftBuy_GameFail_16 {
    get { return this.__bGiftBuy_GameFail_16.val; }
    set { this.__bGiftBuy_GameFail_16.val = value; }
  }

  public bool m_bFirstStagePresent {
    get { return this.__bFirstStagePresent.val; }
    set { this.__bFirstStagePresent.val = value; }
  }

  /// <summary>
  /// Carried as binary tag 48 and JSON key m50.
  /// </summary>
  public int m_iBuyEnergyCount {
    get { return this.__iBuyEnergyCount.val; }
    set { this.__iBuyEnergyCount.val = value; }
  }
    
    /// <summary>
    /// Carried as binary tag 51 and JSON key m53.
    /// </summary>
    public bool m_bComment {
        get { return this.__bComment.val; }
        set { this.__bComment.val = value; }
    }
}
