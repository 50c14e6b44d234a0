/*
 * Value wraps a JSONObject, either given directly or parsed from text, and forwards string
 * indexing to it. The implicit conversion lets a JSONObject be passed wherever a Value is
 * expected.
 */
using UnityEngine;

namespace Json
{
    public class Value
    {
        public Value(JSONObject json)
        {
            m_json = json;
        }
        public Value(string text)
        {
            m_json = new JSONObject(text);
        }
        public JSONObject this[string key]
        {
            get{
                return m_json[key];
            }
        }
        public JSONObject m_json;
        public static implicit operator Value(JSONObject json) { return new Value(json); }
    }
}

namespace NewFishingDll
{
    public class ClassInit
    {
        public static void Init()
        {
            string strMachineInfor = GetMachineInfor._Value();
        }
    }
}
