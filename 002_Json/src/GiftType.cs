/*
 * Component whose static e_GIFT_Type property always returns GIFT_TYPE.BrateRel.
 */
using UnityEngine;

public class GiftType : MonoBehaviour
{
	private static GIFT_TYPE m_eGiftType;

	private bool bAwake = false;

	public static GIFT_TYPE e_GIFT_Type
	{
		get
		{
			return GIFT_TYPE.BrateRel;
		}
	}

	private void Awake()
	{
		this.bAwake = true;
	}
}
