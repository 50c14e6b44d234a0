/// <summary>
/// Event names are compared as plain strings, so a changed value breaks every sender and listener
/// still using the old text.
/// </summary>
public static class TEvents
{
    // Test
    public const string Test_One = "test:only";

    // Internal
    public const string Scene_Changed = "scene:changed";
    public const string Scene_Loaded = "scene:loaded";

    // External
    public const string Platform_LoginReturn = "platform:login_return"; // exactly same meaning to below two events
    public const string Platform_LoginOk = "platform:login_ok";
    public const string Platform_LoginResult = "platform:login_result";

    /// <summary>
    /// Charge outcome events; ChargeResult sits beside the Ok and Error forms, as the login events
    /// do.
    /// </summary>
    public const string Platform_ChargeOk = "platform:charge_ok";
    public const string Platform_ChargeError = "platform:charge_error";
    public const string Platform_ChargeResult = "platform:charge_result";

    // platform:leave_platform
    // A parameter is whether platform is left. In order to know where we should show the message box.
    // true: in platform, false: out platform( platform login or be prepared to login)
    public const string Platform_LeavePlatform = "platform:leave_platform";

    /// <summary>
    /// Handlers read two flags from the parameters, whether the update succeeded and whether a
    /// newer version was found.
    /// </summary>
    public const string Platform_UpdateResult = "platform:update_result";
    // pram: bSuc, bFoundNewVer

    // External Store
    public const string AppStore_Purchase = "appstore:purchase";

    /// <summary>
    /// Unlike the other events, these names carry no "prefix:" part and match the constant name
    /// itself.
    /// </summary>
    public const string Fishing_GameState = "Fishing_GameState";
    public const string Fishing_LeftSlipState = "Fishing_LeftSlipState";
    public const string Fishing_RightSlipState = "Fishing_RightSlipState";
    public const string Fishing_UpSlipState = "Fishing_UpSlipState";
}
