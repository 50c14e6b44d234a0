using System;

/// <summary>Opens the NPC dialog and calls ActHide once the dialog has gone.</summary>
public class View_DialogCtrl
{
    public static readonly View_DialogCtrl Instance = new View_DialogCtrl();
    public Action ActHide;

    ViewTiny_Dialog GetDialog()
    {
        ViewTiny_Dialog dialog = IViewInner.InstantiateIt("ViewTiny_Dialog") as ViewTiny_Dialog;
        dialog.mGo.SetActive(true);
        dialog.Init();
        dialog.m_delHide = () =>
        {
            dialog.mGo.SetActive(false);
            Action act = ActHide;
            ActHide = null;
            if (act != null) act();
        };
        return dialog;
    }

    public void ShowDialog_Custom(string strBaseTag, NpcDialogUISytle style)
    {
        GetDialog().Show_Custom(strBaseTag, style);
    }

    public void ShowDialog_FirstStage()
    {
        GetDialog().Show_FirstStage();
    }

    public void ShowDialog_Tutorial(DIALOG_MODE eMode)
    {
        GetDialog().Show_Tutorial(eMode);
    }
}
