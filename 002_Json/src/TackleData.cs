/*
 * Holds fixed configuration values and has no behavior beyond supplying them. Scalars appear
 * either as const or as static readonly fields. Colors, vectors and arrays are static readonly and
 * get their values once in the static constructor. The two Init properties rebuild their Vector3
 * on every read instead of storing it.
 */
using UnityEngine;

public class TackleData
{
	public static readonly Color colorLine01;

	public static readonly Color colorLine02;

	public static readonly Color colorLine03;

	public static readonly Color colorLine04;

	public static readonly Color colorLine05;

	public static readonly float fAutoReelUnit;

	public static readonly float fCastLureDist;

	public static readonly float fCastPointMaxHeight;

	public static readonly float fCastPointMaxSpeed;

	public static readonly float fDamageConst;

	public static readonly float fDrivingMaxDist;

	public static readonly float fDrivingStdDist;

	public static readonly float fLandingRodAngLimit;

	public const float fLureDrag = 0f;

	public const float fLureInitDrag = 7.5f;

	public const float fLureInitMass = 0.001f;

	public const float fLureInitSpringDamper = 0.001f;

	public const float fLureInitSpringForce = 0.3f;

	public const float fLureInitSpringMaxDist = 0.01f;

	public const float fLureMass = 0.5f;

	public const float fLureSpringDamper = 0.01f;

	public const float fLureSpringForce = 0.1f;

	public const float fLureSpringMaxDist = 0.01f;

	public static readonly float fReadyRodAngLimit;

	public static readonly float fReelSoundUnit;

	/// <summary>
	/// Seven entries, index-aligned with fRodBonePullStartRot; readonly fixes only the array
	/// reference, so elements can still be overwritten at run time and every reader sees that
	/// change.
	/// </summary>
	public static readonly float[] fRodBonePullEndRot;

	public static readonly float[] fRodBonePullStartRot;

	public static readonly float fRodJerkRotZ;

	public static readonly float fRodRotY;

	public const float fSpringDamper = 0.01f;

	public const float fSpringDrag = 7.9f;

	public const float fSpringForce = 0.09f;

	public const float fSpringMass = 0.0003f;

	public const float fSpringMaxDist = 0.01f;

	/// <summary>
	/// Equals the length of vRetryLinePos.
	/// </summary>
	public const int nLineNum = 15;

	/// <summary>
	/// Equals the length of fRodBonePullStartRot and of fRodBonePullEndRot.
	/// </summary>
	public const int nRodBoneNum = 7;

	public const int nRodGuideNum = 6;

	public static readonly Vector3 vReelButtonPos;

	/// <summary>
	/// Fifteen points, also readonly only by reference; x stays near -0.25 while y falls from 3.18
	/// to -0.14 and z climbs from 2.25 to 8.99, mostly by about 0.5 per step.
	/// </summary>
	public static readonly Vector3[] vRetryLinePos;

	public static readonly Vector3 vRodCastEndRot;

	public static readonly Vector3 vRodCastStartRot;

	public static readonly Vector3 vRodJerkLeftPos;

	public static readonly Vector3 vRodJerkRightPos;

	public static readonly Vector3 vRodPullOffset;

	public static readonly Vector3 vWatingLurePos;

	/// <summary>
	/// Computed on each read, so the caller always receives its own Vector3 with these exact
	/// values.
	/// </summary>
	public static Vector3 vRodInitPos
	{
		get
		{
			return new Vector3(-0.260034f, 2.99f, 0.371f);
		}
	}

	public static Vector3 vRodInitRot
	{
		get
		{
			return new Vector3(51f, 0f, 0f);
		}
	}

	/// <summary>
	/// Runs once, before the first access to a static field or property, so every readonly field
	/// above is set by then.
	/// </summary>
	static TackleData()
	{
		// Components are red, green, blue and alpha from 0 to 1, and all five colors are fully
		// opaque; colorLine01 is pure green, colorLine02 cyan and colorLine04 yellow.
		TackleData.colorLine01 = new Color(0f, 1f, 0f, 1f);
		TackleData.colorLine02 = new Color(0f, 1f, 1f, 1f);
		TackleData.colorLine03 = new Color(1f, 0.4f, 0f, 1f);
		TackleData.colorLine04 = new Color(1f, 1f, 0f, 1f);
		TackleData.colorLine05 = new Color(0.392157f, 0f, 1f, 1f);
		TackleData.fAutoReelUnit = 1f;
		TackleData.fCastLureDist = 9.12f;
		TackleData.fCastPointMaxHeight = 1f;
		TackleData.fCastPointMaxSpeed = 40f;
		TackleData.fDamageConst = 10f;
		TackleData.fDrivingMaxDist = 100f;
		TackleData.fDrivingStdDist = 10f;
		TackleData.fLandingRodAngLimit = 0.9f;
		TackleData.fReadyRodAngLimit = 0.5f;
		TackleData.fReelSoundUnit = 10f;
		TackleData.fRodBonePullEndRot = new float[]
		{
			230f,
			15f,
			13f,
			12f,
			17f,
			15f,
			12f
		};
		TackleData.fRodBonePullStartRot = new float[]
		{
			270f,
			1f,
			1f,
			2.5f,
			3f,
			3.5f,
			5f
		};
		TackleData.fRodJerkRotZ = 90f;
		TackleData.fRodRotY = 7.5f;
		// Vector3.zero equals the default the field would have had anyway.
		TackleData.vReelButtonPos = Vector3.zero;
		TackleData.vRetryLinePos = new Vector3[]
		{
			new Vector3(-0.2517123f, 3.181662f, 2.250092f),
			new Vector3(-0.2514167f, 2.8623f, 2.743729f),
			new Vector3(-0.2511204f, 2.554217f, 3.238569f),
			new Vector3(-0.2508238f, 2.257829f, 3.734014f),
			new Vector3(-0.250527f, 1.973309f, 4.229812f),
			new Vector3(-0.25023f, 1.700724f, 4.725876f),
			new Vector3(-0.2499328f, 1.440099f, 5.22218f),
			new Vector3(-0.2496355f, 1.191449f, 5.718719f),
			new Vector3(-0.2493381f, 0.9547845f, 6.215493f),
			new Vector3(-0.2490405f, 0.7301165f, 6.712506f),
			new Vector3(-0.2487428f, 0.517463f, 7.209743f),
			new Vector3(-0.2484449f, 0.316844f, 7.707179f),
			new Vector3(-0.2481469f, 0.1282255f, 8.20493f),
			new Vector3(-0.2478484f, -0.04856512f, 8.703528f),
			new Vector3(-0.2476755f, -0.1439164f, 8.992288f)
		};
		TackleData.vRodCastEndRot = new Vector3(71.49638f, 0f, 0f);
		TackleData.vRodCastStartRot = new Vector3(9.88844f, 4.446205f, 359.9823f);
		TackleData.vRodJerkLeftPos = new Vector3(-3f, 3.3f, -0.5f);
		TackleData.vRodJerkRightPos = new Vector3(3f, 3.3f, -0.5f);
		TackleData.vRodPullOffset = new Vector3(-0.2959485f, 3.15455f, 0.4550778f);
		TackleData.vWatingLurePos = new Vector3(-0.2421961f, -0.3f, 9.139211f);
	}
}
