/// <summary>
/// Rebuilds a skinned fish GameObject from packed text. The three-argument ReadFishData uses a
/// length header to cut the text into a model section, an animation section and a texture section.
/// It passes the model through DecryptTextStr, parses it as JSON, builds the object with Read,
/// applies the texture, and returns the processed animation section through strAniOut. Read
/// recreates the bones, the mesh and a SkinnedMeshRenderer with an instantiated material; the
/// two-argument overload does the same for a model string alone.
/// </summary>
public class LoadFishData
{
    UnityEngine.GameObject m_objFish;
    public static UnityEngine.GameObject ReadFishData(string strText, string strID, out string strAniOut)
    {
        // strText must contain a ';', and the digits before the first one give the header length.
        int Ori = strText.IndexOf(';');//第一个分号的索引

        string S = strText.Substring(0, Ori);
        int start = Ori + 1;//从0-Ori之间是长度
        int leg = int.Parse(S);

        string str = strText.Substring(start, leg);
        // The separator is taken as the first character of the header that is not a digit or white space;
        // the header must contain at least three lengths.
        char[] cArr = new char[1];
        for (int i = 0; i < str.Length; i++)
        {
            if (!char.IsDigit(str[i]) && !char.IsWhiteSpace(str[i]))
            {
                cArr[0] = str[i];
                break;
            }
        }

        string[] strArr = str.Split(cArr);
        // Example: text starting "5;3,4,2" has the header "3,4,2" with ',' as separator. The model
        // is then the 3 characters after the header, the animation the next 4, and the texture the
        // next 2.
        start = start + leg;
        int[] SS = new int[strArr.Length];
        for (int i = 0; i < strArr.Length; i++)
        {
            // White space around each length is accepted; only the first three lengths are used.
            SS[i] = int.Parse(strArr[i], System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowThousands);
        }
        
        string strDataModel = strText.Substring(start, SS[0]);
        start = start + SS[0];
        string strAni = strText.Substring(start, SS[1]);
        start = start + SS[1];
        string strTexture = strText.Substring(start, SS[2]);

        strDataModel = DataProtect.DecryptTextStr(strDataModel);
        JSONObject json = new JSONObject(strDataModel);

        UnityEngine.GameObject objFish = Read(json, strID);
        // The texture is applied after Read, because SetTexture looks for the SkinnedMeshRenderer
        // that Read adds.
        SetTexture(ref objFish, strTexture);

        strAniOut = DataProtect.DecryptTextStr(strAni);

        return objFish;
    }
    public static UnityEngine.GameObject Read(JSONObject json, string strID) {
        UnityEngine.GameObject obj = new UnityEngine.GameObject(strID);
        JSONObject objBone = json["ObjBoneData"];
        // The bones are built under obj first, and the renderer's bone and root lookups below are
        // given that same obj.
        GData.BoneDataObj.String2Data(obj, objBone);

        JSONObject objMeshRenderData = json["MeshRenderData"];
        // Loads render data into GData._MeshRenderObj, which GetMeshRenderData reads below, so
        // this call has to come first.
        GData._MeshRenderObj.String2Data(objMeshRenderData);
        UnityEngine.GameObject objSkinedMesh = GData.MeshRenderObj.GetMeshRenderBone(obj);
        objSkinedMesh.AddComponent<UnityEngine.SkinnedMeshRenderer>();

        JSONObject objM = json["SharedMesh"];
        UnityEngine.Mesh objSharedMesh = GData.MeshObj.String2Data(objM);

        stMeshRenderData mData = GData._MeshRenderObj.GetMeshRenderData();

        objSkinedMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().bones = GData.MeshRenderObj.GetBones(obj);
        objSkinedMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().localBounds = mData.localBounds;
        objSkinedMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().quality = mData.quality;
        objSkinedMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().rootBone = GData.MeshRenderObj.GetRoot(obj);
        objSkinedMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().sharedMesh = objSharedMesh;
        // Instantiate gives each fish its own copy of the loaded material, so a texture set on it
        // does not reach other fish.
        UnityEngine.Material myMat = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Shader/8046VertexLight")) as UnityEngine.Material;
        objSkinedMesh.GetComponent<UnityEngine.SkinnedMeshRenderer>().material = myMat;
        return obj;
    }

    public static UnityEngine.GameObject ReadFishData(string strModel, string strID)
    {
        strModel =  DataProtect.DecryptTextStr(strModel);
        JSONObject json = new JSONObject(strModel);

        UnityEngine.GameObject objFish = Read(json, strID);
        return objFish;
    }
    public static void SetTexture(ref UnityEngine.GameObject objFish, string strTexture)
    {
        byte[] b = DataProtect.Base64ToByte(strTexture);
        byte[] bb = DataProtect.DecryptByteArray(b);
        // 256×256 is only a starting size, because LoadImage resizes the texture to the decoded
        // image.
        UnityEngine.Texture2D objTexture = new UnityEngine.Texture2D(256, 256);
        objTexture.LoadImage(bb);
        SetTexture(ref objFish, objTexture);
    }
    /// <summary>
    /// 设置鱼纹理
    /// </summary>
    public static void SetTexture(ref UnityEngine.GameObject objFish, UnityEngine.Texture2D objTexture)
    {
        UnityEngine.SkinnedMeshRenderer renderer = objFish.GetComponentInChildren<UnityEngine.SkinnedMeshRenderer>();
        // If there is no renderer under objFish, nothing changes; for objects built by Read,
        // sharedMaterial is the per-fish copy assigned there.
        if (renderer != null)
        {
            if (renderer.sharedMaterial != null)
            {
                renderer.sharedMaterial.mainTexture = objTexture;
            }
            else if (renderer.material != null)
            {
                renderer.material.mainTexture = objTexture;
            }
        }
    }
}
