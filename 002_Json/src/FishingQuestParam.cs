/*
 * Pairs a quest ID with a parameter string, both held in BCryptString wrappers, and exposes the ID
 * as Key. It writes binary with the quest ID at tag 1 and the parameter at tag 2, mirrors that
 * pairing in JSON, and Set copies from another instance, calling SetCrypt again when IsCrypt is
 * true.
 */
using UnityEngine;

public class FishingQuestParam : BProtocolBase {
	
	/// <summary>
	/// Read-only alias that returns the same value as m_strQuestID.
	/// </summary>
	public string Key {
		get { return m_strQuestID; }
	}
	public string m_strParam { 
		get { return param.val; }
		set { param.val = value; }	
	}
	public string m_strQuestID { 
		get { return questID.val; }
		set { questID.val = value; }	
	}

	private BCryptString param;     //m_strParam
	private BCryptString questID;     //m_strQuestID

	public FishingQuestParam() {
		param = new BCryptString();
		questID = new BCryptString();
	}


	public override ushort PacketID() { return 0; }

	/// <summary>
	/// The quest ID comes first even though param is declared first. The order and tags here must
	/// match Write.
	/// </summary>
	public override bool Read(BProtocolStreamRead s) {
		if(!s.Read(questID, 1)) { return false; }//m_strQuestID = string
		if(!s.Read(param, 2)) { return false; }//m_strParam = string
		return true;
	}

	public override bool Write(BProtocolStreamWrite s) {
		if(!s.Write(questID, 1)) { return false; }//m_strQuestID = string
		if(!s.Write(param, 2)) { return false; }//m_strParam = string
		return true;
	}

	public override void SetCrypt() {
		base.SetCrypt();
		questID.SetCrypt();
		param.SetCrypt();
	}

	public override void Read( JSONObject json ) {
		m_strQuestID = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4280)].str; //m_strQuestID
		m_strParam = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4374)].str; //m_strParam
	}

	public override void Write( JSONObject json ) {
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4280), m_strQuestID); //m_strQuestID
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4374), m_strParam); //m_strParam
	}

	/// <summary>
	/// Copies both strings from v, then reruns SetCrypt only if this instance's IsCrypt is true.
	/// </summary>
	public void Set( FishingQuestParam v ) {
		questID.val = v.m_strQuestID;
		param.val = v.m_strParam;
		if(IsCrypt) { 
			this.SetCrypt();
		}
	}

}
