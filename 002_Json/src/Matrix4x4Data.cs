/*
 * Converts a Matrix4x4 to and from text of its sixteen elements, row by row from m00 to m33.
 * Writing fills a looked-up format string using invariant culture. Reading splits on ',' and
 * assigns the parts in the same order.
 */
using System;
using System.Globalization;
using UnityEngine;

public class Matrix4x4Data : UnitData<Matrix4x4>
{
	public override string Data2String(Matrix4x4 Data)
	{
		string result = string.Format(CultureInfo.InvariantCulture, xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x2612), new object[]
		{
			Data.m00,
			Data.m01,
			Data.m02,
			Data.m03,
			Data.m10,
			Data.m11,
			Data.m12,
			Data.m13,
			Data.m20,
			Data.m21,
			Data.m22,
			Data.m23,
			Data.m30,
			Data.m31,
			Data.m32,
			Data.m33
		});
		return result;
	}

	public override Matrix4x4 String2Data(string strData)
	{
		Matrix4x4 result = default(Matrix4x4);
		string[] array = strData.Split(new char[]
		{
			','
		});
		// Part k goes to row k/4, column k%4, so part 6 fills m12 and part 13 fills m31. Fewer
		// than sixteen parts throws IndexOutOfRangeException, and parts past the sixteenth are
		// ignored.
		result.m00 = float.Parse(array[0], CultureInfo.InvariantCulture);
		result.m01 = float.Parse(array[1], CultureInfo.InvariantCulture);
		result.m02 = float.Parse(array[2], CultureInfo.InvariantCulture);
		result.m03 = float.Parse(array[3], CultureInfo.InvariantCulture);
		result.m10 = float.Parse(array[4], CultureInfo.InvariantCulture);
		result.m11 = float.Parse(array[5], CultureInfo.InvariantCulture);
		result.m12 = float.Parse(array[6], CultureInfo.InvariantCulture);
		result.m13 = float.Parse(array[7], CultureInfo.InvariantCulture);
		result.m20 = float.Parse(array[8], CultureInfo.InvariantCulture);
		result.m21 = float.Parse(array[9], CultureInfo.InvariantCulture);
		result.m22 = float.Parse(array[10], CultureInfo.InvariantCulture);
		result.m23 = float.Parse(array[11], CultureInfo.InvariantCulture);
		result.m30 = float.Parse(array[12], CultureInfo.InvariantCulture);
		result.m31 = float.Parse(array[13], CultureInfo.InvariantCulture);
		result.m32 = float.Parse(array[14], CultureInfo.InvariantCulture);
		result.m33 = float.Parse(array[15], CultureInfo.InvariantCulture);
		return result;
	}
}
