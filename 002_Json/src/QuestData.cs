/*
 * Holds one quest definition built from a Json.Value: identity, type, description, rewards, repeat
 * rule, start and performance conditions, chain links, level range and a probability. Each scalar
 * sits in a BCryptString or BCryptInt field and is exposed through a property that reads or writes
 * that wrapper's val. The constructor fills every such property from a fixed JSON key. Five public
 * reward lists are declared beside them and are not filled by the constructor.
 */
using System.Collections.Generic;
using System.Reflection;

public class QuestData
{
    

	/// <summary>
	/// Every wrapper in this class is created with true; what the flag does is defined by the
	/// BCrypt types, so a new field should pass the same value to match the rest.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _id = new BCryptString(true);

	// 퀘스트 id
	public string 		m_strID
	{
		// Accessors are marked for aggressive inlining, so reading a property is meant to cost
		// little more than reading the wrapper's val directly.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_id.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_id.val = value; }
	}

	/// <summary>
	/// The type is kept as a plain int; the constructor copies QuestType as read and does not check
	/// it against the listed codes.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _type = new BCryptInt(true);

	// 퀘스트 타입 1:마을퀘스트 2:일반퀘스트 3:반복퀘스트 4:변수퀘스트
	public int 		m_iType
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_type.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_type.val = value; }
	}

	/// <summary>
	/// The description is stored exactly as asString returns it; no trimming or substitution
	/// happens in this class.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _desc = new BCryptString(true);

	// 퀘스트 내용
	public string 		m_strDesc
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_desc.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_desc.val = value; }
	}

	/// <summary>
	/// The exp, gold and shell rewards are read from separate keys and held independently, so a
	/// quest can set any mix of them and none is required to be non-zero here.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _rewardExp = new BCryptInt(true);

	// 퀘스트 완료시 보상 경험치
	public int 		m_iRewardExp
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_rewardExp.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_rewardExp.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _rewardGold = new BCryptInt(true);

	// 퀘스트 완료시 보상 골드
	public int 		m_iRewardGold
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_rewardGold.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_rewardGold.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _rewardShell = new BCryptInt(true);

	// 퀘스트 완료시 보상 조개
	public int 		m_iRewardShell
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_rewardShell.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_rewardShell.val = value; }
	}

	/// <summary>
	/// The reward item and its parameter stay as the raw strings from the data; the constructor
	/// does not split them into the list fields below.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _rewardItem = new BCryptString(true);

	// 퀘스트 완료시 보상 아이템
	public string 		m__RewardItem
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_rewardItem.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_rewardItem.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _rewardItemParam = new BCryptString(true);

	// 퀘스트 완료시 보상 아이템 파라미터
	public string 		m__RewardItemParam
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_rewardItemParam.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_rewardItemParam.val = value; }
	}

	/// <summary>
	/// The repeat interval is kept as a string even though it holds a number, so callers must parse
	/// it before using it as a duration.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _repeat = new BCryptString(true);

	// 걍되푸리 = 0 - 최초 한번만 , 매일 = 24000 , 주간 = 604800 , 월간 = 2592000
	public string 		m_strRepeat
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_repeat.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_repeat.val = value; }
	}

	/// <summary>
	/// The prerequisite is held as text; PrevQuestID and NextQuestID further down link quests into
	/// a chain by id.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _condition = new BCryptString(true);

	// 퀘스트 수행 조건 - 선행퀘스트
	public string 		m_strCondition
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_condition.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_condition.val = value; }
	}

	/// <summary>
	/// NPC and Map are text ids read from the "NPC" and "Map" keys; this class only holds them and
	/// does not look them up.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _npc = new BCryptString(true);

	// 퀘스트 주 NPC
	public string 		m_strNPC
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_npc.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_npc.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _map = new BCryptString(true);

	// 맵
	public string 		m_strMap
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_map.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_map.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _category = new BCryptString(true);

	// 퀘스트 퍼포먼스 대상 카테고리
	public string 		m_strCategory
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_category.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_category.val = value; }
	}

	/// <summary>
	/// The three Perform fields together describe the required action. PerformParam is kept as a
	/// string even where it stands for a count, so any numeric comparison needs a parse first.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _performCondition = new BCryptString(true);

	// 퀘스트 수행 조건 - 퀘스트 퍼포먼스 카테고리
	public string 		m_strPerformCondition
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_performCondition.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_performCondition.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _performTarget = new BCryptString(true);

	// 퀘스트 수행 조건 - 퀘스트 퍼포먼스 대상 카테고리
	public string 		m_strPerformTarget
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_performTarget.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_performTarget.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _performParam = new BCryptString(true);

	// 퀘스트 수행 조건 - 퀘스트 퍼포먼스 킬수
	public string 		m_strPerformParam
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_performParam.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_performParam.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _completeByCash = new BCryptInt(true);

	// 퀘스트 해금에 필요한 캐쉬양
	public int 		m_iCompleteByCash
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_completeByCash.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_completeByCash.val = value; }
	}

	/// <summary>
	/// Previous and next ids link quests in both directions, and nothing here checks that the two
	/// sides of a link agree.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _prevQuestID = new BCryptString(true);

	// 이전 퀘스트 id
	public string 		m_strPrevQuestID
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_prevQuestID.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_prevQuestID.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _nextQuestID = new BCryptString(true);

	// 다음 퀘스트 id
	public string 		m_strNextQuestID
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_nextQuestID.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_nextQuestID.val = value; }
	}

	/// <summary>
	/// Minimum and maximum level are copied as read, with no check here that the minimum does not
	/// exceed the maximum.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _minLevel = new BCryptInt(true);

	// 퀘스트 시작시 캐릭터의 최소 레벨
	public int 		m_iMinLevel
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_minLevel.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_minLevel.val = value; }
	}

	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _maxLevel = new BCryptInt(true);

	// 퀘스트 시작시 캐릭터의 최대 레벨
	public int 		m_iMaxLevel
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_maxLevel.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_maxLevel.val = value; }
	}

	/// <summary>
	/// Several clear criteria share this one string, so its format has to be parsed by whoever
	/// reads it.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptString _complete = new BCryptString(true);

	// 퀘스트 클리어 조건 : 사냥 횟수, 몬스터 종류, 몬스터 숫자, 레벨
	public string 		m_strComplete
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_complete.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_complete.val = value; }
	}

	/// <summary>
	/// The probability is an int, so a fractional chance cannot be held here; its scale is whatever
	/// the data uses.
	/// </summary>
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	BCryptInt _probablity = new BCryptInt(true);

	// 퀘스트 요정 발견 확률
	public int 		m_iProbablity
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		get { return 	_probablity.val; 	}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		set { 			_probablity.val = value; }
	}

	/// <summary>
	/// Unlike the scalars, these five lists are plain public fields with no wrapper, and they stay
	/// null until other code assigns them.
	/// </summary>
	public List<string>			 	m_arrRewardItem;
	public List<int>			 	m_arrRewardItemParam;
	public List<string>			 	m_arrRewardSelectItem;
	public List<int>			 	m_arrRewardSelectItemNumber;
	public List<int>			 	m_arrRewardSelectItemParam;
	


	/// <summary>
	/// Reads every scalar from a fixed key. Several property names differ from their keys: m_strID
	/// comes from "QuestID", m_iType from "QuestType" and m_strDesc from "Desc". Renaming a
	/// property therefore does not change which key is read.
	/// </summary>
	public QuestData(Json.Value value)
    {
        m_strID = value["QuestID"].asString();
        // Numeric keys go through asInt and text keys through asString to match each property's
        // type, so changing a property's type means changing its reader here too.
        m_iType = value["QuestType"].asInt();
        m_strDesc = value["Desc"].asString();
        m_iRewardExp = value["RewardExp"].asInt();
        m_iRewardGold = value["RewardGold"].asInt();
        m_iRewardShell = value["RewardShell"].asInt();
        m__RewardItem = value["RewardItem"].asString();
        m__RewardItemParam = value["RewardItemParam"].asString();
        // Repeat is read with asString, so the numeric interval remains text after loading.
        m_strRepeat = value["Repeat"].asString();
        m_strCondition = value["Condition"].asString();
        m_strNPC = value["NPC"].asString();
        m_strMap = value["Map"].asString();
        m_strCategory = value["Category"].asString();
        m_strPerformCondition = value["PerformCondition"].asString();
        m_strPerformTarget = value["PerformTarget"].asString();
        m_strPerformParam = value["PerformParam"].asString();
        m_iCompleteByCash = value["CompleteByCash"].asInt();
        m_strPrevQuestID = value["PrevQuestID"].asString();
        m_strNextQuestID = value["NextQuestID"].asString();
        m_iMinLevel = value["MinLevel"].asInt();
        m_iMaxLevel = value["MaxLevel"].asInt();
        m_strComplete = value["Complete"].asString();
        // Key and property share the spelling "Probablity"; the key must stay exactly as the data
        // spells it, or this value will come from a different key.
        m_iProbablity = value["Probablity"].asInt();
	}
}
