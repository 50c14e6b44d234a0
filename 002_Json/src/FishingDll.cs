/*
 * Declares a serializable record of skinned-mesh renderer settings, with the root bone, the mesh
 * bone and the bone list each held as a string rather than as a Transform. It also declares a set
 * of delegate types that take no arguments and return void.
 */
using UnityEngine;
using System;

/// <summary>
/// [Serializable] lets Unity store and show the struct. Its fields match SkinnedMeshRenderer's
/// rootBone, bones, quality, updateWhenOffscreen and localBounds.
/// </summary>
[Serializable]
public struct stMeshRenderData
{
    #region member variable
    public string rootBone;
    
    public string MeshRenderBone;
    public string Bones;
    
    public SkinQuality quality;
    public bool updateWhenOffscreen;
    public Bounds localBounds;
    #endregion
};

/// <summary>
/// Each delegate here has the same shape, so a method fitting one fits all of them, but the types
/// still need an explicit conversion between each other.
/// </summary>
public delegate void m_delUpdateFishRotateFunc();
public delegate void SetFishSpeedFunc();
public delegate void SetFishRotaeFunc();
public delegate void UpdateLightningFunc();
public delegate void UpdateFightingCycleFunc();
public delegate void UpdateRodFunc();
public delegate void UpdateLureFunc();
public delegate void UpdateLineFunc();
public delegate void TensionWarningFunc();
public delegate void UpdateTrainFunc();
public delegate void UpdateVesselFunc();
public delegate void UpdateWeatherFunc();
public delegate void UpdateUnderWaterFunc();
public delegate void PowerZoneAniFunc();
public delegate void OverTensionAniFunc();
public delegate void UpdateDNCycleFunc();
public delegate void UpdateFishFunc();
public delegate void UpdateFishSpeedFunc();
public delegate void UpdateLensEffFunc();
public delegate void UpdateMainCamFunc();
public delegate void UpdateRadialBlurFunc();
