/*
 * Names the game's scenes as string constants and loads them by name with Application.LoadLevel.
 * Before each load it stores the requested name in a private static field. The IsIn properties do
 * not read that field. Some of them test whether a scene manager singleton exists, IsInWorldMap
 * asks UISceneManager, and the rest return a constant.
 */
using UnityEngine;

public class UnityScene
{
	public const string Achievement = "AchievementScene";

	public const string Aquarium = "iQuariumV2Scene";

	public const string Credit = "CreditScene";

	public const string First = "FirstScene";

	public const string Gacha = "GachaV2Scene";

	public const string InGame = "InGameScene";

	public const string MailBox = "MailBoxScene";

	public const string Main = "MainTitleScene";

	public const string Option = "OptionScene";

	public const string World = "WorldMapScene";

	/// <summary>
	/// Set before the load call, so it holds the requested target rather than the scene still
	/// running.
	/// </summary>
	private static string currentSceneName = string.Empty;

	/// <summary>
	/// Follows whether AquaSceneManager.Instance is non-null, not which scene was last requested.
	/// </summary>
	public static bool IsInAqua
	{
		get
		{
			return AquaSceneManager.Instance != null;
		}
	}

	public static bool IsInGame
	{
		get
		{
			return SceneMgr_InGame.Instance != null;
		}
	}

	public static bool IsInMailBox
	{
		get
		{
			return false;
		}
	}

	public static bool IsInMainTitle
	{
		get
		{
			return false;
		}
	}

	public static bool IsInOption
	{
		get
		{
			return false;
		}
	}

	public static bool IsInWorldMap
	{
		get
		{
			return UISceneManager.IsInWorldMap;
		}
	}

	public static void Escape()
	{
	}

	/// <summary>
	/// Unity can load the name only if that scene is included in the build, as the constants above
	/// are meant to be.
	/// </summary>
	public static void Go(string scene)
	{
		currentSceneName = scene;
		Application.LoadLevel(scene);
	}

	/// <summary>
	/// Each GoX helper repeats Go with a literal equal to its constant. For example, GoGacha loads
	/// "GachaV2Scene". World has no helper and is loaded with Go(UnityScene.World).
	/// </summary>
	public static void GoAchievement()
	{
		currentSceneName = "AchievementScene";
		Application.LoadLevel("AchievementScene");
	}

	public static void GoAquarium()
	{
		currentSceneName = "iQuariumV2Scene";
		Application.LoadLevel("iQuariumV2Scene");
	}

	public static void GoCredit()
	{
		currentSceneName = "CreditScene";
		Application.LoadLevel("CreditScene");
	}

	public static void GoFirst()
	{
		currentSceneName = "FirstScene";
		Application.LoadLevel("FirstScene");
	}

	public static void GoGacha()
	{
		currentSceneName = "GachaV2Scene";
		Application.LoadLevel("GachaV2Scene");
	}

	public static void GoGame()
	{
		currentSceneName = "InGameScene";
		Application.LoadLevel("InGameScene");
	}

	public static void GoMailBox()
	{
		currentSceneName = "MailBoxScene";
		Application.LoadLevel("MailBoxScene");
	}

	public static void GoMain()
	{
		currentSceneName = "MainTitleScene";
		Application.LoadLevel("MainTitleScene");
	}

	public static void GoOption()
	{
		currentSceneName = "OptionScene";
		Application.LoadLevel("OptionScene");
	}
}
