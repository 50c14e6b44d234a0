/*
 * Holds one present entry read from a Json.Value: a map id, a reward id and two boss ratios, each
 * kept in a BCrypt wrapper field and reached through a property that reads or writes the wrapper's
 * val.
 */
using System.Reflection;

public class PresentData
{
    

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _mapId = new BCryptString(true);

	// 지역 ID
	public string 		m_MapId
	{
		// Both accessors carry AggressiveInlining, a hint asking the JIT to inline them so a
		// property read costs about the same as reading the wrapper's val.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_mapId.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_mapId.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _rewardId = new BCryptString(true);

	public string 		m_RewardId
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_rewardId.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_rewardId.val = value; }
	}

	/// <summary>
	/// The two ratios sit in BCryptFloat wrappers while the ids use BCryptString, so each
	/// property's type follows its wrapper's val.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptFloat _bossRatioOriginal = new BCryptFloat(true);

	// 선물 (보스 등장 시 이벤트 보상이 생성될 확률)
	public float 		m_BossRatioOriginal
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_bossRatioOriginal.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_bossRatioOriginal.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptFloat _bossRatioAddition = new BCryptFloat(true);

	// 보스 추가 등장(낚시포인트마다 상승*낚시병증가에 따른)%
	public float 		m_BossRatioAddition
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_bossRatioAddition.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_bossRatioAddition.val = value; }
	}



	/// <summary>
	/// Reads four keys by exact name: MapId, RewardId, BossRatioOriginal and BossRatioAddition. The
	/// key spelling must match the source data.
	/// </summary>
	public PresentData(Json.Value value)
    {
        m_MapId = value["MapId"].asString();
        m_RewardId = value["RewardId"].asString();
        
        // Both ratios arrive through asFloat and are stored as read, with no clamping or scaling
        // here.
        m_BossRatioOriginal = value["BossRatioOriginal"].asFloat();
        m_BossRatioAddition = value["BossRatioAddition"].asFloat();
	}
}
