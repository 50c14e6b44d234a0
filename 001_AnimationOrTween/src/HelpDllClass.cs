using UnityEngine;

/// <summary>
/// Placeholder component for the helper DLLs PluginsManager adds; no DLL ships with this build.
/// </summary>
public class HelpDllClass : MonoBehaviour
{
}
