/*
 * An About dialog: Instance instantiates the view on every access with no caching, Show opens it
 * with Pose.Nil, and both buttons close it with Out(Pose.Fast).
 */
using UnityEngine;

public class ViewTiny_About : IView_Tiny
{
	public System.Action ActHide = null;

	public UIButton m_btnClose = null;
	public UIButton m_btnYes = null;

	
	public static ViewTiny_About Instance
	{
		get
		{
			IView_Tiny view = IView_Tiny.InstantiateIt( "ViewTiny_About" );

			return ( view as ViewTiny_About );
		}
	}
	
	protected override void Awake()
	{	
		base.Awake();
		EventDelegate.Add(m_btnClose.onClick, () => Out(Pose.Fast));
		EventDelegate.Add(m_btnYes.onClick, () => Out(Pose.Fast));
	}

	public void Show()
	{
		base.In( Pose.Nil );
	}
}
