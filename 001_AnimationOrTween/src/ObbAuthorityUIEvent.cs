/*
 * Button handler that asks the Android activity for authority through ObbAndroid.RequestAuthority.
 */
using UnityEngine;

public class ObbAuthorityUIEvent : MonoBehaviour {

    public void OnBtnOK()
    {
        ObbAndroid.RequestAuthority();
    }

}
