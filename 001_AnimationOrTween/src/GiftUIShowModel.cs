/*
 * Shows a 3D reward model, with a particle effect, inside an NGUI gift panel. Init stores the pay
 * type and the parent object. Show has GetData pick an item from the gift data, then LoadModel
 * turns the pay type into a grade of 3 to 5 and enables only that grade's node under "Model". If
 * the node is empty, it loads the rod asynchronously, places it with the grade's transform table,
 * attaches a particle, moves everything into the NGUI layer and then fires the callback. m_nGrade
 * is the state shared between SetGrade, LoadModel and both lookup tables.
 */
using System.Collections.Generic;
using UnityEngine;

public class GiftUIShowModel
{
    /// <summary>
    /// Selects which item GetData picks and which grade LoadModel assigns.
    /// </summary>
    public PayType m_type;
    public GameObject m_objParent;
    /// <summary>
    /// Meant to be 3, 4 or 5; GetPosInfor and GetParticlePosInfor return null for any other value.
    /// </summary>
    int m_nGrade;
    /// <summary>
    /// Init sets it to the same object as m_objParent; SetItemName searches under it.
    /// </summary>
    public GameObject m_objTempParent;

    public GiftUIShowModel()
    {
    }

    public void SetGrade(int nGrade)
    {
        m_nGrade = nGrade;
    }

    /// <summary>
    /// Returns early when no parent is assigned, and skips a redundant SetActive(true) on an object
    /// that is already active.
    /// </summary>
    public void ShowModel(bool bShow)
    {
        if (null == m_objParent)
        {
            return;
        }

        if (bShow && m_objParent.activeSelf)
        {
            return;
        }

        m_objParent.SetActive(bShow);
    }

    /// <summary>
    /// Must run before Show, ShowModel or Play, because each of them searches under m_objParent.
    /// </summary>
    public void Init(PayType eType, GameObject objParent)
    {
        m_type = eType;
        m_objParent = objParent;
        m_objTempParent = objParent;
    }

    /// <summary>
    /// Keyed by the grade LoadModel settles on; returns null for a grade outside 3 to 5. The values
    /// are applied as local position, rotation and scale under the grade node.
    /// </summary>
    PosInfor GetPosInfor()
    {
        PosInfor pInfor = null;
        if (m_nGrade == 3)
        {
            Vector3 posInitRoll = new Vector3(203.4f, 362.3f, -43f);
            Quaternion quaterInit = Quaternion.Euler(-6.98f, 43f, -41f);
            Vector3 vtScaleInit = new Vector3(450, 450, 450);
            pInfor = new PosInfor(posInitRoll, quaterInit, vtScaleInit);
        }
        else if (m_nGrade == 4)
        {
            Vector3 posInitRoll = new Vector3(193, 335.2f, -43f);
            Quaternion quaterInit = Quaternion.Euler(-6.98f, 43f, -41f);
            Vector3 vtScaleInit = new Vector3(400, 400, 400);
            pInfor = new PosInfor(posInitRoll, quaterInit, vtScaleInit);
        }
        else if (m_nGrade == 5)
        {
            Vector3 posInitRoll = new Vector3(180, 332.899994f,  70.23703f);
            Quaternion quaterInit = Quaternion.Euler(24.48463f, 102.2874f, 16.30277f);
            Vector3 vtScaleInit = new Vector3(360f, 360f, 360f);
            pInfor = new PosInfor(posInitRoll, quaterInit, vtScaleInit);
        }
        return pInfor;
    }

    /// <summary>
    /// Gives the local position, rotation and scale for the item particle under the instantiated
    /// model, per grade; returns null for grades outside 3 to 5.
    /// </summary>
    PosInfor GetParticlePosInfor()
    {
        PosInfor pInfor = null;
        if (m_nGrade == 3)
        {
            Vector3 posInitRoll = new Vector3(-0.1f, 0.3f, 0.15f);
            Quaternion quaterInit = Quaternion.Euler(-7.6f, -29.6f, -92f);
            Vector3 vtScaleInit = new Vector3(0.1f, 0.2f, 1.3f);
            pInfor = new PosInfor(posInitRoll, quaterInit, vtScaleInit);
        }
        else if (m_nGrade == 4)
        {
            Vector3 posInitRoll = new Vector3(0f, 0.49f, 0);
            Quaternion quaterInit = Quaternion.Euler(-87, 1.2f, -159);
            Vector3 vtScaleInit = new Vector3(2f, 2f, 2f);
            pInfor = new PosInfor(posInitRoll, quaterInit, vtScaleInit);
        }
        else if (m_nGrade == 5)
        {
            Vector3 posInitRoll = new Vector3(0, 0.49f, 0);
            Quaternion quaterInit = Quaternion.Euler(-87, 1.2f, -159);
            Vector3 vtScaleInit = new Vector3(0.1f, 0.1f, 2);
            pInfor = new PosInfor(posInitRoll, quaterInit, vtScaleInit);
        }
        return pInfor;
    }

