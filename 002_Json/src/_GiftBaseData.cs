/*
 * Wraps a GiftData record. Reads of GiftType, CurPrice, SrcPrice and StoneValue first call the
 * virtual Init, which does nothing here. The cash and gold lookups scan the record's item slots.
 */
using UnityEngine;

public class _GiftBaseData
{
	public GiftData m_data;

	private int m_nValue;

	public GiftData _GiftData
	{
		get
		{
			return this.m_data;
		}
	}

	public int GetCashData()
	{
		// Item names and amounts are paired in order, from StrItem6 with NItem7 through StrItem20
		// with NItem21.
		string[] array = new string[]
		{
			this.m_data.StrItem6,
			this.m_data.StrItem8,
			this.m_data.StrItem10,
			this.m_data.StrItem12,
			this.m_data.StrItem14,
			this.m_data.StrItem16,
			this.m_data.StrItem18,
			this.m_data.StrItem20
		};
		int[] array2 = new int[]
		{
			this.m_data.NItem7,
			this.m_data.NItem9,
			this.m_data.NItem11,
			this.m_data.NItem13,
			this.m_data.NItem15,
			this.m_data.NItem17,
			this.m_data.NItem19,
			this.m_data.NItem21
		};
		// Returns the amount of the first slot whose name BaseGameData.IsCash accepts, or 0 if
		// none does, so any later cash slot is ignored.
		for (int i = 0; i < array.Length; i++)
		{
			if (BaseGameData.IsCash(array[i]))
			{
				return array2[i];
			}
		}
		return 0;
	}

	public int GetGoldData()
	{
		string[] array = new string[]
		{
			this.m_data.StrItem6,
			this.m_data.StrItem8,
			this.m_data.StrItem10,
			this.m_data.StrItem12,
			this.m_data.StrItem14,
			this.m_data.StrItem16,
			this.m_data.StrItem18,
			this.m_data.StrItem20
		};
		int[] array2 = new int[]
		{
			this.m_data.NItem7,
			this.m_data.NItem9,
			this.m_data.NItem11,
			this.m_data.NItem13,
			this.m_data.NItem15,
			this.m_data.NItem17,
			this.m_data.NItem19,
			this.m_data.NItem21
		};
		for (int i = 0; i < array.Length; i++)
		{
			// Same scan with IsGold; e.g. if StrItem10 holds the first gold name and NItem11 is
			// 500, the result is 500.
			if (BaseGameData.IsGold(array[i]))
			{
				return array2[i];
			}
		}
		return 0;
	}

	public _GiftBaseData(PayType eType, GiftData data)
	{
		this.m_data = data;
	}

	public virtual void Init()
	{
	}

	public string GiftType
	{
		get
		{
			this.Init();
			return this.m_data.GiftType;
		}
	}

	public float CurPrice
	{
		get
		{
			this.Init();
			return this.m_data.CurPrice;
		}
	}

	public int SrcPrice
	{
		get
		{
			this.Init();
			return this.m_data.SrcPrice;
		}
	}

	public int StoneValue
	{
		get
		{
			this.Init();
			return this.m_data.StoneValue;
		}
	}
}
