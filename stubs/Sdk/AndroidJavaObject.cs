// Stand-in for Unity's Java bridge (AndroidJavaClass/AndroidJavaObject) to the payment SDK's activity.
// No Java runs here: every payment answers unpaid ("cancel"), a frame later, through the program's own
// OnPayRet on the "preStart" object, as the SDK's UnitySendMessage would; permissions count as granted;
// other calls do nothing and return the type's default.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public void Call(string methodName, params object[] args)
        {
            if (methodName == "Pay")
            {
                UnitySendMessage("preStart", "OnPayRet", "cancel");
            }
        }

        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName == "IsAuthorityRequested") return (T)(object)true;
            return default(T);
        }

        public void Dispose() { }

        static void UnitySendMessage(string strObject, string strMethod, string strMsg)
        {
            GameObject go = GameObject.Find(strObject);
            if (go == null) return;
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                MethodInfo m = mb.GetType().GetMethod(strMethod, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null);
                if (m != null)
                {
                    mb.StartCoroutine(SendNextFrame(mb, m, strMsg));
                    return;
                }
            }
        }

        static IEnumerator SendNextFrame(MonoBehaviour mb, MethodInfo m, string strMsg)
        {
            yield return null;
            m.Invoke(mb, new object[] { strMsg });
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject();
        }
    }
}
