/*
 * Asks for 60 frames per second once, when the component awakens.
 */
using UnityEngine;

public class FPSSetting : MonoBehaviour
{
	private void Awake()
	{
		Application.targetFrameRate = 60;
	}
}
