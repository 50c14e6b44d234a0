/*
 * Runs the main fishing camera as a state machine: Update takes the current MAIN_CAM_STATE, uses
 * it as an index into an array of per-state update methods, and calls that method every frame.
 * Many of those methods are empty virtual hooks for subclasses to override. Others ease rotation
 * and field of view toward targets through MathUtil feedback helpers, chain one state into the
 * next, or start a coroutine. Start must run first, because it creates the dispatch array and sets
 * up the render textures, including the one that Camera.main draws into. Shake, chase and zoom
 * helpers all act on the same cached transform and position fields.
 */
using UnityEngine;
using System.Collections;

public class _MainCamObject : MonoBehaviour 
{
	/// <summary>
	/// Public so that Unity serializes it and shows it in the Inspector; the code reads and writes
	/// it through the protected property below.
	/// </summary>
	public MAIN_CAM_STATE _eMainCamState;

	protected MAIN_CAM_STATE m_eMainCamState
	{
		get
		{
			return _eMainCamState;
		}
		set
		{
			_eMainCamState = value;
		}
	}

	protected bool m_bIsShaking = false ;

	protected Transform	m_tmThis = null ;
	protected float		m_fMoveX = 0.0f ;
	protected float		m_fMoveY = 0.0f ;

	protected bool		m_bSlowMotion = false ;

	protected Vector3	m_vCurrPos ;
	protected Vector3	m_vCurrAng ;

	protected Vector3	m_vCurrFishPos ;

	protected Camera m_MainCamera = null;

	protected float		m_fCurrFOV = 0.0f ;

	protected float		m_fShakingVal = 0.0f ;
	protected float		m_fAccumTime = 0.0f ;
	protected float		m_fVibAmp = 0.0f ;
	protected float		m_fIncAngle = 0.0f ;

	protected bool		m_bUpWater = false ;

	protected RenderTexture m_RenderTexture = null ;

	protected float		m_fLiftSpeed = 0.0f ;
	protected float		m_fLiftRotZSpeed = 0.0f ;
	protected float		m_fLiftRotZ = 0.0f ;

	protected float		m_fChaseVSpeed = 0.0f ;

	protected Material		m_DofMaterial = null ;
	protected RenderTexture m_DownSizeRT1st = null;
	protected RenderTexture m_DownSizeRT2nd = null;
	protected bool		m_bZoomIn ;

	protected Vector3	m_vVirtualTarget = Vector3.zero ;

	public UpdateMainCamFunc[] m_delUpdateMainCamFunc = null ;

	// Use this for initialization
	
	protected void Start () 
	{
		m_tmThis = transform ;

		// Update dispatches only when the state's integer value is zero or greater, so a negative
		// state makes each frame do nothing.
		m_eMainCamState = MAIN_CAM_STATE.InvalidState;
		
		InitCamera();
		InitRenderTexture();
		
		// The state's integer value is the array index; for example, value 2 calls
		// UpdateCastLookUp. The array holds 19 entries.
		m_delUpdateMainCamFunc = new UpdateMainCamFunc[] {			// 이 array의 순서는 EMainCamState의 enum 순서와 일치해야함.
			UpdateReady,
			UpdateIdle,
			UpdateCastLookUp,
			UpdateCastLookDown,
			UpdatePerfectCasting,
			UpdateWaiting,
			UpdatePostWaiting,
			UpdateFishChase,
			UpdatePostFishChase,
			UpdateZoomInOut,
			UpdateLanding,
			UpdateLandingLookDown,
			UpdateLandingLookUp,
			UpdateRetry,
			UpdateBigFish,
			UpdateBigFishReady,
			UpdateBigFishLookDown,
			UpdateBigFishLookUp,
			UpdateNamedFailZoomInOut
		};
	}

	protected void Update ()
	{
		if((int)m_eMainCamState >= 0)
		{
			m_delUpdateMainCamFunc[(int)m_eMainCamState]();
		}
	}

	public void ActiveRenderTexture(bool bActive) {
		Camera camera = GetComponent<Camera>();

		if (bActive) {
			camera.targetTexture = m_RenderTexture;
		} else {
			camera.targetTexture = null;
		}
	}
	
	/// <summary>
	/// When shaking stops or has nothing to do, the virtual ResetShakingValue hook runs; in this
	/// class that hook is empty.
	/// </summary>
	protected void CameraShaking()
	{
		if (!DoCameraShaking())
		{
			ResetShakingValue();
		}
	}

