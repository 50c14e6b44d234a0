/*
 * Declares abstract converter bases: JsonData maps a value to and from a JSONObject, and UnitData
 * maps it to and from a string. UnitData adds array forms built on the one-item methods.
 */
using System;
using UnityEngine;

public abstract class JsonData<T1>
{
	public abstract JSONObject Data2String(T1 Data);

	public abstract T1 String2Data(JSONObject Val);
}

public abstract class UnitData<T1>
{
	public string Data2String(T1[] Data)
	{
		string text = "";
		// An empty array gives the empty string; otherwise the separator goes after every item but
		// the last.
		if (Data.Length != 0)
		{
			for (int i = 0; i < Data.Length - 1; i++)
			{
				text = text + this.Data2String(Data[i]) + xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x2516);
			}
			text += this.Data2String(Data[Data.Length - 1]);
		}
		return text;
	}

	public abstract string Data2String(T1 Data);

	public T1[] ArrString2Data(string strData)
	{
		// Empty input still yields one part, so String2Data is called once on it.
		string[] array = strData.Split(new char[]
		{
			';'
		});
		T1[] array2 = new T1[array.Length];
		for (int i = 0; i < array.Length; i++)
		{
			array2[i] = this.String2Data(array[i]);
		}
		return array2;
	}

	public abstract T1 String2Data(string Val);
}
