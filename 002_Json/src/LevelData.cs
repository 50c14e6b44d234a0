/*
 * Holds one level row read from a JSON object: the level number, two experience values and two
 * float values. Each is kept in its own BCrypt holder behind a forwarding property.
 */
using UnityEngine;

using Json;

public class LevelData
{
	// 4번
	private BCryptFloat m_cryptLvDamage = new BCryptFloat(true);

	// 5번
	private BCryptFloat m_cryptLvLineLength = new BCryptFloat(true);

	private BCryptInt m_cryptLevel = new BCryptInt(true);

	// 1번
	private BCryptInt m_cryptNeedExpToNextLv = new BCryptInt(true);

	// 2번
	private BCryptInt m_cryptNeedExpToThisLv = new BCryptInt(true);

	/// <summary>
	/// The field initializers have already built the holders, so each setter call here stores
	/// straight into one. The reads can run in any order.
	/// </summary>
	public LevelData(Value value)
	{
		// 0번
		this.m_iLevel = value["m_iLevel"].asInt();

		// 1번
		this.m_iNeedExpToNextLv = value["m_iNeedExpToNextLv"].asInt();

		// 2번
		this.m_iNeedExpToThisLv = value["m_iNeedExpToThisLv"].asInt();

		// 4번
		this.m_fLvDamage = value["m_fLvDamage"].asFloat();

		// 5번
		this.m_fLvLineLength = value["m_fLvLineLength"].asFloat();

	}

	public float m_fLvDamage
	{
		get { return m_cryptLvDamage.val; }
		set { m_cryptLvDamage.val = value; }
	}

	public float m_fLvLineLength
	{
		get { return m_cryptLvLineLength.val; }
		set { m_cryptLvLineLength.val = value; }
	}

	public int m_iLevel
	{
		get { return m_cryptLevel.val; }
		set { m_cryptLevel.val = value; }
	}

	public int m_iNeedExpToNextLv
	{
		get { return m_cryptNeedExpToNextLv.val; }
		set { m_cryptNeedExpToNextLv.val = value; }
	}

	public int m_iNeedExpToThisLv
	{
		get { return m_cryptNeedExpToThisLv.val; }
		set { m_cryptNeedExpToThisLv.val = value; }
	}
}
