/*
 * Converts a Vector3 to and from x, y, z text using invariant culture. GData.Vec3 holds the shared
 * instance that BoundsData uses for center and size.
 */
using System;
using System.Globalization;
using UnityEngine;

public class Vec3Data : UnitData<Vector3>
{
	public override string Data2String(Vector3 Data)
	{
		string result = string.Format(CultureInfo.InvariantCulture, xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x251C), Data.x, Data.y, Data.z);
		return result;
	}

	/// <summary>
	/// Needs at least three comma-separated parts, else index out of range.
	/// </summary>
	public override Vector3 String2Data(string strData)
	{
		string[] array = strData.Split(new char[]
		{
			','
		});
		// Parts past the third are ignored, so "1,2,3,4" gives (1, 2, 3).
		Vector3 result = new Vector3(float.Parse(array[0], CultureInfo.InvariantCulture), float.Parse(array[1], CultureInfo.InvariantCulture), float.Parse(array[2], CultureInfo.InvariantCulture));
		return result;
	}
}
