/*
 * Holds one localized text row from a Json.Value: a lookup key plus ten language columns, each in
 * a BCryptString wrapper behind a property. Unlike the other data classes here, every wrapper in
 * this class is created with false. A copy constructor duplicates all eleven values property by
 * property.
 */
using System.Reflection;

public class StringData
{
    

	/// <summary>
	/// The wrappers here pass false while the other data classes pass true; the flag's effect is
	/// defined in BCryptString, so a newly added language should pass false like the rest.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _key = new BCryptString(false);
	
	public string 		m_strKey 
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_key.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_key.val = value;}
	}

	/// <summary>
	/// Each language follows the same pattern: a wrapper field, a property over its val, a read in
	/// the JSON constructor and a line in the copy constructor. Adding a language needs all four,
	/// or copies will not carry it.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _zhHans = new BCryptString(false);
	
	public string 		m_strZhHans
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_zhHans.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_zhHans.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _english = new BCryptString(false);
	
	public string 		m_strEnglish
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_english.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_english.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _traHans = new BCryptString(false);
	
	public string 		m_strTraHans
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_traHans.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_traHans.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _japanese = new BCryptString(false);
	
	public string 		m_strJapanese
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_japanese.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_japanese.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _russian = new BCryptString(false);
	
	public string 		m_strRussian
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_russian.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_russian.val = value;}
	}

	/// <summary>
	/// Member and key both use the spelling Franch, so the JSON column must carry exactly that name
	/// for this value to load.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _franch = new BCryptString(false);
	
	public string 		m_strFranch
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_franch.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_franch.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _german = new BCryptString(false);
	
	public string 		m_strGerman
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_german.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_german.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _spanish = new BCryptString(false);
	
	public string 		m_strSpanish
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_spanish.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_spanish.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _portuguese = new BCryptString(false);
	
	public string 		m_strPortuguese
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_portuguese.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_portuguese.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _indonesia = new BCryptString(false);
	
	public string 		m_strIndonesia
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_indonesia.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_indonesia.val = value;}
	}





	/// <summary>
	/// Each key matches its property name without the m_str prefix, so "ZhHans" fills m_strZhHans.
	/// The reads run in a different order from the declarations, which has no effect because each
	/// read is independent.
	/// </summary>
	public StringData(Json.Value value)
    {
        
        m_strKey = value["Key"].asString();
        
        m_strZhHans = value["ZhHans"].asString();
        m_strEnglish = value["English"].asString();
        m_strTraHans = value["TraHans"].asString();
        m_strJapanese = value["Japanese"].asString();
        m_strRussian = value["Russian"].asString();
        m_strGerman = value["German"].asString();
        m_strFranch = value["Franch"].asString();
        m_strSpanish = value["Spanish"].asString();
        m_strPortuguese = value["Portuguese"].asString();
        m_strIndonesia = value["Indonesia"].asString();
	}

	/// <summary>
	/// Copies all eleven values through the properties into this instance's own wrappers; unlike
	/// the copy constructors in RodOptionData and UpgradeData, it calls no follow-up method.
	/// </summary>
	public StringData(StringData data)
    {
        
        m_strKey = data.m_strKey;
        
        m_strZhHans = data.m_strZhHans;
        m_strEnglish = data.m_strEnglish;
        m_strTraHans = data.m_strTraHans;
        m_strJapanese = data.m_strJapanese;
        m_strRussian = data.m_strRussian;
        m_strGerman = data.m_strGerman;
        m_strFranch = data.m_strFranch;
        m_strSpanish = data.m_strSpanish;
        m_strPortuguese = data.m_strPortuguese;
        m_strIndonesia = data.m_strIndonesia;
	}





}
