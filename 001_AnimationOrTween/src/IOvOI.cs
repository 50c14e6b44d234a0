/*
 * Contract for a view: return its UIPanel, answer CheckBgCollider, and handle OnTinyEscape.
 */
using UnityEngine;

public interface IOvOI
{
    UIPanel GetPanel();
    bool CheckBgCollider();
    void OnTinyEscape();
}