	/// <summary>
	/// Horizontal chasing is skipped when the camera yaw lies between about 5 and 180 degrees and
	/// the fish x is past 0.655578, or when the yaw lies between 180 and about 355 and the fish x
	/// is below -1.179421. Outside those yaw ranges, including exactly 180, there is no limit.
	/// Otherwise the eased step is scaled by fChasingSpeed: for example, a target 0.2 ahead with
	/// speed 0.5 moves the position by 0.1, and the virtual target moves by the same amount.
	/// </summary>
	protected void ChaseHorizontal(float fFeedBackSpeed, float fChasingSpeed)
	{
		if((m_vCurrAng.y > 5.007409f) && (m_vCurrAng.y < 180.0f))
		{
			if(m_vCurrFishPos.x > 0.655578f)
			{
				return;
			}
		}
		else if((m_vCurrAng.y > 180.0f) && (m_vCurrAng.y < 355.0197f))
		{
			if(m_vCurrFishPos.x < -1.179421f)
			{
				return;
			}
		}

		float fTargetX = MathUtil.SimpleFeedbackFloat(m_vCurrPos.x, m_vCurrFishPos.x, fFeedBackSpeed, Time.deltaTime);
		
		m_fMoveX = (fTargetX - m_vCurrPos.x) * fChasingSpeed;
		
		m_vVirtualTarget.x += m_fMoveX;
		m_vCurrPos.x += m_fMoveX;
	}
	
	
	protected void ChaseVertical(float fFeedBackSpeed, float fChasingSpeed)
	{
		// Vertical chasing runs only while the camera pitch is at or below the map's starting
		// pitch, or while the fish is at or above the underwater depth value.
		if((m_vCurrAng.x <= (MapEnvData.vMainCamInitRot.x)) 
		   || (m_vCurrFishPos.y >= InGameData.fUnderWaterDepth))
		{
			float fTargetY = MathUtil.SimpleFeedbackFloat(m_vCurrPos.y, m_vCurrFishPos.y, fFeedBackSpeed, Time.deltaTime);
			
			m_fMoveY = (fTargetY - m_vCurrPos.y) * fChasingSpeed;
			
			m_vVirtualTarget.y += m_fMoveY;
			m_vCurrPos.y += m_fMoveY;
		}
	}

	/// <summary>
	/// Returns false when shaking is off, or when the amplitude is within 0.001 of zero. In that
	/// second case it also clears the flag and snaps the camera back to the map's start position.
	/// </summary>
	protected bool DoCameraShaking()
	{
		if(m_bIsShaking == false)
		{
			return false;
		}

		// 0인 경우는 굳이 처리해줄 필요 없음.
		if(MathUtil.IsFloatValueEqual(m_fVibAmp, 0.0f, 0.001f) == true)
		{
			m_bIsShaking = false;

			m_tmThis.localPosition = MapEnvData.vMainCamInitPos;
			
			return false;
		}

		// The phase advances by m_fIncAngle once per frame, so the shake frequency depends on
		// frame rate. The amplitude decays toward zero only once each time more than 0.07 s has
		// built up.
		m_fShakingVal += m_fIncAngle;
		m_fAccumTime += Time.deltaTime;

		if (m_fAccumTime > 0.07f)
		{
			m_fAccumTime = 0.0f;
			m_fVibAmp = MathUtil.SimpleFeedbackFloat(m_fVibAmp, 0.0f, 11.0f, Time.deltaTime);
		}
		// Subtracting 0.5 makes the offset range from -1.5 to 0.5 times the amplitude; for
		// example, with amplitude 0.2 it swings between -0.3 and 0.1.
		float fSinVal = (Mathf.Sin((m_fShakingVal) * Mathf.Deg2Rad) - 0.5f) * m_fVibAmp;

		Vector3 v3CamPos = m_tmThis.localPosition;
		// The x coordinate is replaced rather than offset, and the other coordinates are kept.
		v3CamPos.x = m_tmThis.right.x*fSinVal;
		m_tmThis.localPosition = v3CamPos;

		return true;
	}

	public float GetCameraRotY() {
		return m_tmThis.eulerAngles.y ;
	}

	public MAIN_CAM_STATE GetCamState() {
		return m_eMainCamState;
	}

	public Material GetDofMaterial() {
		return m_DofMaterial;
	}

	public Vector3 GetForward() {
		return m_tmThis.forward;
	}

	public float GetMoveX() {
		return m_fMoveX;
	}

	public RenderTexture GetRenderTexture () {
		return m_RenderTexture;
	}

	public RenderTexture GetRenderTexture2nd () {
		return m_DownSizeRT2nd;
	}

