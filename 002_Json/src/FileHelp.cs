/*
 * Reads and writes text in a single file at a platform-dependent path, using the system default
 * encoding.
 */
using System.IO;
using System.Text;
using UnityEngine;

public class FileHelp
{
	public static string ReadFile()
	{
		byte[] array = new byte[100];
		char[] array2 = new char[1000];
		string path = FileHelp.GetPath();
		string result = "";
		if (File.Exists(path))
		{
			// Reads at most the first 100 bytes; the result is always a 1000-character string,
			// with unused characters left as '\0'.
			FileStream fileStream = new FileStream(path, FileMode.Open);
			fileStream.Seek(0L, SeekOrigin.Begin);
			fileStream.Read(array, 0, 100);
			Decoder decoder = Encoding.Default.GetDecoder();
			decoder.GetChars(array, 0, array.Length, array2, 0);
			fileStream.Close();
			result = new string(array2);
		}
		return result;
	}

	public static void WriteFile(string strText)
	{
		string path = FileHelp.GetPath();
		if (File.Exists(path))
		{
			// Writes only when the file already exists, and OpenOrCreate does not truncate, so any
			// bytes past the new text's length remain from before.
			FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate);
			byte[] bytes = Encoding.Default.GetBytes(strText);
			fileStream.Write(bytes, 0, bytes.Length);
			fileStream.Flush();
			fileStream.Close();
		}
	}

	public static string GetPath()
	{
		string text = "";
		RuntimePlatform platform = Application.platform;
		if (platform != RuntimePlatform.WindowsEditor && platform != RuntimePlatform.WindowsPlayer)
		{
			text = Application.dataPath + "/video/Textures/throw_result.png";
		}
		else
		{
			text = Path.GetTempPath() + "/throw_result.png";
		}
		return text;
	}
}
