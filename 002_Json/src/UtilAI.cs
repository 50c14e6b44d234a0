/*
 * Static 2D vector helpers for length, normalization and widening to Vector3 with z set to 0.
 */
using System;
using UnityEngine;

public class UtilAI
{
	public static float Length(Vector2 v)
	{
		return (float)Math.Sqrt((double)(v.x * v.x + v.y * v.y));
	}

	public static bool LineIntersection2D(Vector2 A, Vector2 B, Vector2 C, Vector2 D, ref Vector2 point)
	{
		return false;
	}

	public static Vector2 Normalize(Vector2 v)
	{
		Vector2 vector = new Vector2(v.x, v.y);
		float num = UtilAI.Length(vector);
		// A vector whose length is at most 1E-45f comes back unchanged instead of being divided.
		if (num > 1E-45f)
		{
			vector.x /= num;
			vector.y /= num;
		}
		return vector;
	}

	public static Vector3 V3(Vector2 v)
	{
		return new Vector3(v.x, v.y, 0f);
	}
}