	/// <summary>
	/// Called from Start and again on every Ready state. It resets the global casting result to
	/// success, sets the field of view to 60, and places the camera at the map's start pose.
	/// </summary>
	protected virtual void InitCamera()
	{
		m_fMoveX = 0.0f;
		
		m_bSlowMotion = false;
		
		m_bZoomIn = true;
		
		CastingResultData.bSuccess = true;
		
		ResetShakingValue();
		
		m_fChaseVSpeed = InGameData.fChaseSoftVSpeed;

		m_tmThis.GetComponent<Camera>().fieldOfView = m_fCurrFOV = 60.0f;

		Quaternion qRot = Quaternion.identity ;
		qRot.eulerAngles = MapEnvData.vMainCamInitRot;	
		m_tmThis.rotation = qRot ;

		m_tmThis.position = MapEnvData.vMainCamInitPos ;
		
		m_MainCamera = Camera.main;
	}

	protected void InitRenderTexture() {
		m_RenderTexture = new RenderTexture(Screen.width,Screen.height,16, RenderTextureFormat.ARGB32);
		m_RenderTexture.wrapMode = TextureWrapMode.Clamp;
		m_RenderTexture.useMipMap = false;
		m_RenderTexture.isPowerOfTwo = false;
		m_RenderTexture.filterMode = FilterMode.Bilinear;
		m_RenderTexture.Create();

		// The screen-sized texture is attached to Camera.main, not necessarily this object's
		// camera. The two 256x256 textures below have no depth buffer.
		Camera.main.targetTexture = m_RenderTexture;
		Camera.main.depthTextureMode = DepthTextureMode.None;

		m_DownSizeRT1st = new RenderTexture(256,256,0, RenderTextureFormat.ARGB32);
		m_DownSizeRT1st.wrapMode = TextureWrapMode.Clamp;
		m_DownSizeRT1st.useMipMap = false;
		m_DownSizeRT1st.isPowerOfTwo = true;
		m_DownSizeRT1st.filterMode = FilterMode.Bilinear;
		m_DownSizeRT1st.Create();

		m_DownSizeRT2nd = new RenderTexture(256,256,0, RenderTextureFormat.ARGB32);
		m_DownSizeRT2nd.wrapMode = TextureWrapMode.Clamp;
		m_DownSizeRT2nd.useMipMap = false;
		m_DownSizeRT2nd.isPowerOfTwo = true;
		m_DownSizeRT2nd.filterMode = FilterMode.Bilinear;
		m_DownSizeRT2nd.Create();

		// IsSupportDOF reads the shader of this material, so a missing "DOF" resource affects that
		// call.
		Shader dofShader = Resources.Load("DOF") as Shader;
		m_DofMaterial = new Material(dofShader);
	}

	public bool IsShaking()
	{
		return m_bIsShaking;
	}

	public bool IsSupportDOF() {
		return m_DofMaterial.shader.isSupported;
	}

	protected IEnumerator MoveCameraBigFishYaw()
	{
		float fRotateY = 0f;
		float fRotateTime = 1.0f;
		float fShake = 0.5f;
		float fShakeRotY = 0f;
		float fShakeTime = 0f;
		Vector3 v3RotateSpeed;

		SetBigFishCamera();
		// Each frame's step is Lerp(0, 13, dt*0.5), which equals 6.5*dt degrees. At 60 fps that is
		// about 0.108 degrees per frame, so the 13-degree turn takes about 2 seconds. Lerp clamps
		// t, so one step never exceeds 13 degrees.
		while (fRotateY < 13.0f)
		{
			v3RotateSpeed = Vector3.Lerp(Vector3.zero, new Vector3(0f, 13.0f, 0f), Time.deltaTime * 0.5f);
			fRotateY += v3RotateSpeed.y;
			m_tmThis.Rotate(v3RotateSpeed * -1f);
			yield return null;
		}

		while (fRotateTime > 0)
		{
			fRotateTime -= Time.deltaTime;
			// For about 1 second the yaw wobbles: the amplitude shrinks by 10% per frame, and
			// fShakeTime counts milliseconds, which are used as degrees in the sine. Each offset
			// is added on top of the previous yaw.
			fShake *= (0.9f);
			fShakeTime += (Time.deltaTime * 1000f);
			fShakeRotY = Mathf.Sin(0.01745329f * fShakeTime)*fShake;
			m_tmThis.localEulerAngles = new Vector3(m_tmThis.localEulerAngles.x, m_tmThis.localEulerAngles.y + fShakeRotY, m_tmThis.localEulerAngles.z);
			yield return null;
		}

		yield break;
	}

	protected void MoveFowardForLanding() {
		Vector3 vPos = m_tmThis.position;
		// Moves forward at 0.15 units per second and clamps world z at 0.1; a position already
		// past 0.1 snaps back to it.
		vPos.z += (Time.deltaTime*0.15f);
		if(vPos.z > 0.1f)
		{
			vPos.z = 0.1f;
		}
		m_tmThis.position = vPos;
		
	}
	public virtual void PlayZoomInOut() 
	{
	}
	public virtual void ResetShakingValue()
	{
	}

