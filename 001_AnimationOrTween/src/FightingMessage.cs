/*
 * Turns fight events into on-screen text, sounds, twinkle effects and stun damage during reeling.
 * ShowFightingMessage, or ShowTutFightingMessage during lessons, localizes the message text and
 * publishes it on the COMBO channel through EventManager. The subscriber set up in Init writes
 * that text into a panel label. Stun damage is the table value for the message plus the equipment
 * and booster bonuses scaled by 100. While a stun is already running, power-zone damage is held in
 * m_fStunSavedDamege, and Update hands it to InGameProc once the stun flag clears during the
 * fight.
 */
using UnityEngine;

public class FightingMessage : MonoBehaviour
{
    private FIGHTING_MSG m_eSavedMessage;
    private int m_iTextEffectIdx;
    private string m_TempString;
    private float m_TempDamage;
    private Transform m_tmFightingMsg;
    /// <summary>
    /// Holds the deferred stun damage and is read and written only through the m_fStunSavedDamege
    /// property. A value above zero means damage is waiting for Update to apply it; zero means
    /// nothing is pending.
    /// </summary>
    private BCryptFloat __m_fStunSavedDamege = new BCryptFloat(true,0.0f);	
    /// <summary>
    /// Effect type saved together with the deferred damage. Update sets it back to Invalid when it
    /// releases the damage.
    /// </summary>
    private IMAGE_EFFECT_TYPE m_eSavedEffectType = IMAGE_EFFECT_TYPE.Invalid;
    private ISubscriber m_subNotice;

    private float m_fStunSavedDamege
    {
        get { return __m_fStunSavedDamege.val; }
        set { __m_fStunSavedDamege.val = value; }
    }

    private enum IMAGE_EFFECT_TYPE
    {
        Crazy			= 0,		
        Jerking			= 1,
        Twinkle			= 2,
        Effect_Max		= 3,
        Invalid         = -1,
    }

    private enum FM_TYPE
    {
        Top				= 0,
        Middle			= 1,
        Bottom			= 2,
        FM_Max			= 3
    }

    private enum MSG_STATE
    {
        None			= 0,	
        BringIn			= 1,
        BringInEffect	= 2,
        Stay			= 3,
        Dismiss			= 4,
    }

    /// <summary>
    /// Panel child names in the same order as FM_TYPE, so an FM_TYPE value or the result of
    /// GetEmptyPanel can index this array directly.
    /// </summary>
    private static readonly string[] m_strPanelType	= new string[]{"TopMsgPanel", "MiddleMsgPanel", "BottomMsgPanel"};

    public void DismissAllPanel()
    {
    }

    private void DismissImageEffect( int nIdx )
    {
    }

    private int GetEmptyPanel()
    {
        // Always returns index 1, so every notice lands on MiddleMsgPanel.
        return 1;
    }

    //초기화.
    private void Init()
    {
        // The transform is cached because the handler searches for the panel under it every time a
        // notice fires.
        m_tmFightingMsg = base.transform;
        // The notices are shown on the free panel's label.
        m_subNotice = EventManager.Subscribe(UIEvent_Actor.COMBO);
        // The handler expects args[0] to be the string that ShowFightingMessage passes to
        // EventManager.Notify. The child lookup runs on every notice, so the names in
        // m_strPanelType must match the children under this object.
        m_subNotice.Handler = (object[] args) => m_tmFightingMsg.FindChild(m_strPanelType[GetEmptyPanel()]).GetComponent<UILabel>().text = (string)args[0];
    }

    private void OnDestroy()
    {
        // Init runs from Start, so an object destroyed before its first Start has no subscription
        // to cancel. Unsubscribing keeps later COMBO notices from reaching a handler whose
        // transform is gone.
        if (m_subNotice != null)
        {
            m_subNotice.Unsubscribe();
        }
    }

    private void SendMessage( int nIdx, IMAGE_EFFECT_TYPE eImgEffectType, FIGHTING_MSG eFightingMsg )
    {
 
    }

