/*
 * A popup with the details of one fish: best length, catch date, habitat, rarity stars and an
 * animated 3D model. Show fills the labels from the user's best record. Then _Show slides the view
 * in and starts CreateBossFish through PreStart, which loads the model asynchronously and parents
 * it under m_tmFishModParent. Hide slides the view out and, a frame later, calls m_delegateHide
 * and destroys the model; the close button instead reports through m_delegateCommand.
 */
using System;
using System.Collections;
using UnityEngine;

public class ViewTiny_FishBookFishInfo : IView_Tiny 
{
	public UIButton		m_btnClose;
	public GameObject	m_goLightForFish;
	public Transform	m_tmFishModParent;
	public UILabel		m_lblTitle;
	public UILabel		m_lblMapInfoDes;
	public UILabel		m_lblMapInfo;
	public UILabel		m_lblMyBestRecordTitle;
	public UILabel		m_lblMyBestRecord;
	public UILabel		m_lblMyGotFishDate;
	public UISprite[]	m_sprArrStar;
		
	private GameObject	m_goFish;
	private string		m_strFishId;
	private string		m_strFishModName;
	private string		m_strMapInfo;
	
	public static ViewTiny_FishBookFishInfo Instance
	{
		get {	return InstantiateIt("ViewTiny_FishBookFishInfo") as ViewTiny_FishBookFishInfo;	}
	}
	
	public override void OnTinyEscape()
	{
		Hide();
	}

	public delegate void DelegateCommand( ViewTiny_FishBookFishInfo popup, bool yes);
	public delegate void DelegateHide( ViewTiny_FishBookFishInfo popup);
	public	DelegateHide m_delegateHide;
	public	DelegateCommand	m_delegateCommand;


	protected override void Awake()
	{
		base.Awake();	
		m_bDestroy = true;
		m_lblMyBestRecordTitle.SetText("_BestRecordMine");
		m_lblMapInfoDes.SetText("_Fish_Habitat");
		EventDelegate.Add(m_btnClose.onClick, delegate {
			OnYes();
		});
	}

	/// <summary>
	/// Destroys the loaded model if the popup is destroyed while still holding one.
	/// </summary>
	void OnDestroy()
	{
		if(m_goFish != null)
		{
			DestroyImmediate(m_goFish);
		}
		
		m_goFish = null;
	}

	void OnYes()
	{
		m_delegateCommand(this, true);
		SoundManager.Instance.PlayUISound(UI_SOUND.BACK);
	}
	
	void OnNo()
	{
		m_delegateCommand(this, false);
		SoundManager.Instance.PlayUISound(UI_SOUND.BACK);
	}
	
	
	public void Show(string fishId, string prefabId, string strMapInfo, bool bGotFish, float fFishScale = 40.0f, int iRarity = -1)
	{		
		m_strFishId = fishId;
		m_strFishModName = prefabId;

		m_lblMyBestRecord.text = "---";
		m_lblMyGotFishDate.text = string.Empty;

		FishingRecord record = UserInfo.GetMyBestRecord(fishId);
		// A record with zero length counts as no record: the labels show ---, the stars are
		// cleared and the fish light is turned off. The habitat label is only updated when a
		// record exists.
		if (record != null  && record.m_fFishLength > 0)
		{
			m_lblMyBestRecord.text = LocalizationFish.GetLengthOfFish(record.m_fFishLength);
			m_lblMyGotFishDate.text = LocalizationFish.GetShortDate( record.m_strDate );
			m_lblMapInfo.SetText(strMapInfo);

			FishData fish = BaseGameData.GetFish(fishId);
			for(int i = 0; i < m_sprArrStar.Length; i++ )
			{
				// Stars up to the rarity are lit: with m_iRareRate 3, stars 0 to 2 are enabled and
				// the rest disabled.
				m_sprArrStar[i].enabled = fish.m_iRareRate > i ? true : false;
			}

			m_goLightForFish.SetActive(true);
		}
		else
		{
			m_lblMyBestRecord.text = "---";
			m_lblMyGotFishDate.text = string.Empty;

			for(int i = 0; i < m_sprArrStar.Length; i++ )
			{
				m_sprArrStar[i].enabled = false;
			}
			m_goLightForFish.SetActive(false);
		}
		_Show(true, bGotFish, fFishScale, iRarity);
	}

