/*
 * Finds a scene fish by the name selected from m_strFishIDArr when it starts, unless
 * m_objWriteFish is already set. WriteAnimations shows one fish at the origin and hides every
 * other fish in m_DicFishObj. A GUI button loads scene index 4.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TestAnimate : MonoBehaviour {

    public GameObject prefab;
    public TestAnimate Instance;   
    private GameObject m_objWriteFish;

    private GameObject m_objReadFish;

    private Type m_tType;

    private int m_nCurSel;

    private string[] m_strFishIDArr = new string[] { "Fish_01_01_01", "Fish_01_03_14", "Fish_01_01_01", "Fish_01_01_01", "Fish_01_01_01" };

    private Dictionary<string, GameObject> m_DicFishObj = new Dictionary<string, GameObject>();
    // Use this for initialization
    void Start () {

        LoadFish();
	}

    void Awake()
    {
        Instance = this;
    }
	// Update is called once per frame
	void Update () {
    }

    private void WriteAnimations(GameObject objFish)
    {
        objFish.SetActive(true);
        objFish.transform.localPosition = new Vector3(0, 0, 0);
        foreach (var item in m_DicFishObj)
        {
            if (item.Value != objFish)
            {
                item.Value.SetActive(false);
            }
        }
        // Needs at least one child; the first child is shifted by the current selection.
        GameObject objChild = objFish.transform.GetChild(0).gameObject;
        // E.g. m_nCurSel 1 places the child one unit up.
        objChild.transform.localPosition = new Vector3(0, m_nCurSel, 0);
    }

    private void OnGUI()
    {
        if (GUI.Button(new Rect(200, 0, 100, 100), "JumpScene"))
        {
            Application.LoadLevel(4);
        }
        if (GUI.Button(new Rect(200, 200, 100, 100), "Read"))
        {
        }
    }



    private void LoadFish()
    {
        if (m_objWriteFish != null)
        {
            return;
        }

        // With m_nCurSel at 0 this finds "Fish_01_01_01"; GameObject.Find returns null when no
        // active object has that name.
        m_objReadFish = GameObject.Find(m_strFishIDArr[m_nCurSel]);
    }



    private void OnLevelWasLoaded()
    {
    }

    
}
