using UnityEngine;

/// <summary>
/// Builds fish models by fish id from the model named in the fish table ("FishPatches/model").
/// A model that is not there gives a bare object of that name, so the fish still has a body.
/// </summary>
public class CreateFish
{
	public static readonly CreateFish Instance = new CreateFish();

	public void LoadFish(string strFishID, System.Action<GameObject> delLoaded)
	{
		string strModel = BaseGameData.GetFish(strFishID).m_strModel;
		PatchLoader2.LoadingPatchRod(FileType.FishPatches, strModel, (Object obj) =>
		{
			GameObject go = obj != null ? (GameObject)Object.Instantiate(obj) : new GameObject(strModel);
			go.name = strFishID;
			delLoaded(go);
		});
	}
}
