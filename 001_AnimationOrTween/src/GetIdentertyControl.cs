using UnityEngine;

/// <summary>
/// Holds the device advertising ID (IDFA) that the iOS side hands over; empty elsewhere.
/// </summary>
public class GetIdentertyControl : MonoBehaviour
{
    public string IDFA = string.Empty;
}
