/*
 * Two static HTTP helpers that each send one blocking request and return the whole response body
 * as a string. HttpGet appends the query to the URL and decodes the reply as UTF-8.
 * OpenReadWithHttps form-posts a body encoded with the platform default encoding and decodes the
 * reply with the encoding the caller passes.
 */
using System.IO;
using System.Text;
using System.Net;


public class HttpClass
{
    //return data result
    public static string HttpGet(string Url, string postDataStr)
    {
        // The "?" is added only for a non-empty query, so HttpGet(u, "") requests u itself and
        // HttpGet(u, "a=1") requests u?a=1.
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + (postDataStr == "" ? "" : "?") + postDataStr);
        request.Method = "GET";
        request.ContentType = "text/html;charset=UTF-8";

        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
        Stream myResponseStream = response.GetResponseStream();
        StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
        string retString = myStreamReader.ReadToEnd();
        myStreamReader.Close();
        myResponseStream.Close();

        return retString;
    }
  
    public static string OpenReadWithHttps(string URL, string strPostdata, System.Text.Encoding eRetEncoding)
    {
        Encoding unicodeEncoding = System.Text.Encoding.Default;
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
        request.Method = "POST";
        request.Accept = "text/html, application/xhtml+xml, */*";
        request.ContentType = "application/x-www-form-urlencoded";
        
        //post请求
        byte[] paoastdata = unicodeEncoding.GetBytes(strPostdata);
        // ContentLength comes from the encoded byte count, not the string length, and is set
        // before the body is written so it matches the bytes sent.
        request.ContentLength = paoastdata.Length;
        request.GetRequestStream().Write(paoastdata, 0, paoastdata.Length);
        //获取响应内容

        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
        using (StreamReader sr = new StreamReader(response.GetResponseStream(), eRetEncoding))
        {
            return sr.ReadToEnd();
        }       
    }
}
