/*
 * Averages the most recent N Vector2 samples, N being 10 unless given, and keeps a running sum so
 * Get needs no rescan.
 */
using System.Collections.Generic;
using UnityEngine;

public class SmoothVector2
{
	private int smoothCount;

	private List<Vector2> smoothList;

	private Vector2 totalVec;

	public SmoothVector2()
	{
		this.smoothCount = 10;
		this.totalVec = Vector2.zero;
		this.smoothList = new List<Vector2>();
		this.smoothCount = 10;
	}

	public SmoothVector2(int i)
	{
		this.smoothCount = 10;
		this.totalVec = Vector2.zero;
		this.smoothList = new List<Vector2>();
		this.smoothCount = i;
	}

	public void Add(Vector2 v)
	{
		this.totalVec += v;
		this.smoothList.Add(v);
		// With N = 2, adding (1,0), (3,0) and (5,0) drops (1,0), leaving sum (8,0) and Get
		// returning (4,0).
		if (this.smoothList.Count > this.smoothCount)
		{
			this.totalVec -= this.smoothList[0];
			this.smoothList.RemoveAt(0);
		}
	}

	public void Clear()
	{
		this.smoothList.Clear();
		this.totalVec = Vector2.zero;
	}

	public Vector2 Get()
	{
		return this.totalVec / smoothList.Count;
	}
}
