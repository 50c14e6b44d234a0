using System;
using System.Text;

/// <summary>
/// Where the program protected its resource files. Their protection is not rebuilt: data passes
/// through unchanged; Base64 and string-to-byte conversions are plain encodings and work.
/// </summary>
public class DataProtect
{
	public static string DecryptTextStr(string strText)
	{
		return strText;
	}

	public static byte[] DecryptByteArray(byte[] data)
	{
		return data;
	}

	public static byte[] Base64ToByte(string strBase64)
	{
		return Convert.FromBase64String(strBase64);
	}

	public static byte[] StringToBytes(string strText)
	{
		return Encoding.UTF8.GetBytes(strText);
	}
}
