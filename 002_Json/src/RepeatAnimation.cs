/*
 * Loops a callback over a fixed period measured on Unity's real-time clock. While playing, each
 * Update adds the wall-clock time since the previous tick. On reaching the period it wraps to zero
 * and fires the reset callback, then it passes elapsed/period to the animation callback. Nothing
 * advances until Play, which also sets the reference time.
 */
using UnityEngine;


public class RepeatAnimation
{
	public delegate void DelegateAni(float v);

	public delegate void DelegateResetAfter();

	public delegate void DelegateUpdate();

	private RepeatAnimation.DelegateResetAfter func_reset_after;

	private RepeatAnimation.DelegateUpdate func_update;

	private RepeatAnimation.DelegateAni func;

	private bool isPlaying;

	private float time_cur;

	private float time_max;

	private float time_pre;

	public static RepeatAnimation Empty
	{
		get
		{
			return new RepeatAnimation(1f);
		}
	}

	public RepeatAnimation(float max)
	{
		this.time_cur = 0f;
		this.time_max = max;
		this.func = delegate(float a)
		{
		};
		this.func_reset_after = delegate()
		{
		};
		this.func_update = new RepeatAnimation.DelegateUpdate(this.RepeatAniUpdate);
	}

	public RepeatAnimation(float max, RepeatAnimation.DelegateAni func)
	{
		this.isPlaying = false;
		this.time_cur = 0f;
		this.time_max = max;
		this.func = func;
		this.func_update = new RepeatAnimation.DelegateUpdate(this.RepeatAniUpdate);
		this.func_reset_after = delegate()
		{
		};
	}

	public void Update()
	{
		if (this.isPlaying)
		{
			this.func_update();
		}
	}

	public void Play()
	{
		this.isPlaying = true;
		// Restarting the reference time here means time spent stopped is not counted on resume,
		// while progress made before Stop is kept.
		this.time_pre = Time.realtimeSinceStartup;
		this.func_update = new RepeatAnimation.DelegateUpdate(this.RepeatAniUpdate);
	}

	public void Stop()
	{
		this.isPlaying = false;
		this.func_update = new RepeatAnimation.DelegateUpdate(this.NoneUpdate);
	}

	public void Reset()
	{
		this.time_pre = Time.realtimeSinceStartup;
		this.time_cur = 0f;
	}

	public void SetAni(RepeatAnimation.DelegateAni func)
	{
		this.func = func;
	}

	public void SetAni(RepeatAnimation.DelegateAni func1, RepeatAnimation.DelegateResetAfter func2)
	{
		this.func = func1;
		this.func_reset_after = func2;
	}

	private void NoneUpdate()
	{
	}

	private void RepeatAniUpdate()
	{
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		this.time_cur += realtimeSinceStartup - this.time_pre;
		this.time_pre = realtimeSinceStartup;
		if (this.time_cur >= this.time_max)
		{
			// Any overshoot is dropped: with max 1 and elapsed reaching 1.2, the callback gets 0
			// rather than 0.2.
			this.time_cur = 0f;
			this.func_reset_after();
		}
		this.func(this.time_cur / this.time_max);
	}
}
