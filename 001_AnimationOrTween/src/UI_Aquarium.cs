using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tank list: one item (cloned from Item into Grid) for each tank kind of the tables, showing
/// the player's tank of that kind or, when the player has none, the kind's first tank on offer.
/// An owned tank can be entered (btnEnter), made the main tank that caught fish go to (btnMain,
/// marked by Main) and enlarged while a bigger size exists (btnSize); an offer can be bought (btnBuy).
/// </summary>
public class UI_Aquarium : IView_UI
{
    public static UI_Aquarium Instance;

    UIGrid m_Grid;
    GameObject m_objItem;
    readonly List<GameObject> m_listItem = new List<GameObject>();
    readonly List<string> m_listAquaID = new List<string>();

    protected override void Awake()
    {
        base.Awake();
        Instance = this;
        m_Grid = GiveValue<UIGrid>("Grid");
        m_objItem = _TCommonFunc.FindChildInObject(gameObject, "Item");
        m_objItem.SetActive(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public override void In(Pose pose = Pose.Normal)
    {
        base.In(pose);
        Init();
    }

    public void Init()
    {
        m_listAquaID.Clear();
        foreach (string strKind in UserInfo.m_AquaData.GetDefAquaIDList())
        {
            FishingAquarium aqua = UserInfo.m_AquaData.m_listAquarium.Find(d => BaseGameData.GetAquarium(d.m_strAquariumID).m_strBaseID == strKind);
            m_listAquaID.Add(aqua == null ? strKind : aqua.m_strAquariumID);
        }
        ShowGridItems(m_Grid, m_objItem, m_listItem, m_listAquaID.Count, (go, nIndex) =>
        {
            SetClick(go, "btnEnter", delegate { OnEnter(m_listAquaID[nIndex]); });
            SetClick(go, "btnMain", delegate { OnMain(m_listAquaID[nIndex]); });
            SetClick(go, "btnSize", delegate { OnSize(m_listAquaID[nIndex]); });
            SetClick(go, "btnBuy", delegate { OnBuy(m_listAquaID[nIndex]); });
        });
        for (int i = 0; i < m_listAquaID.Count; i++)
        {
            GameObject go = m_listItem[i];
            string strAquaID = m_listAquaID[i];
            bool bOwned = UserInfo.m_AquaData.GetAqua(strAquaID) != null;
            _TCommonFunc.FindChildInObject(go, "View_AquaCommon").GetComponent<View_AquaCommon>().Init(strAquaID);
            _TCommonFunc.FindChildInObject(go, "btnEnter").SetActive(bOwned);
            _TCommonFunc.FindChildInObject(go, "btnMain").SetActive(bOwned);
            _TCommonFunc.FindChildInObject(go, "btnSize").SetActive(bOwned && UserInfo.m_AquaData.GetNextAquariumID(strAquaID) != null);
            _TCommonFunc.FindChildInObject(go, "btnBuy").SetActive(!bOwned);
            _TCommonFunc.FindChildInObject(go, "Main").SetActive(strAquaID == UserInfo.Data.m_strMainAquaID);
        }
    }

    static void SetClick(GameObject go, string strBtn, EventDelegate.Callback Call)
    {
        EventDelegate.Set(_TCommonFunc.FindChildInObject(go, strBtn).GetComponent<UIButton>().onClick, Call);
    }

    /// <summary>Switches to the tank's scene; leaving it goes back to the scene the list was opened over.</summary>
    void OnEnter(string strAquaID)
    {
        AquaCurData.m_strCurAquaID = strAquaID;
        AquaCurData.m_eLastType = UISceneManager.IsInWorldMap ? SCENEType.UI_WorldMap : SCENEType.UI_Main;
        UISceneManager.Instance.ChangeScene(SCENEType.View_AquariumTop);
        UnityScene.GoAquarium();
    }

    void OnMain(string strAquaID)
    {
        Singleton<MsgManager>.Instance.SetMainAqua(strAquaID);
        Init();
    }

    void OnSize(string strAquaID)
    {
        View_AquaIncreaseSize view = UI_ViewPool.Instance.GiveTinyUI(VIEWType.View_AquaIncreaseSize, CustomPrefix.Aquarium) as View_AquaIncreaseSize;
        view.Init(strAquaID);
        view.SetBuyCall(delegate(string strNewAquaID) { Init(); });
        view.Show();
    }

    /// <summary>A cash price, when the tank has one, comes before its gold price.</summary>
    void OnBuy(string strAquaID)
    {
        AcvaristData data = BaseGameData.GetAquarium(strAquaID);
        bool bCash = data.m_iCashPrice > 0;
        int nPrice = bCash ? data.m_iCashPrice : data.m_iGoldPrice;
        Singleton<MsgManager>.Instance.BuyAqua(strAquaID, bCash, nPrice, delegate
        {
            GoogleData.ulock_aquarium(EAquaType.Buy, strAquaID, bCash, nPrice);
            Init();
        });
    }
}
