/*
 * A popup listing the reward for each grade of one collection. Show underlines the description
 * with NGUI [u] markup, slides in, and gives entry i the grade i+1. Grades below iCurrRewardGrade
 * are marked AlreadyHave and the rest Have, so with current grade 3, grades 1 and 2 show as
 * already had.
 */
using UnityEngine;

/// <summary>
/// Description : 图鉴 체크 Complete.
/// </summary>
public class ViewTiny_FishBookTip : IView_Tiny					
{
	public ViewItem_FishBookReward[]	m_arrReward;		//子子项구조.
	public UILabel						m_lblRewardInfoDes	= null;			//문구.
	
	public static ViewTiny_FishBookTip Instance
	{
		get {	return InstantiateIt("ViewTiny_FishBookTip") as ViewTiny_FishBookTip;	}
	}
	
	protected override void Awake()
	{
		base.Awake();
		m_bDestroy = true;
		
		UIButton btnClose = _TCommonFunc.FindChildInObject(gameObject, "btnClose").GetComponent<UIButton>();		
		// Set replaces, rather than adds to, the listeners on the close button.
		EventDelegate.Set(btnClose.onClick, delegate{
			Hide();
		});
	}

	private void Hide()
	{
		SoundManager.Instance.PlayUISound(UI_SOUND.CLOSE);		
		Out(Pose.Fast);
	}
	
	public override void OnTinyEscape()
	{
		Hide();
		
	}
	
	
	public void Show(FishBookData data, int iCurrRewardGrade, FishBookState eRewardState)
	{
		string strFishScore = "[u]" + LocalizationFish.Get("_FishBook_RewardDesc") + "[/u]";
		
		m_lblRewardInfoDes.SetText(strFishScore, false);
		
		
		In(Pose.Nil);
		
		for (int i = 0; i < m_arrReward.Length; i++)
		{
			if (m_arrReward[i] == null)
			{
				if (DebugSwitch.FishBookLog) Debug.LogError("m_arrScript[i] null");
			}
			
			int iRewardGrade = 1 + i;		
			m_arrReward[i].Init(iRewardGrade, data);
			
			if ((1 + i) < iCurrRewardGrade)
			{
				m_arrReward[i].SetRewardState(FishBookRewardUIState.AlreadyHave);
			}
			else
			{
				m_arrReward[i].SetRewardState(FishBookRewardUIState.Have);
			}
		}
	}
}
