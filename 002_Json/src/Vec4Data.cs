/*
 * Converts a Vector4 to and from x, y, z, w text, using the same format lookup as ColorData and
 * parsing with invariant culture.
 */
using System;
using System.Globalization;
using UnityEngine;

public class Vec4Data : UnitData<Vector4>
{
	public override string Data2String(Vector4 Data)
	{
		string result = string.Format(CultureInfo.InvariantCulture, xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x2566), new object[]
		{
			Data.x,
			Data.y,
			Data.z,
			Data.w
		});
		return result;
	}

	/// <summary>
	/// Requires four parts.
	/// </summary>
	public override Vector4 String2Data(string strData)
	{
		string[] array = strData.Split(new char[]
		{
			','
		});
		// Parts past the fourth are ignored, so "0,1,0,0.5,9" gives (0, 1, 0, 0.5).
		Vector4 result = new Vector4(float.Parse(array[0], CultureInfo.InvariantCulture), float.Parse(array[1], CultureInfo.InvariantCulture), float.Parse(array[2], CultureInfo.InvariantCulture), float.Parse(array[3], CultureInfo.InvariantCulture));
		return result;
	}
}
