/// <summary>
/// Ping-pong timer driven by real time. While playing, each Update moves a counter up to Max and
/// then back down to zero, passing the normalized position to the animation callback on every step.
/// The loop-after callback runs each time the counter returns to zero. The direction is held by
/// which private step method DeUpdate points to.
/// </summary>
public class LoopAnimation
{
	public delegate void DelegateAni(float v);

	public delegate void DelegateLoopAfter();

	public delegate void DelegateUpdate();

	private LoopAnimation.DelegateUpdate DeUpdate;

	private LoopAnimation.DelegateAni DeAni;

	private LoopAnimation.DelegateLoopAfter DeLoopAfter;

	private bool loopPlaying;

	private float current;

	private float time_max;

	private float deltaTime;

	public static LoopAnimation Empty
	{
		get
		{
			// Each access builds a new instance with Max 1 and no-op callbacks.
			return new LoopAnimation(1f);
		}
	}

	public float Value
	{
		get
		{
			// Max must be nonzero; at zero this ratio is NaN.
			return this.current / this.time_max;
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

	public bool IsPlay
	{
		get
		{
			return this.loopPlaying;
		}
	}

	public LoopAnimation(float max)
	{
		this.loopPlaying = false;
		this.current = 0f;
		this.time_max = max;
		this.DeAni = delegate (float a)
		{
		};
		this.DeLoopAfter = delegate
		{
		};
		this.DeUpdate = new LoopAnimation.DelegateUpdate(this.Update1);
	}

	public LoopAnimation(float max, LoopAnimation.DelegateAni func)
	{
		this.loopPlaying = false;
		this.current = 0f;
		this.time_max = max;
		this.DeAni = func;
		this.DeLoopAfter = delegate
		{
		};
		this.DeUpdate = new LoopAnimation.DelegateUpdate(this.Update1);
	}

	public void Update()
	{
		if (this.loopPlaying)
		{
			this.DeUpdate();
		}
	}

	public void Play()
	{
		this.loopPlaying = true;
		// Records the start time so the first step measures from here, and always resumes rising,
		// even if it stopped while falling.
		this.deltaTime = UnityEngine.Time.realtimeSinceStartup;
		this.DeUpdate = new LoopAnimation.DelegateUpdate(this.Update1);
	}

	public void Stop()
	{
		this.loopPlaying = false;
		this.DeUpdate = new LoopAnimation.DelegateUpdate(this.Update0);
	}

	public void Reset()
	{
		// Leaves the direction unchanged.
		this.current = 0f;
	}

	public void SetAni(LoopAnimation.DelegateAni func)
	{
		this.DeAni = func;
	}

	public void SetAni(LoopAnimation.DelegateAni func1, LoopAnimation.DelegateLoopAfter func2)
	{
		this.DeAni = func1;
		this.DeLoopAfter = func2;
	}

	private void Update0()
	{
	}

	private void Update1()
	{
		float realtimeSinceStartup = UnityEngine.Time.realtimeSinceStartup;
		// Uses elapsed real time since the last step, so Time.timeScale has no effect; e.g. with
		// Max 2, the callback gets 0.25 half a second after Play.
		this.current += realtimeSinceStartup - this.deltaTime;
		this.deltaTime = realtimeSinceStartup;
		if (this.current >= this.time_max)
		{
			// Clamped so the callback receives exactly 1 before the descent begins.
			this.current = this.time_max;
			this.DeUpdate = new LoopAnimation.DelegateUpdate(this.Update2);
		}
		this.DeAni(this.current / this.time_max);
	}

	private void Update2()
	{
		float realtimeSinceStartup = UnityEngine.Time.realtimeSinceStartup;
		this.current -= realtimeSinceStartup - this.deltaTime;
		this.deltaTime = realtimeSinceStartup;
		if (this.current <= 0f)
		{
			this.current = 0f;
			this.DeUpdate = new LoopAnimation.DelegateUpdate(this.Update1);
			this.DeLoopAfter();
		}
		this.DeAni(this.current / this.time_max);
	}
}
