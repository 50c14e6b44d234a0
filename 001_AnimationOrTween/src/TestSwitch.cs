/*
 * Holds debug switches read as static flags from a JSON file under Application.dataPath during
 * Awake. A lazily created singleton exposes the component. Each frame it maps the chosen
 * FishIDEnum to an ID from FishManager's list and copies the current fish and fishing states into
 * fields for viewing.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestSwitch : MonoBehaviour
{
    public static bool bTestOn = false;
    public static bool bTestFishID = false;
    public static bool bTestSuccessFishing = false;
    public static bool bTestFishing = false;
    public FishIDEnum m_enumFishID;
    public string m_strFishID;
    public static TestSwitch Instance
    {
        get
        {
            if (_instance == null)
            {
                // AddComponent runs Awake at once, which sets _instance, so the getter returns the
                // new component.
                new GameObject("TestObject").AddComponent<TestSwitch>();
            }
            return _instance;
        }
    }

    static TestSwitch _instance;
    private float m_fCastFactor;
    void ReadFile()
    {
        string strPath = "TempFiles/TestFiles/TestSwitch.txt";
        strPath = Application.dataPath + "/" + strPath;
        if (System.IO.File.Exists(strPath))
        {
            byte[] dataByte = System.IO.File.ReadAllBytes(strPath);
            var result = new JSONObject(System.Text.Encoding.UTF8.GetString(dataByte));
            // Only a value of exactly 1 gives true; any other number gives false.
            bTestOn = result["bTestOn"].n == 1 ? true : false;
            bTestFishID = result["bTestFishID"].n == 1 ? true : false;
            bTestSuccessFishing = result["bTestSuccessFishing"].n == 1 ? true : false;
            bTestFishing = result["bTestFishing"].n == 1 ? true : false;

            JSONObject cast = result["Cast"];
            // Only the first entry of the Cast list supplies the factor.
            m_fCastFactor = cast.list[0]["fFactor"].f;
        }
    }

    void Awake()
    {
        _instance = this;
        ReadFile();
        // Must follow ReadFile, since both the flag and the factor come from the file.
        if (bTestFishing)
        {
            this.gameObject.AddComponent<TestFishingData>();
            TestFishingData.m_fCastFactor = m_fCastFactor;
        }
    }
    public FISH_STATE m_eFishState;
    public FISHING_STATE m_eFishingState;
    void Update()
    {
        UpdateFishID();
        if (Singleton<InGameProc>.Instance.m_FishObject != null)
        {
            m_eFishState = Singleton<InGameProc>.Instance.m_FishObject.m_eFishState;
            m_eFishingState = FishingManager.eFishingState;
        }
        
    }

    void UpdateFishID()
    {
        if(BaseGameData.ListFish.Count > 0)
        {
            List<string> listID = Singleton<FishManager>.Instance.GetFishList();
            // The enum value is used as a list index; out of range, e.g. 3 with two IDs, keeps the
            // previous ID.
            int intIndex = (int)m_enumFishID;
            if (listID.Count > 0)
            {
                if (intIndex < listID.Count)
                {
                    m_strFishID = listID[intIndex];
                }
            }
        }
    }

    public string GetFishID()
    {
        return m_strFishID;
    }

    void WriteAssertFile(string strContent)
    {
        string strFilePath = GetFilePath();
        try
        {
            // OpenOrCreate plus seeking to the end appends each line; any exception is caught and
            // ignored.
            System.IO.FileStream fs = new System.IO.FileStream(strFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
            System.IO.StreamWriter m_streamWriter = new System.IO.StreamWriter(fs, System.Text.Encoding.Default);
            m_streamWriter.BaseStream.Seek(0, System.IO.SeekOrigin.End);
            m_streamWriter.WriteLine(strContent);
            m_streamWriter.Close();
        }
        catch (System.Exception)
        {
        }
    }

    string GetFilePath()
    {
        string strHead = "e:/";

        string strPath = strHead + "/FishingData.txt";
        return strPath;
    }



}