    //메시지 표시하기
    public void ShowFightingMessage( FIGHTING_MSG eMessage )
    {
        // Both bonuses are added together and multiplied by 100, and the result is added to the
        // base table value for the message.
        float fStunGaugeBonus   = 0.0f;		
        float fBoosterBonus     = 0.0f;
        IMAGE_EFFECT_TYPE eImgEffectType = IMAGE_EFFECT_TYPE.Invalid;
		
        switch( eMessage )
        {
            case FIGHTING_MSG.HITTING:	//쳤다 이펙트를 위해 제일 처음에 넣었습니다.
                // HITTING applies its damage at once and returns, so it skips the deferral below
                // even during a stun and sends no COMBO text. Example: a base of 10 with bonuses
                // of 0.05 and 0.1 gives 10 + 15 = 25.
                Singleton<InGameProc>.Instance.m_TwinkleObject.StartTwinkleEffect( FIGHTING_MSG.HITTING );//터치의 문제로 사운드는 여기가 아닌ReelingProc.cs쪽에서만 재생한다.
                fStunGaugeBonus = EquipInfo.currentAbility.CommonOptionStunGaugeBonus;
                fBoosterBonus = EquipInfo.currentAbility.BoosterStrunGaugeBonus;
                m_TempDamage = StunDamage.fValue[(int)eMessage] + ((fStunGaugeBonus + fBoosterBonus) * 100.0f);				
                Singleton<InGameProc>.Instance.SetStunDamage( m_TempDamage );			
                return;

            case FIGHTING_MSG.COMBO_100:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;																				
                // The combo cases differ only in which FightingInfo combo value fills the
                // localized format and which sounds play. COMBO_100 and COMBO_20 play a bite sound
                // before the voice.
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage], FightingInfo.m_fReelingCombo01);
                EventManager.Notify(UIEvent_Actor.COMBO,m_TempString);                            
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.BITE);
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);						
                break;
            				
            case FIGHTING_MSG.COMBO_50:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;																				
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage], FightingInfo.m_fReelingCombo02);
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);						
                break;
            				
            case FIGHTING_MSG.COMBO_40:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;																				
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage], FightingInfo.m_fReelingCombo03);
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);						
                break;
            				
            case FIGHTING_MSG.COMBO_30:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;																				
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage], FightingInfo.m_fReelingCombo04);
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);						
                break;
            				
            case FIGHTING_MSG.COMBO_20:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;																			
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage], FightingInfo.m_fReelingCombo05);
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.BITE_02);
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);						
                break;
            				
            case FIGHTING_MSG.POWER_ZONE_GOOD:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;																			
                // Power-zone text takes no format argument. These four messages are the only ones
                // whose damage can be deferred below.
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage]);
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);						
                break;
            				
            case FIGHTING_MSG.POWER_ZONE_GREAT:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;																			
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage]);
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);						
                break;
            				
            case FIGHTING_MSG.POWER_ZONE_EXCELLENT:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;																				
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage]);
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);						
                break;
            				
            case FIGHTING_MSG.POWER_ZONE_PERFECT:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;																				
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage]);
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);						
                break;

            case FIGHTING_MSG.PIERCE_TIME_LIMIT:
                // PIERCE_TIME_LIMIT produces nothing: no text, sound, effect or damage.
                return;
            
            case FIGHTING_MSG.LOCKED:
                // The rod's jerking state is reset before the lock notice and sound.
                Singleton<InGameProc>.Instance.m_RodObject.ResetJerkingVariable();
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;                            
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage]);
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Rod_lock_H);
                break;

            case FIGHTING_MSG.FISH_SPEEDY:
                eImgEffectType = IMAGE_EFFECT_TYPE.Twinkle;
                m_TempString = LocalizationFish.Get(FightingMsgData.m_strMsg[(int)eMessage], FightingInfo.m_iFishHPTimes);                        
                EventManager.Notify( UIEvent_Actor.COMBO, m_TempString );
                Singleton<InGameProc>.Instance.PlayEffectSound(INGAME_EFFECT_SOUND.Voice_01);
                break;
        }			

        // Messages with no case above still reach this point with eImgEffectType set to Invalid,
        // so they deal damage but show no twinkle.
        fStunGaugeBonus = EquipInfo.currentAbility.CommonOptionStunGaugeBonus;
        fBoosterBonus = EquipInfo.currentAbility.BoosterStrunGaugeBonus;
        m_TempDamage = StunDamage.fValue[(int)eMessage] + ((fStunGaugeBonus + fBoosterBonus) * 100.0f);
		
        // During a stun, a power-zone message replaces any saved damage with its own, so only the
        // latest one is kept. Every other message clears the saved damage, and its own damage is
        // not applied.
        if( _InGameInfo.m_bStunDamaged )
        {
            // The test compares integer values, so it covers every FIGHTING_MSG from
            // POWER_ZONE_GOOD through POWER_ZONE_PERFECT and depends on their order in that enum.
            if( (int)eMessage >= (int)FIGHTING_MSG.POWER_ZONE_GOOD && (int)eMessage <= (int)FIGHTING_MSG.POWER_ZONE_PERFECT )
            {						
                //설 및 플레그를 설정한다.
                m_eSavedEffectType = eImgEffectType;
                m_eSavedMessage = eMessage;					
                m_fStunSavedDamege = m_TempDamage;				
            }
            else
            {
                //저장을 완전히 지운다.
                m_fStunSavedDamege = 0.0f;
            }			
        }
        else
        {
            //저장을 완전히 지운다.
            m_fStunSavedDamege = 0.0f;
            // Outside a stun the damage goes straight to InGameProc. Any pending saved damage is
            // discarded, so Update will not apply it later.
            Singleton<InGameProc>.Instance.SetStunDamage( m_TempDamage );
        }
			
        // Only the cases above set Twinkle, so messages without a case get no effect here.
        if( eImgEffectType == IMAGE_EFFECT_TYPE.Twinkle )
        {
            Singleton<InGameProc>.Instance.m_TwinkleObject.StartTwinkleEffect( eMessage );
        }	
    }

    //튜토리얼 전투 메시지 표시하기
    public void ShowTutFightingMessage( FIGHTING_MSG eMessage )
    {
        // Calling this after the lessons have ended is treated as a misuse: it logs when debugging
        // is on and otherwise does nothing.
        if( UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd )
        {
            if( DebugSwitch.bOn ) { Debug.LogError("Function call error! ShowTutFightingMessage"); }
            return;
        }

        // Only the power-zone and stun lessons react; messages during any other lesson are
        // ignored.
        switch( UserInfo.eCurrLesson_InGame )
        {
            case UserInfo.LessonInGame.LessonPowerZone:
            case UserInfo.LessonInGame.LessonStun:
                //Twinkle 메시지는 출력해 주되 이펙트가 아니라 스턴 게이지를 올려 준다.
                if( eMessage == FIGHTING_MSG.HITTING )
                {
                    Singleton<InGameProc>.Instance.m_TwinkleObject.StartTwinkleEffect( FIGHTING_MSG.HITTING );
                    // The tutorial hit uses the raw table value without equipment or booster
                    // bonuses, and it goes through SetTutStunDamage rather than SetStunDamage.
                    Singleton<InGameProc>.Instance.SetTutStunDamage( StunDamage.fValue[(int)eMessage] );
                }
                else
                {
                    // Other tutorial messages take the normal path, including the stun deferral.
                    ShowFightingMessage( eMessage );
                }
                break;                    
        }		
    }

    private void Start()
    {
        // Init must run before anything else here, because it sets the transform and the COMBO
        // subscription that the text display relies on.
        Init();
        DismissAllPanel();
    }

    private void Update()
    {
        // Releases deferred damage on the first frame where the fight is on and the stun flag has
        // cleared; a saved value of zero or less is never released. Example: 30 saved during a
        // stun is passed to SetStunDamage once and then zeroed, so it does not repeat.
        if( Singleton<InGameProc>.Instance.m_eFishingState == FISHING_STATE.FIGHTING && m_fStunSavedDamege > 0.0f && !_InGameInfo.m_bStunDamaged )
        {
            int nIdx = GetEmptyPanel();
            SendMessage( nIdx, m_eSavedEffectType, m_eSavedMessage );
            Singleton<InGameProc>.Instance.SetStunDamage( m_fStunSavedDamege );
            // The saved message is left as it is; only the effect type and the damage mark the
            // slot as empty.
            m_eSavedEffectType = IMAGE_EFFECT_TYPE.Invalid;
            m_fStunSavedDamege = 0.0f;
        }
    }
}