    /// <summary>
    /// Returns the first Rod-type item for the four rod pay types and the first item whose ID
    /// passes BaseGameData.IsKey for KingKeyGift; returns null if nothing matches or for any other
    /// pay type.
    /// </summary>
    ShopItemData GetData()
    {
        GiftBaseData giftBaseData = UserInfo.GiftData.GetGiftSysData(m_type);
        List<ShopItemData> lstItems = giftBaseData.GetShopItemData();
        ShopItemData objSrcData = null;
        if (m_type == PayType.KingDomLevelReward || m_type == PayType.HornedSuperUpgradeGift || m_type == PayType.HornedSuperUpgradeGiftRight || m_type == PayType.SilverGiftTwenty)
        {
            for (int i = 0; i < lstItems.Count; ++i)
            {
                string strID = lstItems[i].m_strItemID;
                if (lstItems[i].m_viewItemType == BagViewItemType.Rod)
                {
                    objSrcData = lstItems[i];
                    break;
                }
            }
        }
        else if (m_type == PayType.KingKeyGift)
        {
            for (int i = 0; i < lstItems.Count; ++i)
            {
                string strID = lstItems[i].m_strItemID;
                if (BaseGameData.IsKey(strID))
                {
                    objSrcData = lstItems[i];
                    break;
                }
            }
        }
        return objSrcData;
    }

    /// <summary>
    /// The callback fires only for the four rod pay types, after the model is ready; for any other
    /// type nothing loads and the callback never runs.
    /// </summary>
    public void Show(System.Action CallBack)
    {
        ShopItemData objData = GetData();
        if (m_type == PayType.KingDomLevelReward || m_type == PayType.HornedSuperUpgradeGift || m_type == PayType.HornedSuperUpgradeGiftRight
            || m_type == PayType.SilverGiftTwenty)
        {
            LoadModel(FileType.Rod, objData, () =>
            {
                CallBack();
            });
        }
    }

    /// <summary>
    /// The sprite name is the pay type's enum name, so the atlas needs a sprite with that exact
    /// name at PlaneParent/Name.
    /// </summary>
    void SetItemName()
    {
        UISprite spItemName = _TCommonFunc.FindChildInObject(m_objTempParent, "PlaneParent/Name", true).GetComponent<UISprite>();
        spItemName.spriteName = m_type.ToString();
    }

    /// <summary>
    /// Goes straight to the string overload with a fixed model ID and grade 5, bypassing GetData
    /// and the pay-type mapping.
    /// </summary>
    void LoadKey(System.Action CallBack)
    {
        LoadModel(FileType.FishPatches, "Key_King", 5,  CallBack);
    }

    /// <summary>
    /// Maps KingDomLevelReward to 3, HornedSuperUpgradeGift to 4 and HornedSuperUpgradeGiftRight to
    /// 5; any other type keeps the current m_nGrade, for example one set by SetGrade, before
    /// loading the rod's model name.
    /// </summary>
    void LoadModel(FileType eType, ShopItemData objData, System.Action CallBack)
    {
       
        ItemRodData rodData = BaseGameData.GetItemRod(objData.m_strItemID);
        if (m_type == PayType.KingDomLevelReward)
        {
            m_nGrade = 3;
        }
        else if (m_type == PayType.HornedSuperUpgradeGift)
        {
            m_nGrade = 4;
        }
        else if (m_type == PayType.HornedSuperUpgradeGiftRight)
        {
            m_nGrade = 5;
        }

        LoadModel(eType, rodData.m_strModel, m_nGrade, CallBack);
    }

    /// <summary>
    /// Plays the default clip of the Animation component on the "Model" child.
    /// </summary>
    public void Play()
    {
        GameObject objModel = _TCommonFunc.FindChildInObject(m_objParent, "Model");
        objModel.GetComponent<Animation>().Play();
    }

    void LoadModel(FileType eType,  string strID, int nGrade, System.Action CallBack)
    {
        GameObject objModel = _TCommonFunc.FindChildInObject(m_objParent, "Model");
        // Enables exactly one of the children named "3", "4" and "5"; for example, grade 4 turns
        // on "4" and turns off "3" and "5".
        for (int i = 3; i <= 5; ++i)
        {
            GameObject objTemp = _TCommonFunc.FindChildInObject(objModel, i.ToString());
            if (i == nGrade)
            {
                objTemp.gameObject.SetActive(true);
            }
            else
            {
                objTemp.SetActive(false);
            }
        }
        GameObject objModelData = _TCommonFunc.FindChildInObject(objModel,  nGrade.ToString());
       
        // A grade node with more than one child is treated as already filled, so the callback runs
        // synchronously and nothing is loaded again.
        if (objModelData.transform.childCount > 1)
        {
            CallBack();
            return;
        }
        // Loading is asynchronous, so CallBack runs inside the load handler, after instantiation
        // and setup.
        PatchLoader2.LoadingPatchRod(FileType.Rod, strID, (Object objload) =>
        {
            GameObject objFish = _TCommonFunc.FindChildInObject(m_objParent, nGrade.ToString());
            objFish.transform.parent = objFish.transform;
            objFish.transform.localScale = Vector3.one;
            objFish.transform.localPosition = Vector3.zero;

            PosInfor pInfor = GetPosInfor();
            // Instantiate puts the model at pt and qt in world space. Assigning the parent keeps
            // that world pose, so the local values are set again afterwards to place the model
            // relative to the grade node.
            GameObject objRodParent = Object.Instantiate(objload, pInfor.pt, pInfor.qt) as GameObject;
            objRodParent.transform.parent = objFish.transform;
            objRodParent.transform.localPosition = pInfor.pt;
            objRodParent.transform.localRotation = pInfor.qt;
            objRodParent.transform.localScale = pInfor.vtScale;

            // Only the material of the first Renderer found in the model gets this render queue.
            objRodParent.GetComponentInChildren<Renderer>().material.renderQueue = 3100;
            objRodParent.SetActive(true);

            // The particle is attached before the layer pass, so its objects are moved to the NGUI
            // layer too.
            CreateItemParticle(objRodParent, nGrade);

            int nLayerNgui = LayerMask.NameToLayer("NGUI");
            objRodParent.layer = nLayerNgui;
            // GetComponentsInChildren includes the root transform, so the root's layer is set
            // again here along with every descendant.
            Transform[] lstChildTrans = objRodParent.GetComponentsInChildren<Transform>();
            foreach (Transform trans in lstChildTrans)
            {
                trans.gameObject.layer = nLayerNgui;
            }

            CallBack();
        }, true);
    }

