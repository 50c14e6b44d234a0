/*
 * Static scene values for camera placement, zoom, distances, lighting, fog and asset names, plus
 * one mutable moon position shared by any code that writes it.
 */
using UnityEngine;

public class MapEnvData
{
	public const float fCamHorzMaxCCW = 355.0197f;

	public const float fCamHorzMaxCW = 5.007409f;

	public const float fCastZoomFOV = 40f;

	public const float fFishPosMaxX = 3.9f;

	public const float fFOV = 60f;

	public const float fHorzMaxPosX = 0.655578f;

	public const float fHorzMinPosX = -1.179421f;

	public const float fInGameZoomFOV = 37f;

	public const float fIntroZoomFOV = 12f;

	public const float fLandingDist = 4.5f;

	public const float fLandingZoomFOV = 40f;

	public const float fMapMaxDist = 10.5f;

	public const float fMapMinDist = 5f;

	public const float fStrugglingDist = 9f;

	public const float fZoomFOV = 27f;

	/// <summary>
	/// readonly guards only the array reference; elements can still be overwritten, and every
	/// reader sees the change.
	/// </summary>
	public static readonly float[] fDirMapAlpha = new float[]
	{
		1f,
		0.75f,
		0.95f,
		0.75f,
		0.75f,
		0.75f,
		0.75f,
		0.75f
	};

	/// <summary>
	/// fMainLightIntensity, vMainLightColor and vFogColor hold three entries each, so an index of 3
	/// or more throws.
	/// </summary>
	public static readonly float[] fMainLightIntensity = new float[]
	{
		0.85f,
		1.5f,
		1.6f
	};

	/// <summary>
	/// strMap and strBoat hold one entry each, so only index 0 is valid.
	/// </summary>
	public static readonly string[] strMap = new string[]
	{
		"ENV_WATER3_MR1"
	};

	public static readonly string[] strBoat = new string[]
	{
		"boat02_01"
	};

	public static readonly Vector3 vLightPos = new Vector3(2f, 3.76f, -0.93f);

	public static readonly Vector3 vLightRot = new Vector3(33f, 0f, 0f);

	/// <summary>
	/// This field is not readonly: it is a shared static that starts at zero and holds whatever was
	/// last assigned.
	/// </summary>
	public static Vector3 vCurrMoonPos = Vector3.zero;

	public static readonly Vector3 vFishDefaultPos = new Vector3(0f, -3f, 10f);

	/// <summary>
	/// This table has four entries, unlike the three-entry light and fog tables.
	/// </summary>
	public static readonly Color[] vLightningColor = new Color[]
	{
		new Color(0.392f, 0.392f, 0.392f, 1f),
		new Color(0.392f, 0.392f, 0.392f, 1f),
		new Color(0.792f, 0.792f, 0.792f, 1f),
		new Color(0.392f, 0.392f, 0.392f, 1f)
	};

	public static readonly Color[] vLotusLightColor = new Color[]
	{
		new Color(0.88235f, 0.93333f, 0.92156f, 1f),
		new Color(0.78823f, 0.45098f, 0.65098f, 1f),
		new Color(0.38431f, 0.41568f, 0.63921f, 1f)
	};

	public static readonly Vector3 vMainCamInitPos = new Vector3(0f, 4f, 0f);

	public static readonly Vector3 vMainCamLandingPos = new Vector3(0f, 4.152f, 5.716f);

	public static readonly Vector3 vMainCamLandingRot = new Vector3(81.328f, 0f, 0f);

	public static readonly Color[] vMainLightColor = new Color[]
	{
		new Color(0.702f, 0.75333f, 0.752f, 1f),
		new Color(0.6647f, 0.39372f, 0.29666f, 1f),
		new Color(0.17843f, 0.19764f, 0.25529f, 1f)
	};

	public static readonly Color[] vFogColor = new Color[]
	{
		new Color(0.18431373f, 0.6745098f, 0.88235295f, 1f),
		new Color(0.70980394f, 0.4f, 0.15686275f, 1f),
		new Color(0.14117648f, 0.28627452f, 0.35686275f, 1f)
	};

	/// <summary>
	/// Returns a new value on each read, unlike the readonly fields.
	/// </summary>
	public static Vector3 vMainCamInitRot
	{
		get
		{
			return new Vector3(30f, 0f, 0f);
		}
	}
}
