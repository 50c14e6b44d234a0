/*
 * Carries three daily-date strings, each kept in a BCryptString behind a property. It moves them
 * through a tagged binary stream with tags 1 to 3, through a JSONObject, or by copying from
 * another instance with Set. Set calls SetCrypt again after the copy when IsCrypt is true.
 */
using UnityEngine;

public class FishingQuestCompleteV2 : BProtocolBase {
	
	public string m_strDailyDate1 { 
		get { return dailyDate1.val; }
		set { dailyDate1.val = value; }	
	}
	public string m_strDailyDate2 { 
		get { return dailyDate2.val; }
		set { dailyDate2.val = value; }	
	}
	public string m_strDailyDate3 { 
		get { return dailyDate3.val; }
		set { dailyDate3.val = value; }	
	}

	private BCryptString dailyDate1;     //m_strDailyDate1
	private BCryptString dailyDate2;     //m_strDailyDate2
	private BCryptString dailyDate3;     //m_strDailyDate3

	public FishingQuestCompleteV2() {
		dailyDate1 = new BCryptString();
		dailyDate2 = new BCryptString();
		dailyDate3 = new BCryptString();
	}


	public override ushort PacketID() { return 0; }

	/// <summary>
	/// Reads the three strings in tag order 1, 2 and 3. The first failure returns false, leaving
	/// any earlier strings already replaced.
	/// </summary>
	public override bool Read(BProtocolStreamRead s) {
		if(!s.Read(dailyDate1, 1)) { return false; }//m_strDailyDate1 = string
		if(!s.Read(dailyDate2, 2)) { return false; }//m_strDailyDate2 = string
		if(!s.Read(dailyDate3, 3)) { return false; }//m_strDailyDate3 = string
		return true;
	}

	public override bool Write(BProtocolStreamWrite s) {
		if(!s.Write(dailyDate1, 1)) { return false; }//m_strDailyDate1 = string
		if(!s.Write(dailyDate2, 2)) { return false; }//m_strDailyDate2 = string
		if(!s.Write(dailyDate3, 3)) { return false; }//m_strDailyDate3 = string
		return true;
	}

	public override void SetCrypt() {
		base.SetCrypt();
		dailyDate1.SetCrypt();
		dailyDate2.SetCrypt();
		dailyDate3.SetCrypt();
	}

	/// <summary>
	/// The keys come from d5FgyTfAel indexes that JSON Write pairs with the same fields, and each
	/// value is taken from .str.
	/// </summary>
	public override void Read( JSONObject json ) {
		m_strDailyDate1 = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4280)].str; //m_strDailyDate1
		m_strDailyDate2 = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4374)].str; //m_strDailyDate2
		m_strDailyDate3 = json[xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4288)].str; //m_strDailyDate3
	}

	public override void Write( JSONObject json ) {
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4280), m_strDailyDate1); //m_strDailyDate1
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4374), m_strDailyDate2); //m_strDailyDate2
		json.SetField( xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4288), m_strDailyDate3); //m_strDailyDate3
	}

	/// <summary>
	/// Copies values through v's properties into this object's own wrappers, so the two instances
	/// never share wrappers. SetCrypt reruns only when this object's IsCrypt is true, and only
	/// after all three values are in place.
	/// </summary>
	public void Set( FishingQuestCompleteV2 v ) {
		dailyDate1.val = v.m_strDailyDate1;
		dailyDate2.val = v.m_strDailyDate2;
		dailyDate3.val = v.m_strDailyDate3;
		if(IsCrypt) { 
			this.SetCrypt();
		}
	}

}
