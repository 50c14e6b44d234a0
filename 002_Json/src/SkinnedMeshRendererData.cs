/*
 * Writes a SkinnedMeshRenderer's bone names, bounds, quality, root bone, offscreen flag and object
 * name into a JSONObject, and reads those fields back. String2Data keeps the values it reads in
 * the private meshRenderData struct and leaves the returned renderer as constructed. The Get
 * methods then look up the stored names as children of a given parent, so String2Data must run
 * before them.
 */
using System;
using UnityEngine;

public class SkinnedMeshRendererData : JsonData<SkinnedMeshRenderer>
{
	private stMeshRenderData meshRenderData;

	public override JSONObject Data2String(SkinnedMeshRenderer sharedMesh)
	{
		JSONObject jSONObject = JSONObject.obj;
		string text = "";
		// Stops one short so that every name except the last gets a separator after it. An empty
		// bones array makes the final append index -1 and throw.
		for (int i = 0; i < sharedMesh.bones.Length - 1; i++)
		{
			text = text + sharedMesh.bones[i].gameObject.name + _v.d("10024");
		}
		text += sharedMesh.bones[sharedMesh.bones.Length - 1].gameObject.name;
		jSONObject.SetField(_v.d("10924"), text);
		jSONObject.SetField(_v.d("10938"), GData.BoundsObj.Data2String(sharedMesh.bounds));
		jSONObject.SetField(_v.d("10964"), (int)sharedMesh.quality);
		jSONObject.SetField(_v.d("10982"), sharedMesh.rootBone.gameObject.name);
		jSONObject.SetField(_v.d("11002"), sharedMesh.updateWhenOffscreen);
		jSONObject.SetField(_v.d("11044"), sharedMesh.gameObject.name);
		Debug.Log(sharedMesh.gameObject.name);
		return jSONObject;
	}

	public override SkinnedMeshRenderer String2Data(JSONObject strData)
	{
		SkinnedMeshRenderer skinnedMeshRenderer = new SkinnedMeshRenderer();
		meshRenderData.Bones = strData[_v.d("10924")].str;
		meshRenderData.localBounds = GData.BoundsObj.String2Data(strData[_v.d("10938")].str);
		int i = strData[_v.d("10964")].i;
		meshRenderData.quality = (SkinQuality)i;
		meshRenderData.rootBone = strData[_v.d("10982")].str;
		meshRenderData.updateWhenOffscreen = strData[_v.d("11002")].b;
		meshRenderData.MeshRenderBone = strData[_v.d("11044")].str;
		return skinnedMeshRenderer;
	}

	public GameObject GetMeshRenderBone(GameObject parent)
	{
		GameObject gameObject = _TCommonFunc.FindChildInObject(parent, meshRenderData.MeshRenderBone);
		return gameObject;
	}

	public Transform GetRoot(GameObject parent)
	{
		GameObject gameObject = _TCommonFunc.FindChildInObject(parent, meshRenderData.rootBone);
		return gameObject.transform;
	}

	public Transform[] GetBones(GameObject parent)
	{
		// Splits on ',' and resolves each name in order, so the result keeps the saved bone order.
		string[] array = meshRenderData.Bones.Split(',');
		Transform[] array2 = new Transform[array.Length];
		for (int i = 0; i < array.Length; i++)
		{
			GameObject gameObject = _TCommonFunc.FindChildInObject(parent, array[i]);
			array2[i] = gameObject.transform;
		}
		return array2;
	}

	public stMeshRenderData GetMeshRenderData()
	{
		return meshRenderData;
	}

	public SkinnedMeshRendererData()
	{
		// Until String2Data runs, the stored names are null, and GetBones throws on Split.
		meshRenderData = default(stMeshRenderData);
	}
}
