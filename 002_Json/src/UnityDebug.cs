/*
 * Copies Unity log messages and their stack traces into an on-screen scrolling label while the
 * component is enabled and Log is true.
 */
using UnityEngine;

public class UnityDebug : MonoBehaviour
{
	private string log;

	public bool Log = true;

	private Vector2 pos;

	internal void OnEnable()
	{
		Application.RegisterLogCallback(new Application.LogCallback(this.HandleLog));
	}

	internal void OnDisable()
	{
		// Registering null clears the log callback as a whole, not just this component's handler.
		Application.RegisterLogCallback(null);
	}

	private void HandleLog(string eString, string eStackTrace, LogType eType)
	{
		this.log = this.log + eString + eStackTrace + "\n";
	}

	internal void OnGUI()
	{
		if (!this.Log)
		{
			return;
		}
		this.pos = GUILayout.BeginScrollView(this.pos, new GUILayoutOption[0]);
		GUILayout.Label(this.log, new GUILayoutOption[0]);
		GUILayout.EndScrollView();
	}
}
