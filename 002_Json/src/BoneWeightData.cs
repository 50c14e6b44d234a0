/*
 * Converts a BoneWeight to and from text that lists its four bone indices and then its four
 * weights. Writing fills a looked-up format string using invariant culture. Reading splits on ','
 * and parses the parts back in the same order.
 */
using System;
using System.Globalization;
using UnityEngine;

public class BoneWeightData : UnitData<BoneWeight>
{
	public override string Data2String(BoneWeight Data)
	{
		string result = string.Format(CultureInfo.InvariantCulture, xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(0x25A0), new object[]
		{
			Data.boneIndex0,
			Data.boneIndex1,
			Data.boneIndex2,
			Data.boneIndex3,
			Data.weight0,
			Data.weight1,
			Data.weight2,
			Data.weight3
		});
		return result;
	}

	public override BoneWeight String2Data(string strData)
	{
		BoneWeight result = default(BoneWeight);
		string[] array = strData.Split(new char[]
		{
			','
		});
		// Parts 0–3 become indices and parts 4–7 become weights. For example,
		// "4,7,0,0,0.75,0.25,0,0" gives bone 4 at weight 0.75 and bone 7 at 0.25. Fewer than eight
		// parts throws, and parts past the eighth are ignored.
		result.boneIndex0 = int.Parse(array[0]);
		result.boneIndex1 = int.Parse(array[1]);
		result.boneIndex2 = int.Parse(array[2]);
		result.boneIndex3 = int.Parse(array[3]);
		result.weight0 = float.Parse(array[4], CultureInfo.InvariantCulture);
		result.weight1 = float.Parse(array[5], CultureInfo.InvariantCulture);
		result.weight2 = float.Parse(array[6], CultureInfo.InvariantCulture);
		result.weight3 = float.Parse(array[7], CultureInfo.InvariantCulture);
		return result;
	}
}
