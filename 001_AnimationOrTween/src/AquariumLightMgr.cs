/*
 * On Awake, rolls an integer from 1 to 9 and activates exactly one of two light objects:
 * m_objLigth1 on an even roll (4 of 9 outcomes), m_objLigth2 otherwise.
 */
using UnityEngine;
using Aquarium;

public class AquariumLightMgr : MonoBehaviour
{
    public static AquariumLightMgr Instance;

    public GameObject m_objLigth1;
    public GameObject m_objLigth2;

    void Awake()
    {
        bool bShowLight2 = false;

        int nRnd = UnityEngine.Random.Range(1, 10);
        if (nRnd % 2 == 0)
        {
            bShowLight2 = true;
        }
     
        m_objLigth1.SetActive(bShowLight2);
        m_objLigth2.SetActive(!bShowLight2);
    }

 
}
