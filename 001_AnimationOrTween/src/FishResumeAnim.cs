using UnityEngine;

/// <summary>
/// Restarts a fish model's animation through ac whenever the model is shown again, since hiding it
/// stops the clip.
/// </summary>
public class FishResumeAnim : MonoBehaviour
{
	public System.Action ac;

	void OnEnable()
	{
		if (ac != null)
		{
			ac();
		}
	}
}
