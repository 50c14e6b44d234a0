using UnityEngine;

/// <summary>
/// Defines a Component to help you deal with all UI button click event handling, the event can be wrote
/// by code in Start() excuting.
/// </summary>
/// 
public class OnclickEnhance : MonoBehaviour {
    /// <summary>
    /// Defines two delegates for click and press events. <para />
    /// Gameobject is the object receiving the event,
    /// isPress tells the state of the button,
    /// isPress is true then the user held the button down, when isPress is false
    /// the user should have released the button
    /// </summary>
    /// 
    public delegate void VoidDelegate (GameObject go);
    public delegate void BoolDelegate(GameObject go, bool isPress);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    private void ClickEnhance()
    {
        // With no handler assigned, the click is dropped without error.
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    /// <summary>
    /// 长按OnPress 
    /// </summary>
    private void Press(bool isPress)
    {
        if (onPress != null)
        {
            onPress(gameObject, isPress);
        }
    }

    private void OnPress(bool isPressed)
    {
        Press(isPressed);
        // Only the release counts, and only while the touch's current object is still this button,
        // so sliding off before letting go fires no click.
        if (!isPressed && UICamera.currentTouch.current == gameObject)
        {
            ClickEnhance();
        }
    }
}
