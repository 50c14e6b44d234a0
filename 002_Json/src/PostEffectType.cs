/*
 * Global static switches for post-processing effects; only bEnable starts on.
 */
using UnityEngine;

public class PostEffectType{

	public static bool bDOF = false;
	public static bool bMotionBlur = false;
	public static bool bWaterRipple = false;
	public static bool bEnable = true;
}
