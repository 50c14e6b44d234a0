/*
 * Drives a secondary camera that copies the main camera's pose and field of view every frame and
 * renders into its own screen-sized texture. Start finds the camera tagged "MainCamera", and
 * LateUpdate depends on that lookup having succeeded.
 */
using UnityEngine;

public class SubCamObject : MonoBehaviour
{
	RenderTexture m_RenderTexture = null ;
	Transform m_tmMainCam = null;


	/// <summary>
	/// Switching between the off-screen texture and null lets callers make this camera draw
	/// straight to the screen or back into its texture.
	/// </summary>
	public void ActiveRenderTexture(bool bActive) {
		Camera camera = GetComponent<Camera>();

		if (bActive) {
			camera.targetTexture = m_RenderTexture;
		} else {
			camera.targetTexture = null;
		}
	}
	
	public RenderTexture GetRenderTexture () {
		return m_RenderTexture;
	}

	private void InitRednerTexture() {
		// The texture is sized from the screen at Start time with a 16-bit depth buffer; a later
		// resolution change does not resize it.
		m_RenderTexture = new RenderTexture(Screen.width,Screen.height,16, RenderTextureFormat.ARGB32);
		m_RenderTexture.wrapMode = TextureWrapMode.Clamp;
		m_RenderTexture.useMipMap = false;
		m_RenderTexture.isPowerOfTwo = false;
		m_RenderTexture.filterMode = FilterMode.Bilinear;
		m_RenderTexture.Create();

		Camera camera = GetComponent<Camera>();

		camera.targetTexture = m_RenderTexture;
		camera.depthTextureMode = DepthTextureMode.None;
	}

	private void LateUpdate() {
		// LateUpdate runs after all Update calls, so this copies the main camera's pose for the
		// current frame.
		transform.eulerAngles = m_tmMainCam.eulerAngles;
		transform.position = m_tmMainCam.position;

		transform.GetComponent<Camera>().fieldOfView = m_tmMainCam.GetComponent<Camera>().fieldOfView;
	}

	public void SetClearFlag(CameraClearFlags flag) {
		GetComponent<Camera>().clearFlags = flag;
	}

	// Use this for initialization
	void Start ()
	{
		// A transparent background combined with the Nothing clear flag means previous pixels are
		// not wiped before this camera draws.
		GetComponent<Camera>().backgroundColor = Color.clear;
		SetClearFlag(CameraClearFlags.Nothing);


		m_tmMainCam = GameObject.FindWithTag("MainCamera").transform;

		InitRednerTexture();
	}


}
