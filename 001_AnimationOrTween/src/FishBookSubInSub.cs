/*
 * A single fish slot in the collection view. Awake looks up the slot's icon, grade sprite and name
 * label by child name, and a click on the background calls whatever m_delClickFish the owning row
 * has set.
 */
using UnityEngine;

/// <summary>
/// Description : 图鉴에 들어가는 하나의 항목.
/// </summary>
public class FishBookSubInSub : IViewItem
{
	[System.NonSerialized]
	public UISprite m_sprBg;

	[System.NonSerialized]
	public UISprite m_sprFishIcon;

	[System.NonSerialized]
	public UISprite m_sprGrade;

	[System.NonSerialized]
	public UISprite m_sprGradeBg;

	[System.NonSerialized]
	public UILabel m_lblFishName;

	[System.NonSerialized]
	public System.Action m_delClickFish;

	public override void Awake()
	{
		base.Awake();
		m_sprFishIcon	= mTm.FindChild("sprIcon").GetComponent<UISprite>();
		m_sprGrade		= mTm.FindChild("sprGrade").GetComponent<UISprite>();
		m_lblFishName	= mTm.FindChild("lblFishName").GetComponent<UILabel>();

		m_sprBg			= mTm.FindChild("sprBg").GetComponent<UISprite>();
		// Clicks are ignored until a handler is assigned.
		m_sprBg.gameObject.AddComponent<OnclickOriginal>().onClick = delegate(GameObject a) {
			if (m_delClickFish != null)
				m_delClickFish();
		};
	}
}
