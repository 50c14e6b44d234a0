/*
 * Holds one achievement record read from a JSON object. Each of its eleven values lives in a
 * BCryptString or BCryptInt field, and a public property of the same meaning reads and writes that
 * field's val. The constructor fills every value through these property setters, so the wrapper
 * objects must already exist when it runs.
 */
using UnityEngine;

public class AchievementData 
{
	/// <summary>
	/// Field initializers run before the constructor body, so each wrapper is already created when
	/// the property setters below write into it.
	/// </summary>
	private BCryptString m_cryptID = new BCryptString(true);
	private BCryptString m_cryptID01 = new BCryptString(true);
	private BCryptString m_cryptID02 = new BCryptString(true);
	private BCryptInt m_cryptPoint = new BCryptInt(true);
	private BCryptString m_cryptCategory = new BCryptString(true);
	private BCryptString m_cryptCondition = new BCryptString(true);
	private BCryptString m_cryptTarget = new BCryptString(true);
	private BCryptInt m_cryptTargetParam = new BCryptInt(true);
	private BCryptString m_cryptRewardItemID = new BCryptString(true);
	private BCryptInt m_cryptRewardItemCnt = new BCryptInt(true);

	private BCryptString m_cryptAppleId = new BCryptString(true);

	public AchievementData(Json.Value value)
	{
		// Each value is read by an exact key name with asString or asInt; a key spelled
		// differently here leaves the mapping to the JSON text broken.
		m_strID = value["id"].asString();
		m_strID01 = value["id01"].asString();
		m_strID02 = value["id02"].asString();
		m_iPoint = value["point"].asInt();
		m_strCategory = value["category"].asString();
		m_strCondition = value["condition"].asString();
		m_strTarget = value["target"].asString();
		m_iTargetParam = value["targetParam"].asInt();
		m_strRewardItemID = value["rewardItemID"].asString();
		m_iRewardItemCnt = value["rewardItemCnt"].asInt();

		m_strAppleId = value["appleId"].asString();
	}

	/// <summary>
	/// Despite the m_ prefix these are public properties with no plain backing field; the only
	/// storage is the matching wrapper's val.
	/// </summary>
	public int m_iPoint
	{
		get { return m_cryptPoint.val; }
		set { m_cryptPoint.val = value; }
	}

	public int m_iRewardItemCnt
	{
		get { return m_cryptRewardItemCnt.val; }
		set { m_cryptRewardItemCnt.val = value; }
	}

	public int m_iTargetParam
	{
		get { return m_cryptTargetParam.val; }
		set { m_cryptTargetParam.val = value; }
	}

	public string m_strCategory
	{
		get { return m_cryptCategory.val; }
		set { m_cryptCategory.val = value; }
	}

	public string m_strCondition
	{
		get { return m_cryptCondition.val; }
		set { m_cryptCondition.val = value; }
	}

	public string m_strID01
	{
		get { return m_cryptID01.val; }
		set { m_cryptID01.val = value; }
	}

	public string m_strID02
	{
		get { return m_cryptID02.val; }
		set { m_cryptID02.val = value; }
	}

	public string m_strID
	{
		get { return m_cryptID.val; }
		set { m_cryptID.val = value; }
	}

	public string m_strRewardItemID
	{
		get { return m_cryptRewardItemID.val; }
		set { m_cryptRewardItemID.val = value; }
	}

	public string m_strTarget
	{
		get { return m_cryptTarget.val; }
		set { m_cryptTarget.val = value; }
	}

	public string m_strAppleId
	{
		get { return m_cryptAppleId.val; }
		set { m_cryptAppleId.val = value; }
	}
}
