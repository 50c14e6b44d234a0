/*
 * Static helpers for Unity vector math: line intersection with any plane or with the y = 0 plane,
 * a ray–sphere hit test, tolerance comparison of floats and vectors, Bezier evaluation, smoothing
 * toward a target, and random nudging of a float. The methods share no state; the constant
 * m_fInv360 is not read by any method here.
 */
using UnityEngine;

public class MathUtil
{
    public static float m_fInv360 = 1.0f / 360.0f;

    public static float Clamp(float fValue, float fMin, float fMax)
    {
        if (fValue<fMin)
        {
            return fMin;
        }
        if (fValue > fMax)
        {
            return fMax;
        }
        return fValue;
    }

    public static bool IntersectLinePlane(Vector3 vOrg, Vector3 vDir, Plane plane, out Vector3 vOut)
    {
        // A point p is on the plane when Dot(normal, p) + distance = 0. Putting p = vOrg + t*vDir
        // gives t = f / f2. t can be negative, so the point may lie behind vOrg.
        float f = (-(Vector3.Dot(plane.normal, vOrg) + plane.distance));
        float f2 = Vector3.Dot(plane.normal, vDir);
        vOut = Vector3.zero;
        // Only an exactly zero denominator counts as parallel. vOut is then left at zero.
        if (f2==0.0f)
        {
            return false;
        }

        vOut = (vOrg + ((f / f2) * vDir));
        return true;
    }

    public static bool IntersectLineWaterPlane(Vector3 vOrg, Vector3 vDir, out Vector3 vOut)
    {
        // Same solve with normal (0,1,0) and distance 0. For example, vOrg (0,10,0) and vDir
        // (0,-2,1) give t = 5, so the point is (0,0,5).
        float f = (-vOrg.y);
        float f2 = vDir.y;
        vOut = Vector3.zero;
        if (f2 == 0.0f)
        {
            return false;
        }

        vOut = (vOrg + ((f / f2) * vDir));
        return true;
    }

    public static bool IsCollideLineSphere(Vector3 vOrg, Vector3 vDir, Vector3 vCenter, float fRad)
    {
        Vector3 direction = vCenter - vOrg;
        float fDistSqMinusRadSq = Vector3.Dot(direction, direction) - fRad * fRad;
        // A value of zero or less means vOrg is inside or on the sphere, so it hits whatever the
        // direction.
        if (fDistSqMinusRadSq<=0.0f)
        {
            return true;
        }
        // The final comparison matches "closest approach within fRad" only when vDir has unit
        // length.
        float fProjection = Vector3.Dot(direction, vDir);
        if (fProjection<0.0f)
        {
            return false;
        }
        return fProjection * fProjection >= fDistSqMinusRadSq;
    }

    public static bool IsFloatValueEqual(float f1, float f2)
    {
        return IsFloatValueEqual(f1, f2, 0.0001f);
    }

    public static bool IsFloatValueEqual(float f1, float f2, float fEpsilon)
    {
        // The band is inclusive: equal when f1 lies in [f2 - fEpsilon, f2 + fEpsilon].
        if (f1 < f2 - fEpsilon)
        {
            return false;
        }
        return f1 <= f2 + fEpsilon;
    }

    public static bool IsVector3ValueEqual(Vector3 vVec1, Vector3 vVec2)
    {
        return IsVector3ValueEqual(vVec1, vVec2, 0.0001f);
    }

    public static bool IsVector3ValueEqual(Vector3 vVec1, Vector3 vVec2, float fEpsilon)
    {
        // Each component is checked on its own, so the tolerance is a box, not a distance.
        if (vVec1.x < vVec2.x - fEpsilon)
        {
            return false;
        }
        if (vVec1.x > vVec2.x + fEpsilon)
        {
            return false;
        }
        if (vVec1.y < vVec2.y - fEpsilon)
        {
            return false;
        }
        if (vVec1.y > vVec2.y + fEpsilon)
        {
            return false;
        }
        if (vVec1.z < vVec2.z - fEpsilon)
        {
            return false;
        }
        return vVec1.z <= vVec2.z + fEpsilon;
    }

    public static Vector3 LeBezierCurve(Vector3[] pControl, float t, int nControl)
    {
        Vector3 zero = Vector3.zero;
        zero.Set(0f, 0f, 0f);
        // nControl is the degree, so points pControl[0..nControl] are read. With nControl = 2 and
        // t = 0.5, the weights are 0.25, 0.5 and 0.25.
        for (int i = 0; i <= nControl; i++)
        {
            float num = LeCombination(nControl, i) * Mathf.Pow(1f - t, (float)(nControl - i)) * Mathf.Pow(t, (float)i);
            zero += pControl[i] * num;
        }
        return zero;
    }

    public static int LeCombination(int nN, int nR)
    {
        // int factorials overflow past 12!, so degrees above 12 give wrong coefficients.
        return LeFactorial(nN) / (LeFactorial(nR) * LeFactorial(nN - nR));
    }

    public static int LeFactorial(int nF)
    {
        int num = 1;
        if (nF!=0)
        {
            int i = 1;
            while (i <= nF)
            {
                num *= i;
                i++;
            }
        }
        return num;
    }

    public static Vector3 SimpleFeedback(Vector3 vCurrent, Vector3 vTarget, float fKd, float fDt)
    {
        // The step is capped at 1, so a large fKd*fDt lands on the target instead of passing it.
        // For example, fKd = 5 and fDt = 0.1 move halfway.
        return vCurrent + (vTarget - vCurrent) * Mathf.Min(fKd * fDt, 1f);
    }

    public static float SimpleFeedbackFloat(float fCurrent, float fTarget, float fKd, float fDt)
    {
        return fCurrent + (fTarget - fCurrent) * Mathf.Min(fKd * fDt, 1f);
    }

    public static float ChangeFloatValue(float fVal)
    {
        // The result is moved by 1 to 8 millionths either way.
        float num = RandomRange(fVal, 0.000001f);
        return num;
    }

    public static float RandomRange(float fVal, float fRange)
    {
        // Unity's int Random.Range excludes its maximum, so nStep is 1–8 and nSign is 1 or 2. The
        // offset is never zero.
        int nStep = Random.Range(1, 9);
        int nSign = Random.Range(1, 3);
        if (nSign==1)
        {
            return fVal - fRange * nStep;
        }
        return fVal + fRange * nStep;
    }
}
