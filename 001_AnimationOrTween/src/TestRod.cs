/*
 * Adds a RodObject and, once m_bStart is set, steps its ROD_STATE forward every four seconds.
 */
using UnityEngine;

public class TestRod : MonoBehaviour {

    private bool m_bStart = false;
    private float m_fCurTime;
    private int m_nState;

    // Use this for initialization
    void Start () {

        Debug.LogError("Start");
        this.gameObject.AddComponent<RodObject>();
    }
	
    void Update()
    {
        if (m_bStart)
        {
            if (Time.time - m_fCurTime > 4.0f)
            {
                // Post-increment applies the current counter value as the state, then moves on,
                // starting from 0.
                this.gameObject.GetComponent<RodObject>().SetRodState((ROD_STATE)m_nState++);
                m_fCurTime = Time.time;
            }
        }
        

    }

    private void OnGUI()
    {
        
    }
}