    /// <summary>
    /// Picks a color by grade (blue for 3 and by default, red for 4, yellow for 5), then
    /// instantiates the Plane prefab at the model's local origin with unit scale.
    /// </summary>
    void CreatePlaneParticle(GameObject objRodParent, int nGrade)
    { 
        string strPrefab = "ParticleEffect/GiftUI/Plane";
        Color clrTemp = Color.blue;
        if (nGrade == 3)
        {
            clrTemp = Color.blue;
        }
        else if (nGrade == 4)
        {
            clrTemp = new Color(1, 0, 0);
        }
        else if (nGrade == 5)
        {
            clrTemp = new Color(1, 1, 0);
        }

        Vector3 vc = new Vector3(0, 0, 0);
        Quaternion qt = Quaternion.identity;
        Transform tmParticlePlane = CreateParticle(objRodParent, nGrade, strPrefab, vc, qt, Vector3.one, 5355);
    }

    /// <summary>
    /// The prefab path is the folder plus a suffix for each grade; grade 4, for example, gives
    /// "ParticleEffect/GiftUI/17". For any other grade the path ends at the folder slash.
    /// </summary>
    void CreateItemParticle(GameObject objRodParent, int nGrade)
    {
        string strPrefab = "ParticleEffect/GiftUI/";
        if (nGrade == 3)
        {
            strPrefab += "9";
        }
        else if (nGrade == 4)
        {
            strPrefab += "17";
        }
        else if (nGrade == 5)
        {
            strPrefab += "18";
        }

        PosInfor pInfor = GetParticlePosInfor();
        Transform tmParticleItem = CreateParticle(objRodParent, nGrade, strPrefab, pInfor.pt, pInfor.qt, pInfor.vtScale, 4025);
    }

    /// <summary>
    /// Loads the prefab from Resources, instantiates it, parents it under the model, applies the
    /// local transform, activates it and then applies SetRenderQueue to it.
    /// </summary>
    Transform CreateParticle(GameObject objRodParent, int nGrade, string strPrefab, 
        Vector3 vc, Quaternion qt, Vector3 vtScale, int nRenderQueue)
    { 
        GameObject objPrefab  = Object.Instantiate(Resources.Load(strPrefab)) as GameObject;
        Transform tmParticleParent = objPrefab.transform;
        tmParticleParent.parent = objRodParent.transform;
        tmParticleParent.localPosition = vc;
        tmParticleParent.localRotation = qt;
        tmParticleParent.localScale = vtScale;

        objPrefab.SetActive(true);
        SetRenderQueue(tmParticleParent);

        return tmParticleParent;
    }

    /// <summary>
    /// Sets render queue 4025 on the renderer of the first ParticleSystem in the subtree. It then
    /// recurses once per child index of tmParticle, taking each child from the transform that holds
    /// that ParticleSystem.
    /// </summary>
    void SetRenderQueue(Transform tmParticle)
    {
        ParticleSystem ps = tmParticle.GetComponentInChildren<ParticleSystem>();
         ps.GetComponent<Renderer>().material.renderQueue = 4025;

        for (int i = 0; i < tmParticle.childCount; ++i)
        {
            SetRenderQueue(ps.gameObject.transform.GetChild(i));
        }
    }

    /// <summary>
    /// Walks the tree the same way as SetRenderQueue, but sets startColor instead.
    /// </summary>
    void SetRenderClr(Transform tmParticle, Color clr)
    { 
        ParticleSystem ps = tmParticle.GetComponentInChildren<ParticleSystem>();
        ps.startColor = clr;

        for (int i = 0; i < tmParticle.childCount; ++i)
        {
            SetRenderClr(ps.gameObject.transform.GetChild(i), clr);
        }
    }
}
