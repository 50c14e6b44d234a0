/*
 * Static helpers that report machine identity: the DNS host name, a public IP parsed from a
 * fetched text page, the addresses a host name resolves to, and Unity's device identifier. Each
 * call queries its source anew when invoked.
 */
using UnityEngine;
using System.Net;

public class GetMachineInfor
{
	static string m_sRemoteIP = "";
	
	public static string GetName()
	{
		string name = Dns.GetHostName();
		return name;
	}
	
	public static string GetIP()
	{
		string ip = "";
		
		try 
		{
			System.Net.WebRequest request = System.Net.WebRequest.Create("http://www.haokaku.com/ip/getYourIp.asp");
			System.IO.Stream stream = request.GetResponse().GetResponseStream();
			System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.Default);
			string ipinfo = sr.ReadToEnd();

			// The IP is cut from the found position up to the next "&". Any failure along the way,
			// such as a network error or a missing "&" that makes Substring throw, is swallowed,
			// and "" is returned.
			int start = ipinfo.IndexOf("ip=") + 1; 
			int length = ipinfo.IndexOf("&", start); 
			ip = ipinfo.Substring(start, length - start); 
			sr.Close(); 
			stream.Close(); 
		} 
		catch
		{
		} 
		return ip; 
	} 
	
    public static string GetIP(string strName)
    {
        string ip = "";
        IPAddress[] address = Dns.GetHostAddresses(strName);//获得本机局域网IP地址
        for (int i = 0; i < address.Length; i++)
        {
            // Addresses are joined with a comma, so several results stay apart in one
            // string.
            ip = ip + (i > 0 ? "," : "") + address[i];
        }
        return ip;
    }	
	
	public static string _Value()
	{
		return SystemInfo.deviceUniqueIdentifier;//获取唯一识别码
   	}
}