	public virtual void SetBigFishCamera() {}

	public void SetCameraShaking(bool bShake)
	{
		m_bIsShaking = bShake;
	}
	
	public void SetCamFOV(float fFOV)
	{
		// Changes Camera.main only; it does not update m_fCurrFOV.
		Camera.main.fieldOfView = fFOV;
	}

	public void SetCamShakingVal(float fVibAmp)
	{
		m_fVibAmp = fVibAmp;
	}

	public void SetCamState(MAIN_CAM_STATE eState)
	{
		if(m_eMainCamState != eState)
		{
			m_eMainCamState = eState;
		}
	}

	public void SetChasingVSpeed(float fSpeed)
	{
		m_fChaseVSpeed = fSpeed;
	}

	protected void UpdateBigFish()
	{
		// The coroutine is started by its name string, and the state then moves on immediately, so
		// it starts only once. UpdateBigFishReady is empty, which leaves the coroutine in control
		// of the camera.
		StartCoroutine("MoveCameraBigFishYaw");

		SetCamState(MAIN_CAM_STATE.BigFishReady);
	}

	protected virtual void UpdateBigFishLookDown() {
	}

	protected virtual void UpdateBigFishLookUp() {
	}

	protected void UpdateBigFishReady() {
	}

	protected void UpdateCastLookDown()
	{
		// Eases the rotation back to the starting angles and, after a successful cast, narrows the
		// field of view toward 37.
		m_tmThis.eulerAngles = MathUtil.SimpleFeedback(m_tmThis.eulerAngles, MapEnvData.vMainCamInitRot, 1.0f, Time.deltaTime);

		if(CastingResultData.bSuccess == true)
		{
			m_MainCamera.fieldOfView = MathUtil.SimpleFeedbackFloat(m_MainCamera.fieldOfView, 37.0f, 2.5f, Time.deltaTime);
		}
	}

	protected virtual void UpdateCastLookUp() {

	}

	protected virtual void UpdateFishChase() {
	}

	protected void UpdateIdle()
	{

	}

	protected void UpdateLanding() {
		SetCamState(MAIN_CAM_STATE.LandingLookDown);
	}

	protected virtual void UpdateLandingLookDown() {
	}

	protected virtual void UpdateLandingLookUp() {
	}

	protected virtual void UpdateNamedFailZoomInOut() {
	}

	protected void UpdatePerfectCasting()
	{

	}

	protected virtual void UpdatePostFishChase() {
	}

	protected void UpdatePostWaiting()
	{
		// Rotation easing runs only while the pitch differs from the starting pitch by more than
		// 0.01. The field of view returns toward 60 at the slow rate 0.1.
		if(MathUtil.IsFloatValueEqual(m_tmThis.eulerAngles.x, MapEnvData.vMainCamInitRot.x, 0.01f) == false)
		{	// ***********************************************************************************
			// MainCam _ UpdateCastLookDown 함수의 역매칭 코드들 입니다
			//
			// 혹시 수정 하실때는 UpdateCastLookDown 함수와 함께 고려 해 주시면 좋을것 같습니다
			//
			//************************************************************************************
			m_tmThis.eulerAngles = MathUtil.SimpleFeedback(m_tmThis.eulerAngles, MapEnvData.vMainCamInitRot, 1.5f, Time.deltaTime);
		}

		if(CastingResultData.bSuccess == true)
		{
			m_MainCamera.fieldOfView = MathUtil.SimpleFeedbackFloat(m_MainCamera.fieldOfView, 60f, 0.1f, Time.deltaTime);
		}
	}
	
	protected void UpdateReady()
	{
		// Retry goes to Ready, which re-initializes and then goes to Idle, so a retry takes two
		// frames to settle.
		InitCamera();
		
		SetCamState(MAIN_CAM_STATE.Idle);
	}

	protected void UpdateRetry() {
		SetCamState(MAIN_CAM_STATE.Ready);
	}

	protected virtual void UpdateWaiting() {
	}

	protected virtual void UpdateZoomInOut() {
	}

	protected void ZoomInForLanding() {
		// Landing zoom targets a field of view of 40 at rate 3.5; ZoomOutForLanding targets 75 at
		// rate 4.5.
		m_MainCamera.fieldOfView = MathUtil.SimpleFeedbackFloat(m_MainCamera.fieldOfView, 40.0f, 3.5f, Time.deltaTime);
	}

	protected void ZoomOutForLanding() {
		m_MainCamera.fieldOfView = MathUtil.SimpleFeedbackFloat(m_MainCamera.fieldOfView, 75.0f, 4.5f, Time.deltaTime);
	}

	//## Declaring Delegate ###
	public delegate void UpdateMainCamFunc();
}
