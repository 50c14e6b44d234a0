/*
 * Login popup that stores itself in the static Instance in Awake, so the most recently awakened
 * copy is the one referenced. Start sets the background collider sprite to 60% alpha.
 */
using System;
using UnityEngine;

public class ViewTiny_Login : IView_Tiny
{
    public static ViewTiny_Login Instance;

    public UIButton m_btnQQLogin;
    public UIButton m_btnWXLogin;
    public UIButton m_btnEnterGame;
    public UIButton m_btnSwitchAmount;

    protected Action<string> CallBack = null;
    
    protected override void Awake()
    {
        base.Awake();
        Instance = this;
    }

	void Start () 
    {
        mTm.FindChild("bgCollider").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0.6f);
	}

    /// <summary>
    /// The argument is the active state itself, so Hide(true) shows the object.
    /// </summary>
    public void Hide(bool b)
    {
        gameObject.SetActive(b);
    }
}
