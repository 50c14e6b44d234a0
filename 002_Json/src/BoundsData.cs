/*
 * Converts a Bounds to text as its center followed by its size, each written and read by the
 * shared GData.Vec3 converter. Reading splits on ';' and takes part 0 as the center and part 1 as
 * the size.
 */
using System;
using UnityEngine;

public class BoundsData : UnitData<Bounds>
{
	public override string Data2String(Bounds Data)
	{
		string centerText = GData.Vec3.Data2String(Data.center);
		string separator = xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x2516);
		Vector3 data = Data.size;
		return centerText + separator + GData.Vec3.Data2String(data);
	}

	public override Bounds String2Data(string strData)
	{
		Bounds bounds = default(Bounds);
		string[] array = strData.Split(new char[]
		{
			';'
		});
		bounds.center = GData.Vec3.String2Data(array[0]);
		bounds.size = GData.Vec3.String2Data(array[1]);
		return bounds;
	}
}
