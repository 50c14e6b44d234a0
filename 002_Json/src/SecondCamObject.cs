/*
 * Keeps this camera locked to a tagged target camera, copying its rotation, position and field of
 * view each frame, and switches its output between a render texture and the screen. Start sets a
 * transparent background and no clearing before finding the target.
 */
using UnityEngine;

public class SecondCamObject : MonoBehaviour
{
	public void ActiveRenderTexture(bool bActive)
	{
		if (bActive)
		{
			this.GetComponent<Camera>().targetTexture = this.renderTexture;
		}
		else
		{
			// A null target texture sends output back to the screen.
			this.GetComponent<Camera>().targetTexture = null;
		}
	}

	public void EnableDepthOfFidld34(bool bEnable)
	{
	}

	public RenderTexture GetRenderTexture()
	{
		return this.renderTexture;
	}

	private void Initialize()
	{
	}

	private void LateUpdate()
	{
		// LateUpdate runs after all Update calls, so the copy catches the target's movement from
		// this frame.
		base.transform.eulerAngles = this.followTarget.eulerAngles;
		base.transform.position = this.followTarget.position;
		base.transform.GetComponent<Camera>().fieldOfView = this.followTarget.GetComponent<Camera>().fieldOfView;
	}

	public void SetClearFlag(CameraClearFlags flag)
	{
		this.GetComponent<Camera>().clearFlags = flag;
	}

	private void Start()
	{
		this.GetComponent<Camera>().backgroundColor = Color.clear;
		this.SetClearFlag(CameraClearFlags.Nothing);
		// If no object has this tag, FindWithTag returns null and reading transform throws.
		this.followTarget = GameObject.FindWithTag(xEfx7To5IFZpPWkBhB.YXQtV9jHTKLCdDDLCE.d5FgyTfAel(4644)).transform;
		this.Initialize();
	}

	private RenderTexture renderTexture;

	private Transform followTarget;
}
