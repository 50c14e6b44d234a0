/*
 * Holds shared shop and item-display data: a static price table keyed by item id, plus color
 * constants and lookups that turn an integer item grade into a tint, outline, text color,
 * bracketed hex markup string or localized grade name. Everything is static, so all callers read
 * the same dictionary and the same Color fields, which are public and writable. The grade lookups
 * share one pattern: explicit cases for grades 2 to 5 and a fallback for any other value, with
 * each method choosing its own fallback. The Instance property hands out the bag UI and asks the
 * view pool to create it when none exists.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One price record per item for a live shop event; records are read back through the static
/// InstanceList by item id.
/// </summary>
public class LiveShopItemPriceInfo
{
	public string EventName = string.Empty;
	public string ItemID = string.Empty;
	public int CashPrice = 0;
	public int GoldPrice = 0;
	public int Count = 0;

	public int ShopOrder =0;

	public static Dictionary<string, LiveShopItemPriceInfo> InstanceList = new Dictionary<string, LiveShopItemPriceInfo>();
	public static List<LiveShopItemPriceInfo> LastList = null;

	public static LiveShopItemPriceInfo Get(string strItemID)
	{
		// A missing id returns null instead of throwing KeyNotFoundException, but a null id still
		// throws, because Dictionary.ContainsKey rejects null keys.
		if(!InstanceList.ContainsKey(strItemID))
		{
			return null;
		}
		else
		{
			return InstanceList[strItemID];
		}
	}
}

public class ShopInfo
{
	public const string ItemID_SlotETC = "slot_etc"; 	// 소모품인척하는 지체.
	public const string ItemID_SlotLine = "slot_line";	// 비슷한것을 구매, [2015.08.19] 한국 야시장. 해당 물품을 구입시 획득하는 물품(진짜줄).
	public const string ItemID_SlotLure = "slot_lure";	// 비슷한것을 구매, [2015.08.19] 한국 야시장. 해당 물품을 구입시 획득하는 물품(진짜채비).
	public const string ItemID_SlotRod = "slot_rod";	// 비슷한것을 구매, [2015.08.19] 한국 야시장. 해당 물품을 구입시 획득하는 물품(진짜대).

    public const string strDiffMinus = "[#fc1919]";
    public const string strDiffPlus = "[#68fe3f]";
    public const string strRed = "[#c24a2c]";
    public const string strGreen = "[#38a542]";

    public const string strGray = "[#777777]";       //etc
    public const string strNormal = "[#C8C8C8]";     //normal
    public const string strRare = "[#54dd5d]";       //rare
    public const string strEpic = "[#1b96ff]";       //epic
    public const string strLegend = "[#d43fff]";     //legend
    public const string strLuxury = "[#ff811b]";     //luxury
    public const string strBlue = "[#025e8e]";

    public const int MAKER_ID_NONE = 1;				// 제작자 없는 일반 아이템

	/// <summary>
	/// Grades run from 1 to 5, but the lookups below compare against literal numbers rather than
	/// these constants.
	/// </summary>
	public const int GradeNormal = 1;
	public const int GradeRare = 2;
	public const int GradeNamed = 3;
	public const int GradeSpecial = 4;
	public const int GradeLegend = 5;

	//	아이템 Grade 별 색상
	static private float C(int i)
	{
		// Maps a 0–255 channel byte to Unity's 0–1 float range; for example, C(119) = 119/255 ≈
		// 0.467. The 255f divisor keeps this a float division, since integer i/255 would give 0
		// for every value below 255.
		return (i/255f);
	}

	/// <summary>
	/// These are the grade colors 1 to 5 in order; the three-argument Color constructor leaves
	/// alpha at 1.
	/// </summary>
	static public Color color1 = new Color(C(119),C(147),C(213));     // 119 147 213
	static public Color color2 = new Color(C(68),C(165),C(38));       // 68  165 38
	static public Color color3 = new Color(C(46),C(108),C(201));      // 46  108 201
	static public Color color4 = new Color(C(119),C(0),C(210));       // 119 0   210
	static public Color color5 = new Color(C(214),C(101),C(0));       // 214 101 0

	static public Color colorOutline = new Color(C(128),C(128),C(128));

	static public Color colorHide = new Color(1f,1f,1f,0f);
	static public Color colorWhite = new Color(C(255),C(255),C(255));     // 255 255 255
	static public Color colorGray = new Color(C(20),C(20),C(20));
	static public Color colorShopBG = new Color(C(80),C(127),C(244));
	static public Color colorShopText = new Color(C(36),C(95),C(150));
	static public Color colorPackageBG = new Color(C(60),C(160),C(255));

	static public Color colorBagBG = new Color(C(4),C(154),C(146));
	static public Color colorBagText = new Color(C(0),C(120),C(105));
	static public Color colorAttr = new Color(C(64),C(168),C(254));

    static public Color colorTabBlue = new Color(0.14f, 0.36f, 0.57f, 1f);      //246393 (y:251, b : 104)
    static public Color colorTabWhite = new Color(1f, 1f, 1f, 1f);

    static public Color colorTagBlue = new Color(C(104), C(63), C(254));
	static public Color colorTagRed = new Color(C(252), C(25), C(25));
	
	static public Color colorCash_TopBar = new Color(C(188),C(255),C(185));
	static public Color colorGold_TopBar = new Color(C(255),C(247),C(175));

	static public Color colorCash_OnBrightBG = new Color(C(47),C(148),C(12));	//밝은 배경에서의 돈 글자색상
	static public Color colorGold_OnBrightBG = new Color(C(188),C(150),C(44));	//밝은 배경에서의 돈 글자색상
	static public Color colorCash_OnDarkBG = new Color(C(146),C(198),C(128));	//어두운 배경에서의 돈 글자색상2
	static public Color colorGold_OnDarkBG = new Color(C(243),C(215),C(57));	//어두운 배경에서의 돈 글자색상2

	static public Color colorCurVal = new Color(C(253), C(253), C(253));	// 현재 수치 색상 (보정되지 않은 값)
	static public Color colorDiffPlus = new Color(C(104),C(254),C(63));

    static public string strColorCash_OnBrightBG = "[#2F940C]";
    static public string strColorGold_OnBrightBG = "[#BC962C]";
    static public string strColorCash_OnDarkBG = "[#A92C680]";
    static public string strColorGold_OnDarkBG = "[#F3D739]";

    static public Color colorOptionText = new Color(C(63), C(212), C(255));


    static public Color colorLight = new Color(C(240),C(183),C(46));		// 밝은 별 색
	static public Color colorDark = new Color(C(30),C(10),C(20));		// 어두운 별 색

	static public Color colorWood = new Color(C(116),C(67),C(26));		// 나무 색

	static public Color colorDiffMinus = new Color(C(252),C(25),C(25));	// 빨강

	// 아이템 등급 별 색상
	static public Color GetGradeColor(int grade)
	{
		// Grades 2–5 get color2 to color5, while grade 1 and any out-of-range value, such as 0 or
		// 6, fall back to color1.
		if(grade == 2)
		{
			return color2;
		}
		else if(grade == 3)
		{
			return color3;
		}
		else if(grade == 4)
		{
			return color4;
		}
		else if(grade == 5)
		{
			return color5;
		}

		return color1;
	}

	static public Color GetGradeOutlineColor(int grade)
	{
		// Unlike GetGradeColor, grade 1 is matched explicitly here, so unknown grades get the
		// neutral gray colorOutline (128,128,128) instead of the grade-1 color.
		if(grade == 1)
		{
			return color1;
		}
		else if(grade == 2)
		{
			return color2;
		}
		else if(grade == 3)
		{
			return color3;
		}
		else if(grade == 4)
		{
			return color4;
		}
		else if(grade == 5)
		{
			return color5;
		}

		return colorOutline;
	}

	static public Color GetGradeTextColor(int grade)
	{
		// Grades 2 to 5 all share white text, while grade 1 and unknown grades get the near-black
		// colorGray (20,20,20).
		if(grade == 2)
		{
			return colorWhite;
		}
		else if(grade == 3)
		{
			return colorWhite;
		}
		else if(grade == 4)
		{
			return colorWhite;
		}
		else if(grade == 5)
		{
			return colorWhite;
		}

		return colorGray;
	}

    static public string GetGradeColorStr(int grade)
    {
        // Returns bracketed hex markup; the values for grades 2–5 match strRare to strLuxury
        // without the # sign, and the fallback matches strNormal.
        if (grade == 2)
        {
            return "[54dd5d]";
        }
        else if (grade == 3)
        {
            return "[1b96ff]";
        }
        else if (grade == 4)
        {
            return "[d43fff]";
        }
        else if (grade == 5)
        {
            return "[ff811b]";
        }

        return "[C8C8C8]";
    }

    /// <summary>
    /// Gives the same markup as GetGradeColorStr for grades 2–5; only the fallback differs, using
    /// 808080 in place of C8C8C8.
    /// </summary>
    static public string GetGradeColorStrOnBright(int grade)
    {
        if (grade == 2)
        {
            return "[54dd5d]";
        }
        else if (grade == 3)
        {
            return "[1b96ff]";
        }
        else if (grade == 4)
        {
            return "[d43fff]";
        }
        else if (grade == 5)
        {
            return "[ff811b]";
        }

        return "[808080]";

    }

    static public Color GetGradeTextColorWithBright(int grade)
	{
		// Every branch, the fallback included, returns colorWhite, so the result is the same for
		// any grade.
		if(grade == 2)
		{
			return colorWhite;
		}
		else if(grade == 3)
		{
			return colorWhite;
		}
		else if(grade == 4)
		{
			return colorWhite;
		}
		else if(grade == 5)
		{
			return colorWhite;
		}

		return colorWhite;
	}

    static public Color GetGradeColorWithBright(int grade)
    {
        // Uses the same mapping as GetGradeColor for grades 2–5, but grade 1 and unknown grades
        // fall back to the dark colorGray instead of color1.
        if (grade == 2)
        {
            return color2;
        }
        else if (grade == 3)
        {
            return color3;
        }
        else if (grade == 4)
        {
            return color4;
        }
        else if (grade == 5)
        {
            return color5;
        }

        return colorGray;
    }


    static public string GetGradeName(int grade)
	{
		// Grades 2–5 read their own localization key; every other value, including 1, reads the
		// grade-1 key.
		if(grade == 2)
		{
			return LocalizationFish.Get("*B1_ItemGrade_2");
		}
		else if(grade == 3)
		{
			return LocalizationFish.Get("*B1_ItemGrade_3");
		}
		else if(grade == 4)
		{
			return LocalizationFish.Get("*B1_ItemGrade_4");
		}
		else if(grade == 5)
		{
			return LocalizationFish.Get("*B1_ItemGrade_5");
		}

		return LocalizationFish.Get("*B1_ItemGrade_1");
	}

	static public UI_Bag Instance
	{
		get
		{
			// Reuses an existing bag UI; otherwise it asks the view pool to build one and reads
			// UI_Bag.Instance again, so the result depends on that call having set it.
			if (UI_Bag.Instance != null)
			{
				return UI_Bag.Instance;
			}

			UI_ViewPool.Instance.GiveTinyUI(VIEWType.UI_Bag, CustomPrefix.Nil);
			return UI_Bag.Instance;
		}
	}
}
