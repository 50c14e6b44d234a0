using System;
using UnityEngine;

public class Vec4Data : UnitData<Vector4>
{
	public override string Data2String(Vector4 Data)
	{
		string result = string.Format(xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x2566), new object[]
		{
			Data.x,
			Data.y,
			Data.z,
			Data.w
		});
		return result;
	}

	/// <summary>
	/// Requires four parts; the same culture-sensitive float parsing applies.
	/// </summary>
	public override Vector4 String2Data(string strData)
	{
		string[] array = strData.Split(new char[]
		{
			','
		});
		Vector4 result = new Vector4(float.Parse(array[0]), float.Parse(array[1]), float.Parse(array[2]), float.Parse(array[3]));
		return result;
	}
}
