/*
 * Builds one fish's tuning values from a single parsed JSON object. The constructor reads each key
 * and assigns the result to a property. Every property only reads or writes the val member of its
 * own private wrapper field, so the class keeps no plain field for any number or string it
 * exposes. The wrappers are created by field initializers, which C# runs before the constructor
 * body, so each assignment in the constructor already has a wrapper to write into.
 */
using Json;
using UnityEngine;

/// <summary>
/// The only constructor takes a Json Value, and C# adds no parameterless constructor when one is
/// declared, so every instance has to be built from a table row.
/// </summary>
public class FishData
{
	// -------------------------------------------------- //
	// 변수
	// -------------------------------------------------- //
	private BCryptInt m_cryptStamina = new BCryptInt(true);
	/// <summary>
	/// Each wrapper is created with the argument true, the same for every wrapper in this class.
	/// The properties below touch nothing on it except val.
	/// </summary>
	private BCryptInt m_cryptFightingPattern1 = new BCryptInt(true);
	private BCryptInt m_cryptFightingPattern2 = new BCryptInt(true);
	private BCryptInt m_cryptGoldPerGrowthA = new BCryptInt(true);
	private BCryptInt m_cryptGoldPerGrowthB = new BCryptInt(true);
	private BCryptInt m_cryptGoldPerGrowthC = new BCryptInt(true);
	private BCryptInt m_cryptGoldPerGrowthD = new BCryptInt(true);
	private BCryptInt m_cryptGoldPerGrowthS = new BCryptInt(true);
	private BCryptInt m_cryptGoldPerGrowthSS = new BCryptInt(true);
	private BCryptInt m_cryptGoldPerGrowthSSS = new BCryptInt(true);
	private BCryptInt m_cryptGrowthCompleteCash = new BCryptInt(true);
	private BCryptInt m_cryptGrowthMax = new BCryptInt(true);
	private BCryptInt m_cryptGrowthMinute = new BCryptInt(true);
	private BCryptInt m_cryptLandingType = new BCryptInt(true);
	private BCryptInt m_cryptNO = new BCryptInt(true);
	private BCryptInt m_cryptRareRate = new BCryptInt(true);
	private BCryptInt m_cryptZoomInJumpChance = new BCryptInt(true);
	private BCryptInt m_cryptZoomInJumpChanceUp = new BCryptInt(true);
	/// <summary>
	/// The float settings use BCryptFloat, and the string settings after them use BCryptString.
	/// Each property returns its wrapper's val directly, so a wrapper and its property have to
	/// change type together.
	/// </summary>
	private BCryptFloat m_cryptCenterOffsetMax = new BCryptFloat(true);
	private BCryptFloat m_cryptCenterOffsetMin = new BCryptFloat(true);
	private BCryptFloat m_cryptCenterSpeedMax = new BCryptFloat(true);
	private BCryptFloat m_cryptCenterSpeedMin = new BCryptFloat(true);
	private BCryptFloat m_cryptGold = new BCryptFloat(true);
	private BCryptFloat m_cryptGrade1 = new BCryptFloat(true);
	private BCryptFloat m_cryptGrade2 = new BCryptFloat(true);
	private BCryptFloat m_cryptGrade3 = new BCryptFloat(true);
	private BCryptFloat m_cryptGrade4 = new BCryptFloat(true);
	private BCryptFloat m_cryptGrade5 = new BCryptFloat(true);
	private BCryptFloat m_cryptGrade6 = new BCryptFloat(true);
	private BCryptFloat m_cryptGrade7 = new BCryptFloat(true);
	private BCryptFloat m_cryptHalfHeightRatio = new BCryptFloat(true);
	private BCryptFloat m_cryptHalfWidthRatio = new BCryptFloat(true);
	private BCryptFloat m_cryptJerkingFail_1_Ratio = new BCryptFloat(true);
	private BCryptFloat m_cryptJerkingFail_1_RunAwayDist = new BCryptFloat(true);
	private BCryptFloat m_cryptJerkingFail_1_Tension = new BCryptFloat(true);
	private BCryptFloat m_cryptJerkingFail_2_Ratio = new BCryptFloat(true);
	private BCryptFloat m_cryptJerkingFail_2_RunAwayDist = new BCryptFloat(true);
	private BCryptFloat m_cryptJerkingFail_2_Tension = new BCryptFloat(true);
	private BCryptFloat m_cryptJewel = new BCryptFloat(true);
	private BCryptFloat m_cryptJumpPercent = new BCryptFloat(true);
	private BCryptFloat m_cryptMaxJumpTime = new BCryptFloat(true);
	private BCryptFloat m_cryptMaxLength = new BCryptFloat(true);
	private BCryptFloat m_cryptMinJumpTime = new BCryptFloat(true);
	private BCryptFloat m_cryptModelScale = new BCryptFloat(true);
	private BCryptFloat m_cryptMoveOffsetMax = new BCryptFloat(true);
	private BCryptFloat m_cryptMoveOffsetMin = new BCryptFloat(true);
	private BCryptFloat m_cryptMoveSpeedMax = new BCryptFloat(true);
	private BCryptFloat m_cryptMoveSpeedMin = new BCryptFloat(true);
	private BCryptFloat m_cryptMoveStayTimeMax = new BCryptFloat(true);
	private BCryptFloat m_cryptMoveStayTimeMin = new BCryptFloat(true);
	/// <summary>
	/// These hold the textual values the constructor reads: id, category, habitat, model,
	/// modelPatch and silhouette.
	/// </summary>
	private BCryptString m_cryptCategory = new BCryptString(true);
	private BCryptString m_cryptHabitat = new BCryptString(true);
	private BCryptString m_cryptID = new BCryptString(true);
	private BCryptString m_cryptModel = new BCryptString(true);
	private BCryptString m_cryptModelPatch = new BCryptString(true);
	private BCryptString m_cryptSilhouette = new BCryptString(true);
	public System.Collections.Generic.List<int> m_arrCategory;
	
	
	// -------------------------------------------------- //
	// 프로퍼티
	// -------------------------------------------------- //
	public float m_fCenterOffsetMax { get { return m_cryptCenterOffsetMax.val; } set { m_cryptCenterOffsetMax.val = value; } }
	/// <summary>
	/// Properties keep the m_f, m_i and m_str prefixes. Each one returns whatever was last stored
	/// in its wrapper, with no clamping or validation on either get or set.
	/// </summary>
	public float m_fCenterOffsetMin { get { return m_cryptCenterOffsetMin.val; } set { m_cryptCenterOffsetMin.val = value; } }
	public float m_fCenterSpeedMax { get { return m_cryptCenterSpeedMax.val; } set { m_cryptCenterSpeedMax.val = value; } }
	public float m_fCenterSpeedMin { get { return m_cryptCenterSpeedMin.val; } set { m_cryptCenterSpeedMin.val = value; } }
	public float m_fGold { get { return m_cryptGold.val; } set { m_cryptGold.val = value; } }
	public float m_fJewel { get { return m_cryptJewel.val; } set { m_cryptJewel.val = value; } }
	public float m_fGrade1 { get { return m_cryptGrade1.val; } set { m_cryptGrade1.val = value; } }
	public float m_fGrade2 { get { return m_cryptGrade2.val; } set { m_cryptGrade2.val = value; } }
	public float m_fGrade3 { get { return m_cryptGrade3.val; } set { m_cryptGrade3.val = value; } }
	public float m_fGrade4 { get { return m_cryptGrade4.val; } set { m_cryptGrade4.val = value; } }
	public float m_fGrade5 { get { return m_cryptGrade5.val; } set { m_cryptGrade5.val = value; } }
	public float m_fGrade6 { get { return m_cryptGrade6.val; } set { m_cryptGrade6.val = value; } }
	public float m_fGrade7 { get { return m_cryptGrade7.val; } set { m_cryptGrade7.val = value; } }
	/// <summary>
	/// These two are filled from the keys widthRatio and heightRatio, which have no half in them,
	/// so search by key name when tracing a table column to its property.
	/// </summary>
	public float m_fHalfHeightRatio { get { return m_cryptHalfHeightRatio.val; } set { m_cryptHalfHeightRatio.val = value; } }
	public float m_fHalfWidthRatio { get { return m_cryptHalfWidthRatio.val; } set { m_cryptHalfWidthRatio.val = value; } }
	public float m_fJerkingFail_1_Ratio { get { return m_cryptJerkingFail_1_Ratio.val; } set { m_cryptJerkingFail_1_Ratio.val = value; } }
	public float m_fJerkingFail_1_RunAwayDist { get { return m_cryptJerkingFail_1_RunAwayDist.val; } set { m_cryptJerkingFail_1_RunAwayDist.val = value; } }
	public float m_fJerkingFail_1_Tension { get { return m_cryptJerkingFail_1_Tension.val; } set { m_cryptJerkingFail_1_Tension.val = value; } }
	public float m_fJerkingFail_2_Ratio { get { return m_cryptJerkingFail_2_Ratio.val; } set { m_cryptJerkingFail_2_Ratio.val = value; } }
	public float m_fJerkingFail_2_RunAwayDist { get { return m_cryptJerkingFail_2_RunAwayDist.val; } set { m_cryptJerkingFail_2_RunAwayDist.val = value; } }
	public float m_fJerkingFail_2_Tension { get { return m_cryptJerkingFail_2_Tension.val; } set { m_cryptJerkingFail_2_Tension.val = value; } }
	/// <summary>
	/// The jump settings are a percent plus a minimum and maximum time, all kept as floats.
	/// </summary>
	public float m_fJumpPercent { get { return m_cryptJumpPercent.val; } set { m_cryptJumpPercent.val = value; } }
	public float m_fMaxJumpTime { get { return m_cryptMaxJumpTime.val; } set { m_cryptMaxJumpTime.val = value; } }
	public float m_fMaxLength { get { return m_cryptMaxLength.val; } set { m_cryptMaxLength.val = value; } }
	public float m_fMinJumpTime { get { return m_cryptMinJumpTime.val; } set { m_cryptMinJumpTime.val = value; } }
	public float m_fModelScale { get { return m_cryptModelScale.val; } set { m_cryptModelScale.val = value; } }
	public float m_fMoveOffsetMax { get { return m_cryptMoveOffsetMax.val; } set { m_cryptMoveOffsetMax.val = value; } }
	public float m_fMoveOffsetMin { get { return m_cryptMoveOffsetMin.val; } set { m_cryptMoveOffsetMin.val = value; } }
	public float m_fMoveSpeedMax { get { return m_cryptMoveSpeedMax.val; } set { m_cryptMoveSpeedMax.val = value; } }
	public float m_fMoveSpeedMin { get { return m_cryptMoveSpeedMin.val; } set { m_cryptMoveSpeedMin.val = value; } }
	/// <summary>
	/// As with the other Min and Max pairs, nothing in this class checks that Min is not greater
	/// than Max, so a reversed row is kept exactly as read.
	/// </summary>
	public float m_fMoveStayTimeMax { get { return m_cryptMoveStayTimeMax.val; } set { m_cryptMoveStayTimeMax.val = value; } }
	public float m_fMoveStayTimeMin { get { return m_cryptMoveStayTimeMin.val; } set { m_cryptMoveStayTimeMin.val = value; } }
	/// <summary>
	/// m_fStamina is an int property backed by the BCryptInt m_cryptStamina, and the constructor
	/// reads stamina with asInt.
	/// </summary>
	public int m_fStamina { get { return m_cryptStamina.val; } set { m_cryptStamina.val = value; } }
	public int m_iFightingPattern1 { get { return m_cryptFightingPattern1.val; } set { m_cryptFightingPattern1.val = value; } }
	public int m_iFightingPattern2 { get { return m_cryptFightingPattern2.val; } set { m_cryptFightingPattern2.val = value; } }
	/// <summary>
	/// The per-grade gold values are seven separate ints, lettered D, C, B, A, S, SS and SSS, and
	/// each has its own wrapper.
	/// </summary>
	public int m_iGoldPerGrowthA { get { return m_cryptGoldPerGrowthA.val; } set { m_cryptGoldPerGrowthA.val = value; } }
	public int m_iGoldPerGrowthB { get { return m_cryptGoldPerGrowthB.val; } set { m_cryptGoldPerGrowthB.val = value; } }
	public int m_iGoldPerGrowthC { get { return m_cryptGoldPerGrowthC.val; } set { m_cryptGoldPerGrowthC.val = value; } }
	public int m_iGoldPerGrowthD { get { return m_cryptGoldPerGrowthD.val; } set { m_cryptGoldPerGrowthD.val = value; } }
	public int m_iGoldPerGrowthS { get { return m_cryptGoldPerGrowthS.val; } set { m_cryptGoldPerGrowthS.val = value; } }
	public int m_iGoldPerGrowthSS { get { return m_cryptGoldPerGrowthSS.val; } set { m_cryptGoldPerGrowthSS.val = value; } }
	public int m_iGoldPerGrowthSSS { get { return m_cryptGoldPerGrowthSSS.val; } set { m_cryptGoldPerGrowthSSS.val = value; } }
	public int m_iGrowthCompleteCash { get { return m_cryptGrowthCompleteCash.val; } set { m_cryptGrowthCompleteCash.val = value; } }
	public int m_iGrowthMax { get { return m_cryptGrowthMax.val; } set { m_cryptGrowthMax.val = value; } }
	public int m_iGrowthMinute { get { return m_cryptGrowthMinute.val; } set { m_cryptGrowthMinute.val = value; } }
	public int m_iLandingType { get { return m_cryptLandingType.val; } set { m_cryptLandingType.val = value; } }
	/// <summary>
	/// m_iNO comes from the no key and m_strID from id. The class keeps both and does not relate
	/// one to the other.
	/// </summary>
	public int m_iNO { get { return m_cryptNO.val; } set { m_cryptNO.val = value; } }
	public int m_iRareRate { get { return m_cryptRareRate.val; } set { m_cryptRareRate.val = value; } }
	public int m_iZoomInJumpChance { get { return m_cryptZoomInJumpChance.val; } set { m_cryptZoomInJumpChance.val = value; } }
	public int m_iZoomInJumpChanceUp { get { return m_cryptZoomInJumpChanceUp.val; } set { m_cryptZoomInJumpChanceUp.val = value; } }
	public string m_strCategory { get { return m_cryptCategory.val; } set { m_cryptCategory.val = value; } }
	public string m_strHabitat { get { return m_cryptHabitat.val; } set { m_cryptHabitat.val = value; } }
	public string m_strID { get { return m_cryptID.val; } set { m_cryptID.val = value; } }
	public string m_strModel { get { return m_cryptModel.val; } set { m_cryptModel.val = value; } }
	public string m_strModelPatch { get { return m_cryptModelPatch.val; } set { m_cryptModelPatch.val = value; } }
	public string m_strSilhouette { get { return m_cryptSilhouette.val; } set { m_cryptSilhouette.val = value; } }
	
