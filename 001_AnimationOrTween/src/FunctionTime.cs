using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays sets of curves over looping time segments: segment i lasts arrTime[i] seconds, and each
/// set gives one value per update from its i-th curve, read at the time within the segment.
/// </summary>
public class FunctionTime
{
	private float[] m_arrTime;
	private float m_fTotalTime;
	private Function[][] m_arrFunc;
	private float m_fTime;
	private List<float> m_listVal = new List<float>();
	private System.Action<List<float>> m_delCallBack;

	/// <summary>
	/// Back to the start; no value exists until the next Update.
	/// </summary>
	public void Init()
	{
		m_fTime = 0f;
		m_listVal.Clear();
	}

	public void InitFunc(float[] arrTime, params Function[][] arrFunc)
	{
		m_arrTime = arrTime;
		m_fTotalTime = 0f;
		foreach (float fTime in arrTime)
		{
			m_fTotalTime += fTime;
		}
		m_arrFunc = arrFunc;
	}

	public void SetCallBack(System.Action<List<float>> delCallBack)
	{
		m_delCallBack = delCallBack;
	}

	public List<float> GetCurTimeVal()
	{
		return m_listVal;
	}

	public void Update()
	{
		m_fTime = (m_fTime + Time.deltaTime) % m_fTotalTime;

		int iSeg = 0;
		float fStart = 0f;
		while (iSeg < m_arrTime.Length - 1 && m_fTime >= fStart + m_arrTime[iSeg])
		{
			fStart += m_arrTime[iSeg];
			iSeg++;
		}
		float t = (m_fTime - fStart) / m_arrTime[iSeg];

		m_listVal.Clear();
		foreach (Function[] arrFunc in m_arrFunc)
		{
			m_listVal.Add(arrFunc[iSeg].GetValue(t));
		}
		if (m_delCallBack != null)
		{
			m_delCallBack(m_listVal);
		}
	}
}
