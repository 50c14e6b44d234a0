/*
 * Renders the camera into a 1024 square texture, then after each render filters it twice through
 * pass 0 of the DOF_GUNIL material into two 256 square textures. A LoopAnimation, ticked in
 * Update, feeds the material's _AccumOrig value.
 */
using UnityEngine;

public class TestShader1 : MonoBehaviour {

    public Material dof;
    public RenderTexture tex0;
    public RenderTexture tex1;
    public RenderTexture tex2;
    public LoopAnimation ani = new LoopAnimation(3.0f);
    
	void Awake () {
        tex0 = new RenderTexture(1024, 1024, 16, RenderTextureFormat.ARGB32);
        tex0.wrapMode = TextureWrapMode.Clamp;
        tex0.useMipMap = false;
        tex0.isPowerOfTwo=true;
        tex0.filterMode = FilterMode.Bilinear;
        tex0.Create();

        tex1 = new RenderTexture(256, 256, 0, RenderTextureFormat.ARGB32);
        tex1.wrapMode = TextureWrapMode.Clamp;
        tex1.useMipMap = false;
        tex1.isPowerOfTwo = true;
        tex1.Create();

        tex2 = new RenderTexture(256, 256, 0, RenderTextureFormat.ARGB32);
        tex2.wrapMode = TextureWrapMode.Clamp;
        tex2.useMipMap = false;
        tex2.isPowerOfTwo = true;
        tex2.filterMode = FilterMode.Bilinear;
        tex2.Create();

        GetComponent<Camera>().targetTexture = tex0;
        GetComponent<Camera>().depthTextureMode = DepthTextureMode.None;

        Shader shader= Resources.Load("Shader/DOF_GUNIL") as Shader;
        dof = new Material(shader);

        // Sets _AccumOrig to 1.5 times the animation value, e.g. 0.5 gives 0.75.
        ani = new LoopAnimation(1.0f, delegate(float v)
        {
            dof.SetFloat("_AccumOrig", v*1.5f);
        });

	}
    void OnPostRender()
    {
        // The second blit reads tex1, so this one must run first.
        Graphics.Blit(tex0, tex1, dof, 0);
        Graphics.Blit(tex1, tex2, dof, 0);
    }

	void Update () {
        ani.Update();
	}
}