	// -------------------------------------------------- //
	// 함수
	// -------------------------------------------------- //
	public FishData(Value value)
	{
		// Every line reads one key from the same Value and assigns it through a property, so the
		// value lands in that property's wrapper. No assignment reads another property, so
		// reordering these lines does not change the result.
		m_iNO = value["no"].asInt();
		m_strID = value["id"].asString();
		// The key maxlength is all lowercase, unlike the camelCase keys around it. The key string
		// must match the table column exactly.
		m_fMaxLength = value["maxlength"].asFloat();
		m_fHalfWidthRatio = value["widthRatio"].asFloat();
		m_fHalfHeightRatio = value["heightRatio"].asFloat();
		m_iRareRate = value["rareRate"].asInt();
		m_strCategory = value["category"].asString();
		// The stamina key feeds m_fStamina, and the value is taken with asInt rather than asFloat.
		m_fStamina = value["stamina"].asInt();
		m_fMinJumpTime = value["minJumpTime"].asFloat();
		m_fMaxJumpTime = value["maxJumpTime"].asFloat();
		m_fJumpPercent = value["jumpPercent"].asFloat();
		m_fGold = value["gold"].asFloat();
		m_fJewel = value["jewel"].asFloat();
		m_strModel = value["model"].asString();
		m_fModelScale = value["modelScale"].asFloat();
		// The center offset and speed pairs and the move offset and speed pairs below are copied
		// as read, with no ordering check between their Min and Max.
		m_fCenterOffsetMin = value["centerOffsetMin"].asFloat();
		m_fCenterOffsetMax = value["centerOffsetMax"].asFloat();
		m_fCenterSpeedMin = value["centerSpeedMin"].asFloat();
		m_fCenterSpeedMax = value["centerSpeedMax"].asFloat();
		m_fMoveOffsetMin = value["moveOffsetMin"].asFloat();
		m_fMoveOffsetMax = value["moveOffsetMax"].asFloat();
		m_fMoveSpeedMin = value["moveSpeedMin"].asFloat();
		m_fMoveSpeedMax = value["moveSpeedMax"].asFloat();
		// The stay-time pair is loaded from stayTimeMin and stayTimeMax, although the property
		// names carry a Move prefix.
		m_fMoveStayTimeMin = value["stayTimeMin"].asFloat();
		m_fMoveStayTimeMax = value["stayTimeMax"].asFloat();
		// The zoom-in jump values and the two fighting patterns are taken as ints, unlike the
		// float jump settings read above.
		m_iZoomInJumpChance = value["zoomInJumpChance"].asInt();
		m_iZoomInJumpChanceUp = value["zoomInJumpChanceUp"].asInt();
		m_iFightingPattern1 = value["fightingPattern1"].asInt();
		m_iFightingPattern2 = value["fightingPattern2"].asInt();
		m_iLandingType = value["landingType"].asInt();
		// The jerking-fail keys drop the underscores the property names use. For example
		// jerkingFail1Ratio feeds m_fJerkingFail_1_Ratio, and the same pattern holds for Tension,
		// RunAwayDist and the second set.
		m_fJerkingFail_1_Ratio = value["jerkingFail1Ratio"].asFloat();
		m_fJerkingFail_1_Tension = value["jerkingFail1Tension"].asFloat();
		m_fJerkingFail_1_RunAwayDist = value["jerkingFail1RunAwayDist"].asFloat();
		m_fJerkingFail_2_Ratio = value["jerkingFail2Ratio"].asFloat();
		m_fJerkingFail_2_Tension = value["jerkingFail2Tension"].asFloat();
		m_fJerkingFail_2_RunAwayDist = value["jerkingFail2RunAwayDist"].asFloat();
		// The two growth values are ints read from growthMinute and growthMax.
		m_iGrowthMinute = value["growthMinute"].asInt();
		m_iGrowthMax = value["growthMax"].asInt();
		// The gold-per-growth values are read from D up to SSS, the reverse of their field
		// declaration order. The order does not matter, because each line writes a different
		// property.
		m_iGoldPerGrowthD = value["goldPerGrowthD"].asInt();
		m_iGoldPerGrowthC = value["goldPerGrowthC"].asInt();
		m_iGoldPerGrowthB = value["goldPerGrowthB"].asInt();
		m_iGoldPerGrowthA = value["goldPerGrowthA"].asInt();
		m_iGoldPerGrowthS = value["goldPerGrowthS"].asInt();
		m_iGoldPerGrowthSS = value["goldPerGrowthSS"].asInt();
		m_iGoldPerGrowthSSS = value["goldPerGrowthSSS"].asInt();
		// growthCompleteCash is read as an int into m_iGrowthCompleteCash.
		m_iGrowthCompleteCash = value["growthCompleteCash"].asInt();
		// The three asset and habitat strings are stored through their BCryptString wrappers like
		// the other strings.
		m_strModelPatch = value["modelPatch"].asString();
		m_strSilhouette = value["silhouette"].asString();
		m_strHabitat = value["habitat"].asString();
		// The seven grade values are kept as floats and are read last. Each one is assigned on its
		// own line from its own key.
		m_fGrade1 = value["grade1"].asFloat();
		m_fGrade2 = value["grade2"].asFloat();
		m_fGrade3 = value["grade3"].asFloat();
		m_fGrade4 = value["grade"].asFloat();
		m_fGrade5 = value["grade5"].asFloat();
		m_fGrade6 = value["grade6"].asFloat();
		m_fGrade7 = value["grade7"].asFloat();
	}
}
