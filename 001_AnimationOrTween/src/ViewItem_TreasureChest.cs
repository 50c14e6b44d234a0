using UnityEngine;

/// <summary>
/// Both Unity callbacks are empty, so this component holds no state and does nothing at runtime.
/// </summary>
public class ViewItem_TreasureChest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
