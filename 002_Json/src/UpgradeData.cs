/*
 * Holds one upgrade step from a Json.Value: the step number and two float bonuses, each in a
 * BCrypt wrapper behind a property. The copy constructor copies the three values and then calls
 * LoadSecond.
 */
using System.Reflection;

public class UpgradeData
{
    

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _step = new BCryptInt(true);

	public int 		m_iStep
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_step.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_step.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptFloat _bonusDamage = new BCryptFloat(true);

	public float 		m_fBonusDamage
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_bonusDamage.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_bonusDamage.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptFloat _bonusPrice = new BCryptFloat(true);

	public float 		m_fBonusPrice
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return 	_bonusPrice.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        set { 			_bonusPrice.val = value; }
	}


	public UpgradeData(Json.Value value)
        {
            
            // Step is read as an int and the bonuses as floats, stored as read with no check that
            // steps are positive or unique.
            m_iStep = value["Step"].asInt();
            m_fBonusDamage = value["BonusDamage"].asFloat();
            m_fBonusPrice = value["BonusPrice"].asFloat();
        }

	/// <summary>
	/// Copies through the properties, so the new instance has its own wrappers holding the same
	/// three values as the source.
	/// </summary>
	public UpgradeData(UpgradeData data)
        {
            
            m_iStep = data.m_iStep;
            m_fBonusDamage = data.m_fBonusDamage;
            m_fBonusPrice = data.m_fBonusPrice;
            // As in RodOptionData, LoadSecond is called only from the copy constructor, after all
            // values are set.
            LoadSecond();
	}

	public void LoadSecond()
	{

	}
}
