/*
 * Exposes the prompt object through a static Instance set in Awake, which ObbAuthorityMgr shows
 * and hides.
 */
using UnityEngine;

public class ObbAuthorityUI : MonoBehaviour
{
    public static ObbAuthorityUI Instance;

    void Awake()
    {
        Instance = this;
    }
}
