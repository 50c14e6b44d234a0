using System;
using System.Globalization;
using UnityEngine;

public class ColorData : UnitData<Color>
{
	public override string Data2String(Color Data)
	{
		string result = string.Format(CultureInfo.InvariantCulture, xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x2566), new object[]
		{
			Data.r,
			Data.g,
			Data.b,
			Data.a
		});
		return result;
	}

	/// <summary>
	/// Reads r, g and b, and alpha when present; otherwise the constructor's default alpha is used.
	/// </summary>
	public override Color String2Data(string strData)
	{
		string[] array = strData.Split(new char[]
		{
			','
		});
		Color result = new Color(float.Parse(array[0], CultureInfo.InvariantCulture), float.Parse(array[1], CultureInfo.InvariantCulture), float.Parse(array[2], CultureInfo.InvariantCulture));
		if (array.Length > 3)
		{
			result.a = float.Parse(array[3], CultureInfo.InvariantCulture);
		}
		return result;
	}
}
