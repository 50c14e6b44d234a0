using UnityEngine;

/// <summary>
/// Defines a Component to help you deal with all UI button click event handling, the event can be wrote
/// by code in Start() excuting.
/// </summary>
/// 
public class OnclickOriginal : MonoBehaviour
{
    /// <summary>
    /// Defines a delegate for click events. <para />
    /// Gameobject is the object receiving the event
    /// </summary>
    /// 
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;                

    /// <summary>
    /// NGUI calls OnClick on this object when it is clicked; with no handler assigned the click is
    /// ignored.
    /// </summary>
    private void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}
