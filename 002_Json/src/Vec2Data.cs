/*
 * Converts a Vector2 to and from comma-separated x and y text, formatting and parsing with
 * invariant culture.
 */
using System;
using System.Globalization;
using UnityEngine;

public class Vec2Data : UnitData<Vector2>
{
	public override string Data2String(Vector2 Data)
	{
		string result = string.Format(CultureInfo.InvariantCulture, xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x2548), Data.x, Data.y);
		return result;
	}

	public override Vector2 String2Data(string strData)
	{
		string[] array = strData.Split(new char[]
		{
			','
		});
		// Text with no comma, such as "5", gives Vector2.zero instead of throwing; parts past the
		// second are ignored.
		if (array.Length < 2)
		{
			return Vector2.zero;
		}
		Vector2 result = new Vector2(float.Parse(array[0], CultureInfo.InvariantCulture), float.Parse(array[1], CultureInfo.InvariantCulture));
		return result;
	}
}
