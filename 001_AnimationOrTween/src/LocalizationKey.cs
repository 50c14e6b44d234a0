/// <summary>
/// Localisation keys named in code. Each holds its own name, the key of the string data.
/// </summary>
public class LocalizationKey
{
	public const string _Confirm = "_Confirm";
	public const string _LanguageSettings = "_LanguageSettings";
	public const string _ChineseButtonText = "_ChineseButtonText";
	public const string _EnglishButtonText = "_EnglishButtonText";
	public const string _Shop_Duration_Count = "_Shop_Duration_Count";
	public const string _Shop_Duration_CountDescription = "_Shop_Duration_CountDescription";
	public const string _Tenevensmoke = "_Tenevensmoke";
}
