/*
 * Drives a further camera that copies the main camera's pose and field of view each frame and
 * renders into its own screen-sized texture. Unlike the sub camera, it also finds the
 * SecondCamObject on the object tagged "2ndCam" and exposes it through a read-only property. Start
 * must finish those lookups before LateUpdate or the property are used.
 */
using UnityEngine;

public class ThirdCamObject : MonoBehaviour 
{
	RenderTexture m_RenderTexture = null ;
	Transform m_tmMainCam = null;
	SecondCamObject m_2ndCamObject = null;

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
		m_RenderTexture = new RenderTexture(Screen.width,Screen.height,16, RenderTextureFormat.ARGB32);
		m_RenderTexture.wrapMode = TextureWrapMode.Clamp;
		m_RenderTexture.useMipMap = false;
		// This texture marks isPowerOfTwo as true, even though its size comes from the screen.
		m_RenderTexture.isPowerOfTwo = true;
		m_RenderTexture.filterMode = FilterMode.Bilinear;
		m_RenderTexture.Create();

		Camera camera = GetComponent<Camera>();

		camera.targetTexture = m_RenderTexture;
		camera.depthTextureMode = DepthTextureMode.None;
	}

	private void LateUpdate() {
		// Runs after every Update, so the pose and field of view match the main camera's state for
		// this frame.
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
		GetComponent<Camera>().backgroundColor = Color.clear;
		SetClearFlag(CameraClearFlags.Nothing);


		m_tmMainCam = GameObject.FindWithTag("MainCamera").transform;
		// The lookup happens only once, in Start; the property below returns null until Start has
		// run.
		m_2ndCamObject = GameObject.FindWithTag ("2ndCam").GetComponent<SecondCamObject>();
		InitRednerTexture();
	}

	public SecondCamObject Temp_m_2ndCamObject
	{
		get
		{
			return m_2ndCamObject;
		}
	}
}
