/*
 * Runs a reversible timed transition on Unity's real-time clock, in which progress rises toward
 * time_max while showing and falls toward zero while hiding. Show(b) starts or reverses it, and
 * Update advances it through whichever step delegate is current. The callback gets
 * progress/time_max with a phase: Begin on start, Moving on each tick and End on finishing.
 * ShowJust and HideJust jump straight to the finished state with a Begin and an End call, and
 * ForcedShow restarts showing from zero.
 */
using UnityEngine;

public class TimeAnimation
{
	public enum Ani
	{
		BeginShow,
		EndShow,
		BeginHide,
		EndHide,
		Moving,
		SHOW_START = BeginShow, HIDE_END = EndHide
	}

	public delegate void DelegateAni(float v, TimeAnimation.Ani ani);

	public delegate void DelegateUpdate();

	private bool endComplete;

	private bool isShow;

	private float time_cur;

	private float time_max;

	private float time_pre;

	private TimeAnimation.DelegateUpdate func_update;

	private TimeAnimation.DelegateAni func_ani;

	public bool IsShow
	{
		get
		{
			return this.isShow;
		}
	}

	public bool IsShowComplete
	{
		get
		{
			return this.isShow && this.endComplete;
		}
	}

	public bool IsHideComplete
	{
		get
		{
			return !this.isShow && this.endComplete;
		}
	}

	public float Max
	{
		get
		{
			return this.time_max;
		}
		set
		{
			this.time_max = value;
		}
	}

	/// <summary>
	/// Each read creates a new one-second instance whose callback does nothing.
	/// </summary>
	public static TimeAnimation Empty
	{
		get
		{
			return new TimeAnimation(1f);
		}
	}

	private TimeAnimation(float time_max)
	{
		this.endComplete = true;
		this.isShow = false;
		this.time_cur = 0f;
		this.time_max = time_max;
		this.func_ani = delegate(float a, TimeAnimation.Ani b)
		{
		};
		this.func_update = new TimeAnimation.DelegateUpdate(this.NoneUpdate);
	}

	public TimeAnimation(float time_max, TimeAnimation.DelegateAni func)
	{
		this.endComplete = true;
		this.isShow = false;
		this.time_cur = 0f;
		this.time_max = time_max;
		this.func_ani = func;
		this.func_update = new TimeAnimation.DelegateUpdate(this.NoneUpdate);
	}

	public void Update()
	{
		this.func_update();
	}

	public void Show(bool b)
	{
		// Asking for the direction already chosen does nothing, even while that transition is
		// still running.
		if (this.isShow == b)
		{
			return;
		}
		float v = this.time_cur / this.time_max;
		if (!this.endComplete)
		{
			// Reversing mid-transition first closes the old direction, so Show(true) during a hide
			// sends EndHide, and the new direction then resumes from the same fraction.
			this.func_ani(v, (!b) ? TimeAnimation.Ani.EndShow : TimeAnimation.Ani.EndHide);
		}
		this.isShow = b;
		this.endComplete = false;
		// Resetting the reference time keeps the first tick from counting time that passed before
		// this call.
		this.time_pre = Time.realtimeSinceStartup;
		this.func_ani(v, (!b) ? TimeAnimation.Ani.BeginHide : TimeAnimation.Ani.BeginShow);
		if (b)
		{
			this.func_update = new TimeAnimation.DelegateUpdate(this.ShowUpdate);
		}
		else
		{
			this.func_update = new TimeAnimation.DelegateUpdate(this.HideUpdate);
		}
	}

	public void HideJust()
	{
		this.endComplete = true;
		this.isShow = false;
		this.time_cur = 0f;
		this.func_ani(1f, TimeAnimation.Ani.BeginHide);
		this.func_ani(0f, TimeAnimation.Ani.EndHide);
		this.func_update = new TimeAnimation.DelegateUpdate(this.NoneUpdate);
	}

	public void ShowJust()
	{
		this.endComplete = true;
		this.isShow = true;
		this.time_cur = this.time_max;
		this.func_ani(0f, TimeAnimation.Ani.BeginShow);
		this.func_ani(1f, TimeAnimation.Ani.EndShow);
		this.func_update = new TimeAnimation.DelegateUpdate(this.NoneUpdate);
	}

	/// <summary>
	/// Marks completion at once yet keeps ShowUpdate ticking from zero, so IsShowComplete is
	/// already true during the animation.
	/// </summary>
	public void ForcedShow()
	{
		this.endComplete = true;
		this.isShow = true;
		this.time_cur = 0f;
		this.func_ani(0f, TimeAnimation.Ani.BeginShow);
		this.func_update = new TimeAnimation.DelegateUpdate(this.ShowUpdate);
	}

	private void NoneUpdate()
	{
	}

	private void ShowUpdate()
	{
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		this.time_cur += realtimeSinceStartup - this.time_pre;
		this.time_pre = realtimeSinceStartup;
		// Strict comparison: with max 0.5, reaching exactly 0.5 sends Moving with 1, and EndShow
		// comes only on a later tick.
		if (this.time_cur > this.time_max)
		{
			this.time_cur = this.time_max;
			this.endComplete = true;
			this.func_update = new TimeAnimation.DelegateUpdate(this.NoneUpdate);
			this.func_ani(1f, TimeAnimation.Ani.EndShow);
		}
		else
		{
			this.func_ani(this.time_cur / this.time_max, TimeAnimation.Ani.Moving);
		}
	}

	private void HideUpdate()
	{
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		this.time_cur -= realtimeSinceStartup - this.time_pre;
		this.time_pre = realtimeSinceStartup;
		if (this.time_cur < 0f)
		{
			this.time_cur = 0f;
			this.endComplete = true;
			this.func_update = new TimeAnimation.DelegateUpdate(this.NoneUpdate);
			this.func_ani(0f, TimeAnimation.Ani.EndHide);
		}
		else
		{
			this.func_ani(this.time_cur / this.time_max, TimeAnimation.Ani.Moving);
		}
	}
}
