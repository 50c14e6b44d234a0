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

    /// <summary>
    /// A map entered before has no dialog: the cast starts at once, the dialog is hidden again, and the close action,
    /// which would run on the next dialog's close (a lesson page's), goes.
    /// </summary>
    public void ShowDialog_FirstStage()
    {
        ViewTiny_Dialog dialog = GetDialog();
        dialog.Show_FirstStage();
        if (FishingManager.eFishingState == FISHING_STATE.CASTING)
        {
            ActHide = null;
            dialog.m_delHide = null;
            dialog.mGo.SetActive(false);
        }
    }

    public void ShowDialog_Tutorial(DIALOG_MODE eMode)
    {
        GetDialog().Show_Tutorial(eMode);
    }
}
