/*
 * On Start, copies numbered PNG images from one fixed folder to another, renumbering them by the
 * order listed in m_nArray.
 */
using UnityEngine;

public class TestRenameFile : MonoBehaviour {

    private  int m_nCount;
    /// <summary>
    /// Entry at position i names the source image that becomes output i+1, e.g. the first entry 2
    /// makes 2.png into 1.png.
    /// </summary>
    private int[] m_nArray = new int[]{2,4,9,13,10,7,11,14,18,21,19,15,17,24,22,25,23,20,16,12,6,8,8,5,1};
    // Use this for initialization
    void Awake()
    {
        m_nCount = m_nArray.Length;
    }
    void Start ()
    {
        RenameAllFile();
	}

    private string GetSrcFilePath(int nIndex)
    {
        string strHead = "E:/devuser/job/March/4-7-4.11/Image/new/";
       
        string strDestPath = strHead + nIndex.ToString() + ".png";
        
        return strDestPath;
    }

    private string GetDestFilePath(int nIndex)
    {
        string strHead = "E:/devuser/job/March/4-7-4.11/Image/NewOK/";

        string strDestPath = strHead + nIndex.ToString() + ".png";

        return strDestPath;
    }

    private void RenameAllFile()
    {
        for (int i = 0; i < m_nCount; i++)
        {
            string srcFilePath = GetSrcFilePath(m_nArray[i]);
            string destFilePath = GetDestFilePath(i+1);
            // File.Copy without overwrite throws when the target exists, so the old output is
            // deleted first.
            if (System.IO.File.Exists(destFilePath))
                System.IO.File.Delete(destFilePath);
            // A missing source leaves its output number absent.
            if (System.IO.File.Exists(srcFilePath))
            {
                System.IO.File.Copy(srcFilePath, destFilePath);
            }
          
        }
    }
	// Update is called once per frame
	void Update ()
    {
	
	}
}
