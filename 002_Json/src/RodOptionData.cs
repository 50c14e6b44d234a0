/*
 * Holds one rod option row read from a Json.Value: a key, three floats and an integer order, each
 * kept in a BCrypt wrapper behind a property. A second constructor copies another instance
 * property by property and then calls LoadSecond.
 */
using System.Reflection;

public class RodOptionData
{
    

	/// <summary>
	/// Field initializers give every instance its own wrapper objects, so a copy made by the second
	/// constructor shares no wrapper with its source.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _key = new BCryptString(true);
	
	public string 		m_strKey 
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_key.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_key.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptFloat _base = new BCryptFloat(true);
	
	public float 		m_fBase
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_base.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_base.val = value;}
	}


	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptFloat _add = new BCryptFloat(true);
	
	public float 		m_fAdd
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_add.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_add.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptFloat _ratio = new BCryptFloat(true);
	
	public float 		m_fRatio
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_ratio.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_ratio.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _order = new BCryptInt(true);
	
	public int 		m_iOrder
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_order.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_order.val = value;}
	}





	public RodOptionData(Json.Value value)
    {
        
        // The key comes from the "RowData" column rather than a column named Key, so the property
        // name and JSON key differ.
        m_strKey = value["RowData"].asString();
        
        // Base, Add and Ratio are read as floats and Order as an int, all stored without any range
        // check.
        m_fBase = value["Base"].asFloat();
        m_fAdd = value["Add"].asFloat();
        m_fRatio = value["Ratio"].asFloat();
        m_iOrder = value["Order"].asInt();
	}

	/// <summary>
	/// Copies through the public properties, so each value is read out of the source's wrapper and
	/// written into this instance's own wrapper.
	/// </summary>
	public RodOptionData(RodOptionData data)
    {
        
        m_strKey = data.m_strKey;
        
        m_fBase =  data.m_fBase;
        m_fAdd =  data.m_fAdd;
        m_fRatio =  data.m_fRatio;
        m_iOrder =  data.m_iOrder;
        // LoadSecond runs after every value is set, so anything added to it would see the copied
        // values; the JSON constructor never calls it.
        LoadSecond();
	}

	public void LoadSecond()
	{		
		
	}


}
