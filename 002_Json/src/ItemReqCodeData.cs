/*
 * Holds ten strings read from the keys InvitaCode1 through InvitaCode10 of a Json.Value, each kept
 * in its own BCryptString wrapper and exposed through a string property with the same number. The
 * constructor creates all ten wrappers, then assigns the strings in key order through the property
 * setters.
 */
using UnityEngine;

public class ItemReqCodeData
{
	/// <summary>
	/// Ten separate fields rather than an array, so adding an eleventh code means a new field, a
	/// new wrapper creation, a new key read and a new property.
	/// </summary>
	private BCryptString m_encInvitaCode1;
	private BCryptString m_encInvitaCode2;
	private BCryptString m_encInvitaCode3;
	private BCryptString m_encInvitaCode4;
	private BCryptString m_encInvitaCode5;
	private BCryptString m_encInvitaCode6;
	private BCryptString m_encInvitaCode7;
	private BCryptString m_encInvitaCode8;
	private BCryptString m_encInvitaCode9;
	private BCryptString m_encInvitaCode10;

	public ItemReqCodeData( Json.Value value )
	{
		// The wrappers are created first because each property setter writes into its wrapper and
		// would throw a NullReferenceException on a null one.
		m_encInvitaCode1 = new BCryptString( true );
		m_encInvitaCode2 = new BCryptString( true );
		m_encInvitaCode3 = new BCryptString( true );
		m_encInvitaCode4 = new BCryptString( true );
		m_encInvitaCode5 = new BCryptString( true );
		m_encInvitaCode6 = new BCryptString( true );
		m_encInvitaCode7 = new BCryptString( true );
		m_encInvitaCode8 = new BCryptString( true );
		m_encInvitaCode9 = new BCryptString( true );
		m_encInvitaCode10 = new BCryptString( true );

		// Each numbered key fills the property with the same number, for example
		// value["InvitaCode3"] goes to m_strInvitaCode3, and all ten are read with asString.
		m_strInvitaCode1 = value[ "InvitaCode1" ].asString();
		m_strInvitaCode2 = value[ "InvitaCode2" ].asString();
		m_strInvitaCode3 = value[ "InvitaCode3" ].asString();
		m_strInvitaCode4 = value[ "InvitaCode4" ].asString();
		m_strInvitaCode5 = value[ "InvitaCode5" ].asString();
		m_strInvitaCode6 = value[ "InvitaCode6" ].asString();
		m_strInvitaCode7 = value[ "InvitaCode7" ].asString();
		m_strInvitaCode8 = value[ "InvitaCode8" ].asString();
		m_strInvitaCode9 = value[ "InvitaCode9" ].asString();
		m_strInvitaCode10 = value[ "InvitaCode10" ].asString();
	}

	/// <summary>
	/// Each property forwards get and set to its wrapper's val, so the wrapper holds the only copy
	/// of each code.
	/// </summary>
	public string m_strInvitaCode1 { get { return m_encInvitaCode1.val; } set { m_encInvitaCode1.val = value; } }
	public string m_strInvitaCode2 { get { return m_encInvitaCode2.val; } set { m_encInvitaCode2.val = value; } }
	public string m_strInvitaCode3 { get { return m_encInvitaCode3.val; } set { m_encInvitaCode3.val = value; } }
	public string m_strInvitaCode4 { get { return m_encInvitaCode4.val; } set { m_encInvitaCode4.val = value; } }
	public string m_strInvitaCode5 { get { return m_encInvitaCode5.val; } set { m_encInvitaCode5.val = value; } }
	public string m_strInvitaCode6 { get { return m_encInvitaCode6.val; } set { m_encInvitaCode6.val = value; } }
	public string m_strInvitaCode7 { get { return m_encInvitaCode7.val; } set { m_encInvitaCode7.val = value; } }
	public string m_strInvitaCode8 { get { return m_encInvitaCode8.val; } set { m_encInvitaCode8.val = value; } }
	public string m_strInvitaCode9 { get { return m_encInvitaCode9.val; } set { m_encInvitaCode9.val = value; } }
	public string m_strInvitaCode10 { get { return m_encInvitaCode10.val; } set { m_encInvitaCode10.val = value; } }
}
