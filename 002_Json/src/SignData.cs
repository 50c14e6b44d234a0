/*
 * Holds one sign-in reward row from a Json.Value: reward id, reward count, a day string and a
 * level, each in a BCrypt wrapper behind a property. m_iDay derives a number from the day string
 * each time it is read.
 */
using System;
using System.Reflection;

public class SignData
{
    

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _rewardId = new BCryptString(true);
	
	public string 		m__RewardId 
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_rewardId.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_rewardId.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _rewardCount = new BCryptInt(true);
	
	public int 		m__RewardCount
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_rewardCount.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_rewardCount.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _day = new BCryptString(true);
	
	public string 		m__Day
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_day.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_day.val = value;}
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _level = new BCryptInt(true);
	
	public int 		m__Level
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_level.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_level.val = value;}
	}



	/// <summary>
	/// Drops the first four characters and converts the rest to a 16-bit integer, so "abcd7" gives
	/// 7. It throws when the string has four characters or fewer, when the remainder is not
	/// numeric, or when the value falls outside the Int16 range. A null day string fails at
	/// Substring.
	/// </summary>
	public int		m_iDay			{ get { return Convert.ToInt16( m__Day.Substring(4)) ; } }

	/// <summary>
	/// Day is read as a string and not checked here, so a malformed value only surfaces when m_iDay
	/// is read.
	/// </summary>
	public SignData(Json.Value value)
    {
        
        m__RewardId = value["RewardId"].asString();
        
        m__RewardCount = value["RewardCount"].asInt();
        m__Day = value["Day"].asString();
        m__Level = value["Level"].asInt();
	}









}
