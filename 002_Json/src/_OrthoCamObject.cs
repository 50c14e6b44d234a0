/*
 * Base controller for an orthographic overlay camera. It holds the SecondCamObject tagged "2ndCam"
 * and can switch that camera into a mode that renders drop items on top. Start caches the second
 * camera's original depth so the mode can be undone later, and subclasses hook in through OnStart.
 */
using UnityEngine;

public class _OrthoCamObject : MonoBehaviour {
	protected SecondCamObject m_2ndCamObject = null;
	public bool m_bRenderForDropItem { get ; private set ; }
	protected float m_old2ndCamDepth = 0.0f;

	public void EnableOrthoCamera(bool bEnable) {
		// This toggles only this script's enabled flag, which stops Unity calling its Update; the
		// Camera component itself is not touched.
		enabled = bEnable;
	}

	/// <summary>
	/// Must be called after Start, since it uses the cached second camera. Turning the mode on
	/// sends that camera to the screen, clears only depth, and raises its depth to 10. Turning it
	/// off restores the texture, the skybox clear and the saved depth.
	/// </summary>
	public void RederForDropItemMode(bool bEnable) {
		m_bRenderForDropItem = bEnable;

		if(m_bRenderForDropItem) {
			m_2ndCamObject.ActiveRenderTexture(!m_bRenderForDropItem);
			m_2ndCamObject.SetClearFlag(CameraClearFlags.Depth);
			m_2ndCamObject.GetComponent<Camera>().depth = 10.0f;
		}
		else {
			m_2ndCamObject.ActiveRenderTexture(!m_bRenderForDropItem);
			m_2ndCamObject.SetClearFlag(CameraClearFlags.Skybox);
			m_2ndCamObject.GetComponent<Camera>().depth = m_old2ndCamDepth;
		}
	}

	public void SetClearFlag(CameraClearFlags flag) {
		GetComponent<Camera>().clearFlags = flag;
	}

	// Use this for initialization
	void Start () {
		GetComponent<Camera>().backgroundColor = Color.clear;
		SetClearFlag(CameraClearFlags.Nothing);

		m_2ndCamObject = GameObject.FindWithTag ("2ndCam").GetComponent<SecondCamObject>();

		EnableOrthoCamera(false);

		m_bRenderForDropItem = false;
		m_old2ndCamDepth = m_2ndCamObject.GetComponent<Camera>().depth;

		// Runs last, so overrides can rely on the second camera and its saved depth being set.
		OnStart();
	}

	protected virtual void OnStart() {

	}
	 
	void Update () {
	
	}
}
