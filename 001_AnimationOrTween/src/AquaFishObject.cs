using UnityEngine;

/// <summary>
/// A fish swimming in the tank. While free it swims ahead at DefaultVelocity times a speed ratio
/// drawn from the velocity range every speed duration, turns right or left by an angle of its
/// action radius every rotate time, and once farther than Range from CenterPos (across, not up and
/// down) turns round and swims back at EscapeVelocityRatio. The info camera moves it while shown.
/// </summary>
public class AquaFishObject : MonoBehaviour
{
    public AquaFishState m_enFishState;
    public FISH_SWIM SwimType;
    public Vector3 CenterPos;
    public float Range;
    public float AnimationSpeed;
    public float DefaultVelocity;
    public float EscapeVelocityRatio;

    float m_fVelocityMin = 1f, m_fVelocityMax = 1f, m_fSpeedTimeMin, m_fSpeedTimeMax;
    float m_fRightMin, m_fRightMax, m_fLeftMin, m_fLeftMax, m_fRotateTimeMin, m_fRotateTimeMax;
    float m_fVelocityRatio = 1f, m_fSpeedTime, m_fRotateTime;
    Material m_Material;
    // The fish's own shader, and the one it wears in the tank (the mission one for a fish not caught yet).
    Shader m_shaderOwn, m_shaderTank;

    public void Init()
    {
        m_enFishState = AquaFishState.MoveFree;
        m_Material = _TCommonFunc.GetMaterial(gameObject);
        if (m_Material != null)
            m_shaderOwn = m_shaderTank = m_Material.shader;
    }

    public void SetVelocityRatio(float fMin, float fMax)
    {
        m_fVelocityMin = fMin;
        m_fVelocityMax = fMax;
    }

    public void SetSpeedDurationTime(float fMin, float fMax)
    {
        m_fSpeedTimeMin = fMin;
        m_fSpeedTimeMax = fMax;
    }

    /// <summary>Turn angles in degrees.</summary>
    public void SetActionRadius(float fRightMin, float fRightMax, float fLeftMin, float fLeftMax)
    {
        m_fRightMin = fRightMin;
        m_fRightMax = fRightMax;
        m_fLeftMin = fLeftMin;
        m_fLeftMax = fLeftMax;
    }

    public void SetNextRotateTime(float fMin, float fMax)
    {
        m_fRotateTimeMin = fMin;
        m_fRotateTimeMax = fMax;
    }

    public void SetRandomPlacement()
    {
        transform.localPosition = CenterPos + new Vector3(Random.Range(-Range, Range), 0f, Random.Range(-Range, Range));
        transform.localRotation = Quaternion.Euler(0f, Random.Range(0f, 360f), 0f);
    }

    /// <summary>The mission shader was just put on: the fish wears it in the tank.</summary>
    public void SetMissionFishShader()
    {
        if (m_Material != null)
            m_shaderTank = m_Material.shader;
    }

    /// <summary>Shown in the info camera, the fish wears its own shader.</summary>
    public void SetAquaShader()
    {
        if (m_Material != null)
            m_Material.shader = m_shaderOwn;
    }

    public void SetNormalFishShader()
    {
        if (m_Material != null)
            m_Material.shader = m_shaderTank;
    }

    void Update()
    {
        if (m_enFishState != AquaFishState.MoveFree)
            return;
        float dt = Time.deltaTime;
        if ((m_fSpeedTime -= dt) <= 0f)
        {
            m_fVelocityRatio = Random.Range(m_fVelocityMin, m_fVelocityMax);
            m_fSpeedTime = Random.Range(m_fSpeedTimeMin, m_fSpeedTimeMax);
        }
        if ((m_fRotateTime -= dt) <= 0f)
        {
            transform.Rotate(new Vector3(0f, Random.value < 0.5f ? Random.Range(m_fRightMin, m_fRightMax) : -Random.Range(m_fLeftMin, m_fLeftMax), 0f));
            m_fRotateTime = Random.Range(m_fRotateTimeMin, m_fRotateTimeMax);
        }
        float fRatio = m_fVelocityRatio;
        Vector3 vAway = transform.localPosition - CenterPos;
        vAway.y = 0f;
        if (vAway.magnitude > Range)
        {
            if (Vector3.Dot(vAway, transform.localRotation * Vector3.forward) > 0f)
                transform.Rotate(new Vector3(0f, 180f, 0f));
            fRatio = EscapeVelocityRatio;
        }
        transform.localPosition += transform.localRotation * Vector3.forward * (DefaultVelocity * fRatio * dt);
    }
}
