/*
 * Runs one-shot timers kept by integer ID and ticks them every frame from TTimerManager.Update.
 * AddTimer creates a timer or reconfigures an existing one without starting or stopping it,
 * StartTimer stamps the begin time, and StartTimer or StopTimer with an unknown ID does nothing. A
 * running timer calls its update callback every frame until the elapsed time exceeds the wait,
 * then calls its end callback once and stops. Timers are never removed from the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TTimer
{
    private float m_fBeginTime;
    private float m_fWaitTime;
    private Action m_EndCallback;
    private Action m_UpdateCallback;

    private bool m_bStart;

    private int m_nID;

    public void SetID( int nID )
    {
        m_nID = nID;
    }

    public int GetID()
    {
        return m_nID;
    }

    public void SetData(float fWaitTime, Action EndCallback, Action UpdateCallback = null)
    {
        m_fWaitTime = fWaitTime;
        m_EndCallback = EndCallback;
        m_UpdateCallback = UpdateCallback;
    }

    public void StartCheck()
    {
        m_bStart = true;
        m_fBeginTime = Time.time;
    }

    public void StopCheck()
    {
        m_bStart = false;
    }

    public void Update()
    {
        if (m_bStart)
        {
            // Strict comparison: a 2-second timer started at time 10 fires on the first frame
            // after time 12; the update callback does not run on that frame.
            if (Time.time - m_fBeginTime > m_fWaitTime)
            {
                if (m_EndCallback != null)
                {
                    m_EndCallback(); // 执行
                }

                // Cleared after the end callback, so a StartTimer for this ID made inside that
                // callback is cancelled straight away.
                m_bStart = false;                
            }
            else
            {
                if ( m_UpdateCallback != null )
                {
                    m_UpdateCallback(); //执行
                }

            }
        }
    }
}

public class TTimerManager : MonoBehaviour
{
    List<TTimer> m_ListTimer = new List<TTimer>();
    static TTimerManager ms_instance;
    
    public void AddTimer( int nID, float fWaitTime, Action EndCallback, Action UpdateCallback = null )
    {
        foreach( TTimer timer in m_ListTimer )
        {
            if( timer.GetID() == nID )
            {
                timer.SetData( fWaitTime, EndCallback, UpdateCallback );
                return;
            }
        }

        TTimer newTimer = new TTimer();
        newTimer.SetData( fWaitTime, EndCallback, UpdateCallback );
        newTimer.SetID( nID );
        m_ListTimer.Add( newTimer );
    }

    public void StartTimer( int nID )
    {
        foreach( TTimer timer in m_ListTimer )
        {
            if( timer.GetID() == nID )
            {
                timer.StartCheck();
                return;
            }
        }
    }

    public void StopTimer( int nID )
    {
        foreach( TTimer timer in m_ListTimer )
        {
            if( timer.GetID() == nID )
            {
                timer.StopCheck();
                return;
            }
        }
    }

    void Awake()
    {
        // Instance stays null until a TTimerManager has woken.
        ms_instance = this;
    }

    static public TTimerManager Instance
    {
        get
        {
            return ms_instance;
        }
    }

    private void Update()
    {
        // The count is read once, so timers added during callbacks start ticking on the next
        // frame.
        int nCount = m_ListTimer.Count;
        for( int i = 0; i < nCount; ++i )
        {
            TTimer timer = m_ListTimer[ i ];
            timer.Update();
        }
    }
}
