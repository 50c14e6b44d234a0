/// <summary>Hands out the scene and popup views by name, with an optional folder prefix.</summary>
public class UI_ViewPool
{
    public static readonly UI_ViewPool Instance = new UI_ViewPool();

    public IView_UI GiveSceneUI(string strName)
    {
        return IView_UI.InstantiateIt(strName);
    }

    public IView_Tiny GiveTinyUI(VIEWType eType, CustomPrefix ePrefix)
    {
        string strName = eType.ToString();
        return IView_Tiny.InstantiateIt(ePrefix == CustomPrefix.Nil ? strName : ePrefix + "/" + strName);
    }
}
