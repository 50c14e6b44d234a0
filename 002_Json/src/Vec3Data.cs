using System;
using UnityEngine;

public class Vec3Data : UnitData<Vector3>
{
	public override string Data2String(Vector3 Data)
	{
		string result = string.Format(xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x251C), Data.x, Data.y, Data.z);
		return result;
	}

	/// <summary>
	/// Needs at least three comma-separated parts, else index out of range; float.Parse uses the
	/// current culture, so a comma decimal separator breaks the split.
	/// </summary>
	public override Vector3 String2Data(string strData)
	{
		string[] array = strData.Split(new char[]
		{
			','
		});
		Vector3 result = new Vector3(float.Parse(array[0]), float.Parse(array[1]), float.Parse(array[2]));
		return result;
	}
}