	public void Hide()
	{
		_Show(false, false, 40.0f, -1);
	}
	
	void ShowItemDetail(string strId)
	{
		ViewTiny_ItemDetail popTip = ViewTiny_ItemDetail.Instance;
		popTip.ShowN1(strId);
	}
	
	private void _Show(bool show, bool bGotFish, float fFishScale, int iRarity)
	{		
		if(show)
		{
			In(Pose.Nil);

			PreStart.GoCoroutine(CreateBossFish(m_strFishId, bGotFish));
		}
		else
		{
			Out(Pose.Fast);

			PreStart.GoCoroutine(_Hide());
		}
	}

	IEnumerator _Hide ()
	{
		yield return null;
		
		// m_delegateHide is called without a null check, so the owner must set it before hiding.
		m_delegateHide(this);

		if (m_goFish != null)
		{
			DestroyImmediate(m_goFish);
			m_goFish = null;
		}
	}
	
	IEnumerator CreateBossFish(string fishId, bool bGotFish)
	{	
		// The default vertical offset is -5, moved lower for a few specific fish IDs. The model is
		// then placed at z = -120, turned -90 degrees around Y and scaled by 500.
		float fY = -5.0f;
		if (fishId.Contains("Fish_01_01_05"))
		{
			fY = -40.0f;
		}
		
		if (fishId.Contains("Fish_02_02_02") || fishId.Contains("Fish_02_03_08"))
		{
			fY = -20.0f;
		}
		
		Vector3 vt3Pos = new Vector3(0f, fY, -120f);
		Vector3 fFishScale = new Vector3(500.0f, 500.0f, 500.0f);

		yield return null;
		
		bool done = false;
		// A model still held from an earlier show is only logged; m_goFish is overwritten by the
		// new one.
		if(m_goFish != null)
		{
			Debug.LogError("夭寿啦,上一个BOSS还没消灭.");
		}
		
		// The load callback may fire later, so the coroutine polls done each frame; a null result
		// logs an error and stops.
		CreateFish.Instance.LoadFish(fishId, (go) => {
			done = true;
			
			m_goFish = go;
		});
		while(!done) yield return null;
		
		if (m_goFish == null)
		{
			if (DebugSwitch.MapLog)
				Debug.LogError("夭寿啦,没找到图鉴内的鱼模型 (╯‵□′)╯︵┻━┻ " + fishId + "/" + LocalizationFish.Get(fishId));
			yield break;
		}

		m_goFish.name = fishId;
		
		// Set Layer to Child
		int layer = LayerMask.NameToLayer("NGUI");
		m_goFish.layer = layer;
		Transform[] trChilds = m_goFish.GetComponentsInChildren<Transform>();
		for( int i=0; i<trChilds.Length; i++ )
		{
			trChilds[i].gameObject.layer = layer;
		}
		
		Transform tm = m_goFish.transform;
		
		tm.parent = m_tmFishModParent;
		tm.localRotation = Quaternion.Euler(0, -90, 0);
		tm.localPosition = vt3Pos;
		tm.localScale = fFishScale;
		
		GameObject go1 = m_goFish.transform.GetChild(0).gameObject;
		
		go1.GetComponent<Animation>().Play(FishAni.strAni[(int)FishAni.Type.Idle]);
		
		go1.GetComponent<Animation>()[FishAni.strAni[(int)FishAni.Type.Idle]].wrapMode =  WrapMode.Loop;
		go1.GetComponent<Animation>()[FishAni.strAni[(int)FishAni.Type.Idle]].speed = 0.7f;
		
		Material mat = _TCommonFunc.GetMaterial(go1);
		if ( mat != null)
		{
			mat.shader = Shader.Find("Diffuse");
			
			// A fish not yet caught is drawn solid black, like the black-tinted silhouette in the
			// list.
			if (bGotFish == false)
			{
				mat.color = Color.black;			
			}
            mat.renderQueue = 3100;
		}
	}
}
