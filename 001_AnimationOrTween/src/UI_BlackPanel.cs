using UnityEngine;
using Aquarium;

public class UI_BlackPanel : 
    MonoBehaviour
{
    public static UI_BlackPanel Instance = null;

    void Awake()
    {
        Instance = this;
    }
	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {

	}

    public void Show()
    {
    }

    public void OnTinyEscape()
    {
    }

   void OnDestroy()
    {
        // Instance becomes null once this panel is destroyed.
        Instance = null;
    }
}
