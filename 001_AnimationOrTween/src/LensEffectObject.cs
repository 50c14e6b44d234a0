/*
 * Fades a lens-effect sprite into view, choosing the day or the night sprite from the current
 * day-night cycle. Every frame, Update calls one handler from a delegate table indexed by the
 * current LENS_EFF_STATE. The handlers advance the state through SetLensEffState, which other
 * components also call to start or end the effect. A state of -1 means no handler runs.
 */
using UnityEngine;

public class LensEffectObject : MonoBehaviour
{
	public UISprite m_spriteLensEff;
	public UISprite m_spriteLensEffNight;
	
	private LENS_EFF_STATE m_eLensEffState;
	/// <summary>
	/// The entries are ordered to match the integer values of LENS_EFF_STATE, because Update
	/// indexes the array with the cast state. A new state needs its handler at the matching
	/// position.
	/// </summary>
	private UpdateLensEffFunc[] m_delUpdateLensEffFunc;
	private float m_fAlpha;
	private bool m_bNight;
	
	private void Init()
	{
		m_fAlpha = 0f;		
		// -1 lies outside the delegate table and keeps Update idle.
		m_eLensEffState = (LENS_EFF_STATE)(-1);	
		
		m_spriteLensEff.gameObject.SetActive( false );
		m_spriteLensEffNight.gameObject.SetActive( false );				
	}
	
	public void SetLensEffState( LENS_EFF_STATE eState )
	{
		m_eLensEffState = eState;		
	}
	
	// Use this for initialization
	private void Start () 
	{
		Init();
		// Init has already reset the state, so any state set by another component before Start is
		// discarded here.
		m_eLensEffState = (LENS_EFF_STATE)(-1);		
        m_delUpdateLensEffFunc = new UpdateLensEffFunc[]
		{
			new UpdateLensEffFunc(UpdateIdle),	
            new UpdateLensEffFunc(UpdateStartLensEffect),				
            new UpdateLensEffFunc(UpdateLensEffect),
            new UpdateLensEffFunc(UpdateEndLensEffect)			
		};
	}
	
	private void UpdateIdle()
	{
	}
	
    private void UpdateStartLensEffect()
    {
        DAY_NIGHT_CYCLE eDayNightState = Singleton< InGameProc >.Instance.m_DayNightCycle.GetDayNightState();
        switch( eDayNightState )
        {
            // Cycle steps FIRST to SIXTH use the day sprite and SEVENTH to TWELFTH use the night
            // sprite. Any other value keeps the previous choice.
            case DAY_NIGHT_CYCLE.FIRST:
            case DAY_NIGHT_CYCLE.SECOND:
            case DAY_NIGHT_CYCLE.THIRD:
            case DAY_NIGHT_CYCLE.FOURTH:
            case DAY_NIGHT_CYCLE.FIFTH:
            case DAY_NIGHT_CYCLE.SIXTH:
            {
                m_bNight = false;
            }
            break;	

            case DAY_NIGHT_CYCLE.SEVENTH:
            case DAY_NIGHT_CYCLE.EIGHTH:
            case DAY_NIGHT_CYCLE.NINTH:
            case DAY_NIGHT_CYCLE.TENTH:
            case DAY_NIGHT_CYCLE.ELEVENTH:
            case DAY_NIGHT_CYCLE.TWELFTH:
            {
                m_bNight = true;
            }
            break;	
        }

        // Both sprites start fully transparent so the fade always begins from zero, and only the
        // chosen sprite is active.
        m_fAlpha = 0f;
        Color colorAlpha = Color.white;
        colorAlpha.a = 0f;

        if( m_bNight )
        {
           	m_spriteLensEff.gameObject.SetActive( false );
            m_spriteLensEff.color = colorAlpha;
            m_spriteLensEffNight.gameObject.SetActive( true );
            m_spriteLensEffNight.color = colorAlpha;
        }
        else
        {
            m_spriteLensEff.gameObject.SetActive( true );
            m_spriteLensEff.color = colorAlpha;				
            m_spriteLensEffNight.gameObject.SetActive( false );
            m_spriteLensEffNight.color = colorAlpha;				
        }
        SetLensEffState(LENS_EFF_STATE.START);			
    }
	
    private void UpdateLensEffect()
	{
		// Alpha rises by 7 per second, so a fade takes about 1/7 of a second. At 60 frames per
		// second that is roughly 0.117 per frame, or about nine frames to reach 1.
		m_fAlpha += Time.deltaTime * 7f;
		if( m_fAlpha > 1f )
		{
			m_fAlpha = 1f;
			SetLensEffState(LENS_EFF_STATE.IDLE);		
		}

		Color colorAlpha = Color.white;
		colorAlpha.a = m_fAlpha;
				
		if( m_bNight )
		{
			m_spriteLensEffNight.color = colorAlpha;
		}
		else
		{
			m_spriteLensEff.color = colorAlpha;
		}
	}

    private void UpdateEndLensEffect()
    {
        // Only the sprite chosen at the last start is hidden. Its alpha keeps its last value until
        // the next start resets it.
        if( m_bNight )
        {
            m_spriteLensEffNight.gameObject.SetActive( false );
        }
        else
        {
            m_spriteLensEff.gameObject.SetActive( false );
        }
        SetLensEffState(LENS_EFF_STATE.IDLE);
    }

	// Update is called once per frame
	private void Update () 
	{        
		// Only non-negative states dispatch, so -1 leaves the effect untouched.
		if( (int)m_eLensEffState >= 0 )			
		{
			m_delUpdateLensEffFunc[ (int)m_eLensEffState ]();
		}        
	}
}
