/*
 * Drives a looping sway on a transform through a FunctionTime of four 0.5-long segments, each with
 * one function for Z rotation and one for local Y height. Its callback writes those values back
 * onto the transform. Init must run before Update advances it, and GetCurTimeRotate reads the
 * rotation value back.
 */
using UnityEngine;
using System.Collections.Generic;

public class CastingPointerPos
{
	private FunctionTime m_objRotate 		= new FunctionTime();


	public void Init(Transform tm)
	{
		m_objRotate.Init();
		
		// Captured once, so the callback holds the other rotation and position axes at their
		// Init-time values.
		Vector3 vtRotate = new Vector3(tm.localRotation.eulerAngles.x, tm.localRotation.eulerAngles.y, tm.localRotation.eulerAngles.z);
		Vector3 vcPos = new Vector3(tm.localPosition.x, tm.localPosition.y, tm.localPosition.z);
		
		float[] FlTimeVal = new float[4] { 0.5f, 0.5f, 0.5f, 0.5f };
		
		// Each segment's value at 1.0 matches the next segment's value at 0.0, and the fourth
		// returns to the first's start value, so the rotation loops without a jump; the height
		// lines chain the same way.
		CurveFunction Curve0 = CurveFunction.GetFunction(0.0f,  21.30f,  0.5f,  14.64375f,  1.0f,  0.0f);		
		CurveFunction Curve1 = CurveFunction.GetFunction(0.0f,   0.00f,  0.5f, -14.64375f,  1.0f, -23.0f);				
		CurveFunction Curve2 = CurveFunction.GetFunction(0.0f, -23.00f,  0.5f, -14.64375f,  1.0f,   0.0f);		
		CurveFunction Curve3 = CurveFunction.GetFunction(0.0f,   0.00f,  0.5f,  14.64375f,  1.0f,  21.3f);
		
		Function[] FuncRotateZ = new Function[4] { Curve0, Curve1, Curve2, Curve3 };
		
		LineFunction LParEff0 = LineFunction.GetFunction(0.0f, -747.10f, 1.0f, -732.30f);
		LineFunction LParEff1 = LineFunction.GetFunction(0.0f, -732.30f, 1.0f, -776.50f);
		LineFunction LParEff2 = LineFunction.GetFunction(0.0f, -776.50f, 1.0f, -732.30f);
		LineFunction LParEff3 = LineFunction.GetFunction(0.0f, -732.30f, 1.0f, -747.10f);
	
		Function[] FuncParEffY = new Function[4] { LParEff0, LParEff1, LParEff2, LParEff3 };
	
		
		m_objRotate.InitFunc(FlTimeVal, FuncRotateZ, FuncParEffY);
		
		
		
		m_objRotate.SetCallBack((List<float> ListVal) => {
				if(ListVal.Count > 0)
				{
					tm.localRotation = Quaternion.Euler(vtRotate.x, vtRotate.y, ListVal[0]);		// Rotate
				}
				
				if(ListVal.Count > 1)
				{
					tm.localPosition = new Vector3(vcPos.x, ListVal[1], vcPos.z);		// ParticleEff
				}
			});
	}

	
	public virtual void Update()
	{
		m_objRotate.Update();
	}	
	
	public float GetCurTimeRotate()
	{
		List<float> listVal = m_objRotate.GetCurTimeVal();
		
		if(listVal.Count > 0) return listVal[0];
		else				  return 0.0f;
	}
}
