/// <summary>
/// Converts a Unity Mesh into a JSON object with one string field per mesh array, and converts it
/// back. Each array passes through a GData converter of matching element type, and String2Data
/// reads the same field names that Data2String writes.
/// </summary>
public class MeshData : JsonData<UnityEngine.Mesh>
{
    public override JSONObject Data2String(UnityEngine.Mesh sharedMesh)
    {
        JSONObject json = JSONObject.obj;
        json.SetField("Bindposes", GData.Matrix.Data2String(sharedMesh.bindposes));
        json.SetField("BoneWeights", GData.BoneWei.Data2String(sharedMesh.boneWeights));
        json.SetField("Bounds", GData.BoundsObj.Data2String(sharedMesh.bounds));      
        json.SetField("Vertices", GData.Vec3.Data2String(sharedMesh.vertices));
        json.SetField("Normals", GData.Vec3.Data2String(sharedMesh.normals));
        string uv = GData.Vec2.Data2String(sharedMesh.uv);
        json.SetField("Uv1", uv);
        string uvNormal = GData.Vec2.Data2String(sharedMesh.uv2);
        json.SetField("Uv2", uvNormal);
        json.SetField("Uv2", GData.Vec2.Data2String(sharedMesh.uv2));
        json.SetField("Triangles", GData.Int.Data2String(sharedMesh.triangles));
        json.SetField("Tangents", GData.Vec4.Data2String(sharedMesh.tangents));
        return json;
    }

    public override UnityEngine.Mesh String2Data(JSONObject strData)
    {
        UnityEngine.Mesh objInstance = new UnityEngine.Mesh();
        objInstance.Clear();
        
        // Vertices are assigned before triangles, because Unity rejects triangle indices beyond
        // the vertex array.
        objInstance.vertices = GData.Vec3.ArrString2Data(strData["Vertices"].str);
        objInstance.normals = GData.Vec3.ArrString2Data(strData["Normals"].str);
        UnityEngine.Vector2[] uv = GData.Vec2.ArrString2Data(strData["Uv1"].str);
        UnityEngine.Vector2[] uv2 = GData.Vec2.ArrString2Data(strData["Uv2"].str);

        objInstance.uv = uv;              
        objInstance.uv2 = uv2;

        objInstance.bindposes = GData.Matrix.ArrString2Data(strData["Bindposes"].str);
        // Bone weights need one entry per vertex, so the vertices must already be set.
        objInstance.boneWeights = GData.BoneWei.ArrString2Data(strData["BoneWeights"].str);
        objInstance.bounds = GData.BoundsObj.String2Data(strData["Bounds"].str);
        objInstance.triangles = GData.Int.ArrString2Data(strData["Triangles"].str);
        objInstance.tangents = GData.Vec4.ArrString2Data(strData["Tangents"].str);
       
 
        // Both recalculations run after the triangles are set and recompute bounds and normals
        // from the geometry, replacing the Bounds and Normals values just read.
        objInstance.RecalculateBounds();
        objInstance.RecalculateNormals();
        return objInstance;
    }
}
