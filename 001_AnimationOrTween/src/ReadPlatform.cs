/*
 * Holds static data and font file names plus unassigned read and write root paths, with no
 * behaviour.
 */
using NewFishingDll;
using UnityEngine;

public class ReadPlatform : MonoBehaviour
{
	private static string m_rootWritePath;

	private static string m_rootReadPath;

	private static string m_strDataName = "Data.txt";

	private static string m_strFontName = "Font.txt";

	public ReadPlatform()
	{
	}
}
