/// <summary>
/// No explicit values, so Local is 0, Packet is 1 and Web is 2.
/// </summary>
public enum EFileVersion
{
    Local,
    Packet,
    Web,
    
}

/// <summary>
/// Record for one file to download, holding its name, URL, type and MD5.
/// </summary>
public struct stDownFile
{
    /// <summary>
    /// 下载的文件名
    /// </summary>
    public string strFileName;
    /// <summary>
    /// 下载路径
    /// </summary>
    public string strDownURL;
    /// <summary>
    /// 文件类型
    /// </summary>
    public FileType emType;
    /// <summary>
    /// 文件MD5检验码
    /// </summary>
    public string strFileMD5Content;
    
}

/// <summary>
/// Pairs an MD5 string with a file list string for comparison.
/// </summary>
public struct CompareContent
{
    public string m_strMD5;
    public string m_strFileList;
}
