/*
 * Holds one shared converter instance per data type in static fields, created when the class is
 * first used. Other converters reach them this way, for example BoundsData through GData.Vec3.
 */
using UnityEngine;

public class GData
{
	public static SkinnedMeshRendererData _MeshRenderObj
	{
		get
		{
			// Built on first read and reused after that; reading the public field directly can
			// still give null.
			if (GData.MeshRenderObj == null)
			{
				GData.MeshRenderObj = new SkinnedMeshRendererData();
			}
			return GData.MeshRenderObj;
		}
	}

	public static SkinnedMeshRendererData MeshRenderObj = null;

	public static IntData Int = new IntData();

	public static Vec2Data Vec2 = new Vec2Data();

	public static Vec3Data Vec3 = new Vec3Data();

	public static Vec4Data Vec4 = new Vec4Data();

	public static ColorData Clr = new ColorData();

	public static Matrix4x4Data Matrix = new Matrix4x4Data();

	public static BoneWeightData BoneWei = new BoneWeightData();

	public static BoundsData BoundsObj = new BoundsData();

	public static MeshData MeshObj = new MeshData();

	public static BoneData BoneDataObj = new BoneData();
}
