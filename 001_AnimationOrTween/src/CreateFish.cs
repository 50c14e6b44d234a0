using UnityEngine;

/// <summary>
/// Builds fish models by fish id from the model named in the fish table ("FishPatches/model"); an id
/// the table has no row for (a chest's key) names the model itself. A model that is not there gives a blank body of that name: one model node whose Animation holds
/// an empty Swim clip, as the fish views read from child 0.
/// </summary>
public class CreateFish
{
	public static readonly CreateFish Instance = new CreateFish();

	public void LoadFish(string strFishID, System.Action<GameObject> delLoaded)
	{
		FishData fish = BaseGameData.GetFish(strFishID);
		string strModel = fish != null ? fish.m_strModel : strFishID;
		PatchLoader2.LoadingPatchRod(FileType.FishPatches, strModel, (Object obj) =>
		{
			GameObject go = obj != null ? (GameObject)Object.Instantiate(obj) : new GameObject(strModel);
			if (obj == null)
			{
				GameObject node = new GameObject(strModel + "_01");
				node.transform.parent = go.transform;
				node.AddComponent<Animation>().AddClip(new AnimationClip { name = FishAni.strAni[0] }, FishAni.strAni[0]);
			}
			go.name = strFishID;
			delLoaded(go);
		});
	}
}
