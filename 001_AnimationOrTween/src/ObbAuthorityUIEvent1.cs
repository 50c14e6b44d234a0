/*
 * Button handler that quits the application through Application.Quit.
 */
using UnityEngine;

public class ObbAuthorityUIEvent1 : MonoBehaviour {

    public void OnBtnExit()
    {
        Application.Quit();
    }
}
