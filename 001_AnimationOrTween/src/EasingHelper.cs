/*
 * Maps a linear progress value, normally 0 to 1, onto easing curves: polynomial powers 2 to 5, a
 * sine arc, a half-way step, or no change. The public EaseIn, EaseOut and EaseInOut switch on
 * EasingType and hand the work to the private Power and Sine curves, returning 0 for any type they
 * do not list. Ease blends the linear value toward an ease-in or ease-out result by the size of
 * acceleration. The two-type EaseInOut joins the first half of one in-out curve to the second half
 * of another.
 */
using System;
using UnityEngine;

public static class EasingHelper
{
	private static class Power
	{
		public static float EaseIn(float s, int power)
		{
			return Mathf.Pow(s, (float)power);
		}

		public static float EaseInOut(float s, int power)
		{
			s *= 2f;
			if (s < 1f)
			{
				return EaseIn(s, power) / 2f;
			}
			// Even powers need a negative sign so the second half rises back to 1: power 2 at
			// s=0.75 gives s=1.5, then -0.5*((-0.5)²-2)=0.875.
			int num = ((power % 2 == 0) ? (-1) : 1);
			return (float)((double)num / 2.0 * ((double)Mathf.Pow(s - 2f, (float)power) + (double)(num * 2)));
		}

		public static float EaseOut(float s, int power)
		{
			// The sign flips for even powers so the curve ends at 1: power 2 at s=0.5 gives
			// -((-0.5)²-1)=0.75, and power 3 gives (-0.5)³+1=0.875.
			int num = ((power % 2 == 0) ? (-1) : 1);
			return (float)(num * ((double)Mathf.Pow(s - 1f, (float)power) + (double)num));
		}
	}

	private static class Sine
	{
		public static float EaseIn(float s)
		{
			// Equals 1-cos(s·π/2), so it rises from 0 at s=0 to 1 at s=1.
			return Mathf.Sin(s * ((float)Math.PI / 2f) - (float)Math.PI / 2f) + 1f;
		}

		public static float EaseInOut(float s)
		{
			return (Mathf.Sin(s * (float)Math.PI - (float)Math.PI / 2f) + 1f) / 2f;
		}

		public static float EaseOut(float s)
		{
			return Mathf.Sin(s * ((float)Math.PI / 2f));
		}
	}

	public static float Ease(float linearStep, float acceleration, EasingType type)
	{
		// Positive acceleration picks ease-in, negative picks ease-out, and zero keeps the step
		// linear.
		float signalValue = ((acceleration > 0f) ? EaseIn(linearStep, type) : ((acceleration < 0f) ? EaseOut(linearStep, type) : linearStep));
		return MathHelper.Lerp(linearStep, signalValue, Mathf.Abs(acceleration));
	}

	public static float EaseIn(float linearStep, EasingType type)
	{
		switch (type)
		{
		case EasingType.Step:
			return (linearStep >= 0.5f) ? 1f : 0f;
		case EasingType.None:
			return linearStep;
		case EasingType.Sine:
			return Sine.EaseIn(linearStep);
		case EasingType.Quad:
			return Power.EaseIn(linearStep, 2);
		case EasingType.Cubic:
			return Power.EaseIn(linearStep, 3);
		case EasingType.Quartic:
			return Power.EaseIn(linearStep, 4);
		case EasingType.Quintic:
			return Power.EaseIn(linearStep, 5);
		default:
			return 0f;
		}
	}

	public static float EaseInOut(float linearStep, EasingType type)
	{
		switch (type)
		{
		case EasingType.Step:
			return (linearStep >= 0.5f) ? 1f : 0f;
		case EasingType.None:
			return linearStep;
		case EasingType.Sine:
			return Sine.EaseInOut(linearStep);
		case EasingType.Quad:
			return Power.EaseInOut(linearStep, 2);
		case EasingType.Cubic:
			return Power.EaseInOut(linearStep, 3);
		case EasingType.Quartic:
			return Power.EaseInOut(linearStep, 4);
		case EasingType.Quintic:
			return Power.EaseInOut(linearStep, 5);
		default:
			return 0f;
		}
	}

	public static float EaseInOut(float linearStep, EasingType easeInType, EasingType easeOutType)
	{
		// Below 0.5 only the in-out curve of easeInType applies, and from 0.5 onward only that of
		// easeOutType.
		return (linearStep >= 0.5f) ? EaseInOut(linearStep, easeOutType) : EaseInOut(linearStep, easeInType);
	}

	public static float EaseOut(float linearStep, EasingType type)
	{
		switch (type)
		{
		case EasingType.Step:
			return (linearStep >= 0.5f) ? 1f : 0f;
		case EasingType.None:
			return linearStep;
		case EasingType.Sine:
			return Sine.EaseOut(linearStep);
		case EasingType.Quad:
			return Power.EaseOut(linearStep, 2);
		case EasingType.Cubic:
			return Power.EaseOut(linearStep, 3);
		case EasingType.Quartic:
			return Power.EaseOut(linearStep, 4);
		case EasingType.Quintic:
			return Power.EaseOut(linearStep, 5);
		default:
			return 0f;
		}
	}
}
