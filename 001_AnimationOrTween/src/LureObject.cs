using UnityEngine;

/// <summary>
/// The lure in the scene; a cast puts it where the fish will bite.
/// </summary>
public class LureObject : MonoBehaviour
{
	public Transform GetTransform()
	{
		return transform;
	}
}
