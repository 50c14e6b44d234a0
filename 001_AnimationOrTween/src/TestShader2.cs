/*
 * Points its camera at its own 1024 square ARGB32 texture with no depth buffer and no depth
 * texture; the shader1 field is not read here.
 */
using UnityEngine;

public class TestShader2 : MonoBehaviour {
    public TestShader1 shader1;
    public RenderTexture tex0;

    void Awake()
    {
        tex0 = new RenderTexture(1024, 1024, 0, RenderTextureFormat.ARGB32);
        tex0.wrapMode = TextureWrapMode.Clamp;
        tex0.useMipMap = false;
        tex0.isPowerOfTwo = true;
        tex0.filterMode = FilterMode.Bilinear;
        tex0.Create();


        GetComponent<Camera>().targetTexture = tex0;
        GetComponent<Camera>().depthTextureMode = DepthTextureMode.None;

    }

}
