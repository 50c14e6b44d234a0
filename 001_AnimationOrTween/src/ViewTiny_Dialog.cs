/*
 * Runs a paged dialog box whose text comes from LocalizationFish tags. A tap on the black
 * background calls OnYes, which asks SetNextDesc for the next page and then blocks input for a
 * time that Update counts down. Each Show_* method picks a DIALOG_MODE, sets the page counter
 * m_iDescNum to 1, builds the first page and starts _Show. Every mode turns a base name plus the
 * two-digit counter into a tag, and a missing tag closes the dialog. Building a page sets the
 * input type and the pending background alpha, then calls JudgeStyle, which picks the panel list
 * and the label that SetContent fills. In the in-game tutorial, the current UserInfo lesson and
 * sub-step choose the tags, and GoNext advances them when a step runs out; Out and AutoOut tear
 * the UI down later and hand hiding to m_delHide when it is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ViewTiny_Dialog : IViewInner
{
    // types //////////////////////////////
    #region Class type
    public UILabel m_lblPress;

    /// <summary>
    /// Panel for FULL pages. SetDialog_Full makes it the listed component, JudgeStyle parents the
    /// black background under it, and LoadSummaryObject places the summary object under its
    /// AnchorCenter child.
    /// </summary>
    public UIPanel m_panelTypeFull;

    public UISprite m_sprNpcFace_NL;
    public UISprite m_sprNpcFace;
    /// <summary>
    /// SetNPC hides this name label on every full page.
    /// </summary>
    public UILabel m_lblNpcName;

    /// <summary>
    /// Label for full pages placed LEFT or RSET with no NPC type. SetContentPlace chooses between
    /// it and the two labels below.
    /// </summary>
    public UILabel m_lblLeftContent;
    public UILabel m_lblCenterContent;
    /// <summary>
    /// Label for LEFT or RSET full pages that do name an NPC type.
    /// </summary>
    public UILabel m_lblCenterContent_LargerNPC;

    /// <summary>
    /// Shows "n/15" for a full page given a progress of zero or more. It is hidden for the default
    /// -1.
    /// </summary>
    public UILabel m_lblProgressNumber;

    /// <summary>
    /// Panel for FLOAT and INFO pages. Its face sprite and content label are found by child path,
    /// and some tutorial steps move it with SetFloat_Position.
    /// </summary>
    public UIPanel m_panelTypeFloat;
    public UISprite m_float_sprNpcFace;

    /// <summary>
    /// Panel for WARNING pages, whose label sits at AnchorRight/bg/warning_lblContent.
    /// </summary>
    public UIPanel m_panelTypeWarning;

    /// <summary>
    /// SetNPC shows this layout and hides the center one when the page names an NPC type, and does
    /// the reverse for NONE. The switch happens one frame after the page is built.
    /// </summary>
    public Transform m_LargerBottomTransform;
    public Transform m_LargerCenterTransform;

    /// <summary>
    /// Seconds that input stays blocked after a tap. Update sets it to 0.3 each time a block ends,
    /// and Show_Tutorial puts it back to 1.4 or 2.1 for a new tutorial run.
    /// </summary>
    float m_fInputLockTime = 1.4f;

    /// <summary>
    /// Holds the last value passed to SetInputType.
    /// </summary>
    Dialog_InputType m_eTutInputType = new Dialog_InputType();

    /// <summary>
    /// Alpha wanted for the black background on the current page. Builders set it before
    /// JudgeStyle, but it reaches the sprite only when ActiveBlackScreen runs from ActiveUsedUI.
    /// </summary>
    private float m_fBlackBgAlpha = 0.01f;
    /// <summary>
    /// Clicks on this background are the dialog's tap, because Awake wires them to OnYes. Press and
    /// Nouse_Touch show it, Touch and None hide it, and JudgeStyle moves it between the full panel
    /// and mTm.
    /// </summary>
    public Transform m_sprBlackBg;
    public UISprite m_sprBlueBg;
    
    /// <summary>
    /// Label that the next SetContent writes into. SetContentPlace or a SetDialog_* method sets it,
    /// so it always follows the last JudgeStyle.
    /// </summary>
    UILabel m_textCurrDesc;

    /// <summary>
    /// Chooses how SetNextDesc forms tags and what GoNext does after a run.
    /// </summary>
    DIALOG_MODE m_eDialogMode;
    /// <summary>
    /// Style for CUSTOM pages: background alpha, input type, panel style, alignment and NPC type.
    /// </summary>
    NpcDialogUISytle m_customStyle;
    /// <summary>
    /// Map id for FirstStage tags such as {id}_INTR_01. Show_FirstStage sets it.
    /// </summary>
    string m_strCurrMapId;
    /// <summary>
    /// Prefix for CUSTOM tags. The page number is appended with no separator.
    /// </summary>
    string m_strCustomTag;
    /// <summary>
    /// Number of the next page to look up, starting at 1. Each builder formats it and then
    /// increments it, so after page 01 is taken it reads 2. Show_* and GoNext set it back to 1.
    /// </summary>
    int m_iDescNum = 0;

    [HideInInspector]
    public LessonCtrl m_LessonCtrl;
    #endregion

    /// <summary>
    /// Lets Init run its body only once.
    /// </summary>
    bool m_bInit = false;

    /// <summary>
    /// Set to true once _Show's delay has passed, and back to false by _Out or _AutoOut.
    /// </summary>
    public bool m_bShowDialog = false;

    // UIs
    GameObject m_goTutSummary;
    /// <summary>
    /// Transform of the tutorial summary object. SetInGameSummaryAnim replaces both summary
    /// references with the ones its LessonSummary reports.
    /// </summary>
    Transform m_tmTutSummary;

    /// <summary>
    /// While true, OnYes ignores taps. Update clears it once m_fInputLockTime seconds have passed.
    /// </summary>
    bool m_bInputBlock;
    /// <summary>
    /// Seconds Update has counted since the current block began.
    /// </summary>
    float m_fWaitShowTime;

    /// <summary>
    /// Counter that UpdateTutorialUI only writes into a log line.
    /// </summary>
    int number;

    /// <summary>
    /// NPC suffixes that SetLinkDialog tries, in this order. The first one whose tag exists names
    /// the speaker for GiveStyle_Quest.
    /// </summary>
    private string[] m_arrNpcInitial = new string[] { "R", "C", "V", "S", "A", "D" };
    /// <summary>
    /// Speakers of the previous and current quest page. SetDialog_Full replays the show when they
    /// differ, and InActiveUsedUI clears both.
    /// </summary>
    private string m_strPrevNpc = string.Empty, m_strCurrNpc = string.Empty;

    // Delegate //////////////////////////
    public delegate void DelegateCommand(bool yes);
    /// <summary>
    /// Called with true after each accepted tap, and with false by OnNo.
    /// </summary>
    public DelegateCommand m_delCommand;

    public delegate void DelegateHide();
    /// <summary>
    /// When set, _Out and _AutoOut call it instead of base.Out, so whoever holds the delegate
    /// decides how the view is hidden.
    /// </summary>
    public DelegateHide m_delHide;

    // funcitons //////////////////////////
    #region View function
    List<GameObject> m_listUIComponent;
    /// <summary>
    /// Clears the init flag and wires clicks on the black background to OnYes. That sprite then
    /// acts as the screen-wide tap target whenever it is active.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        m_bInit = false;

        m_sprBlackBg.gameObject.AddComponent<UIEventListener>().onClick = delegate(GameObject a)
            {
                OnYes();
            };
    }

    /// <summary>
    /// Must run before any Show_* call, because m_listUIComponent is created only here and every
    /// page build clears it. While the lesson is unfinished and the scene is in game, it fetches
    /// the lesson controller from InGameProc, or loads it through PreStart when InGameProc has
    /// none. The summary object is created and hidden only while the lesson is unfinished.
    /// </summary>
    public void Init()
    {
        if (m_bInit)
            return;

        m_bInit = true;
        
        // setting data.
        m_sprBlackBg.GetComponent<UISprite>().alpha = 0;

        m_listUIComponent = new List<GameObject>();

        if (UserInfo.LessonEnd == false && UISceneManager.IsInGame)
        {
                m_LessonCtrl = Singleton<InGameProc>.Instance.m_LessonCtrl;

                if (m_LessonCtrl == null)
                    m_LessonCtrl = PreStart.Instance.LoadLessonCtrl();
        }

        if (UserInfo.LessonEnd == false)
        {
            LoadSummaryObject();

            m_tmTutSummary.gameObject.SetActive(false);
        }

        m_lblPress.text = LocalizationFish.Get("*PressScreen");

        // FirstStage is only a starting value; each Show_* sets its own mode.
        m_eDialogMode = DIALOG_MODE.FirstStage;

        enabled = true;
    }

    /// <summary>
    /// Replaces any existing summary instance with a fresh copy of the UI/Tut/Tut_Test prefab. The
    /// copy goes under the full panel's AnchorCenter at a fixed offset and half scale, and its
    /// transform is kept in m_tmTutSummary.
    /// </summary>
    void LoadSummaryObject()
    {
        // Destroying the old copy first keeps this view from holding more than one instance.
        if (m_goTutSummary != null)
            Object.DestroyImmediate(m_goTutSummary);
        m_goTutSummary = Instantiate(Resources.Load("UI/Tut/Tut_Test")) as GameObject;
        m_goTutSummary.transform.parent = m_panelTypeFull.transform.FindChild("AnchorCenter");
        m_goTutSummary.transform.localPosition = new Vector3(283.8f, 88.6f, 0);
        m_goTutSummary.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        m_tmTutSummary = m_goTutSummary.transform;
    }

    /// <summary>
    /// Counts time only while input is blocked. When the count passes the lock time, the block
    /// lifts and the count resets, so the next block starts from zero.
    /// </summary>
    void Update()
    {
        if (m_bInputBlock)
        {
            m_fWaitShowTime += Time.deltaTime;

            if (m_fInputLockTime < m_fWaitShowTime)
            {
                m_fInputLockTime = 0.3f;    // yes 입력에 대한 초기 느린 반응을 해결하기 위함.
                m_bInputBlock = false;
                m_fWaitShowTime = 0.0f;
            }
        }
    }

    /// <summary>
    /// Moves the dialog on by one page for each accepted tap. The block is set last, so a tap that
    /// closes the dialog still blocks input until Update lifts it. With the 1.4 s default, a second
    /// tap within that time is dropped; after that first block ends, later taps need only 0.3 s.
    /// </summary>
    public void OnYes()
    {
        if (m_bInputBlock)
            return;

        SetNextDesc();

        if (m_delCommand != null) m_delCommand(true);

        m_bInputBlock = true;
    }

    /// <summary>
    /// Reports a refusal to m_delCommand without changing the page or the input block.
    /// </summary>
    void OnNo()
    {
        if (m_delCommand != null) m_delCommand(false);
    }

    #region SetDescript
    /// <summary>
    /// Sets InGameData.bInputLock and whether the tap background and the press label show. Press
    /// and Nouse_Touch set the lock and show the background, so taps page the dialog. Touch clears
    /// the lock and hides the background, so the player acts in the game. Any other value, such as
    /// None from InActiveUsedUI, also moves the background back under mTm.
    /// </summary>
    void SetInputType(Dialog_InputType type)
    {
        m_eTutInputType = type;
        switch (m_eTutInputType)
        {
            case Dialog_InputType.Nouse_Touch:
                InGameData.bInputLock = true;
                m_sprBlackBg.gameObject.SetActive(true);
                m_lblPress.enabled = false;
                break;
            case Dialog_InputType.Press:
                InGameData.bInputLock = true;
                m_sprBlackBg.gameObject.SetActive(true);
                m_lblPress.enabled = true;
                break;
            case Dialog_InputType.Touch:
                InGameData.bInputLock = false;
                m_sprBlackBg.gameObject.SetActive(false);
                m_lblPress.enabled = false;

                break;
            default:
                InGameData.bInputLock = false;
                m_sprBlackBg.parent = mTm;
                m_sprBlackBg.gameObject.SetActive(false);
                m_lblPress.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Reactivates this view first, so a page can be built even after the view was turned off. Each
    /// mode ends its sequence at the first page number with no localization tag, so with pages _01
    /// to _03 the fourth tap closes the dialog. FirstStage, CUSTOM and the quest modes simply
    /// close, Tut_Main and WorldMap go through OutGoNext, and Tut_InGame through
    /// RequestRewardAndOut, then GoNext to its next step when the step had pages.
    /// Only a missing first page is logged as an error (LogNoFirstPage): the end of a run, or a step with no page, ends quietly.
    /// </summary>
    void SetNextDesc()
    {
        this.mGo.SetActive(true);

        switch (m_eDialogMode)
        {
            case DIALOG_MODE.FirstStage:
                Debug.Log("DIALOG_MODE.FirstStage");
                {
                    // With map id {id} and counter 1 the tag is {id}_INTR_01, and the counter
                    // becomes 2.
                    string strTag = string.Format("{0}_INTR_{1:00}", m_strCurrMapId, m_iDescNum++);
                    if (LocalizationFish.IsExists(strTag))
                    {
                        string strDesc = MapDesc(strTag);

                        // The alpha must be set before JudgeStyle, because a speaker change inside
                        // it can run ActiveUsedUI at once and apply the alpha.
                        m_fBlackBgAlpha = 0.75f;
                        SetInputType(Dialog_InputType.Press);
                        JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.LEFT, Dialog_NpcType.NONE);
                        SetContent(strDesc);
                    }
                    else
                    {
                        LogNoFirstPage(strTag);
                        Out();
                    }
                }
                break;
            case DIALOG_MODE.Tut_Main:
                Debug.Log("DIALOG_MODE.Tut_Main");

                {
                    // Main-menu tutorial pages are Lesson_MainTitle_01, _02 and so on.
                    string strTag = string.Format("Lesson_MainTitle_{0:00}", m_iDescNum++);

                    if (LocalizationFish.IsExists(strTag))
                    {
                        string strDesc = GetString(strTag);

                        m_fBlackBgAlpha = 0.2f;
                        SetInputType(Dialog_InputType.Press);
                        // The counter has already moved past this page, so subtracting one gives
                        // the page's own number: page 01 shows progress 1, drawn as "1/15".
                        int progress = m_iDescNum - 1;
                        JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.LEFT, Dialog_NpcType.NONE, progress);
                        SetContent(strDesc);

                        if (DebugSwitch.DialogLog)
                        {
                            Debug.Log("maintitle:" + strDesc);
                        }
                    }
                    else
                    {
                        LogNoFirstPage(strTag);

                        // OutGoNext runs GoNext at once and closes the dialog half a second later.
                        OutGoNext();
                    }

                }
                break;
            case DIALOG_MODE.Tut_InGame:
                Debug.Log("DIALOG_MODE.Tut_InGame");

                // SetTut_InGameContent builds the page for the current lesson sub-step and returns
                // false when there is nothing to show.
                if (SetTut_InGameContent() == false)
                {
                    RequestRewardAndOut();
                    // A step whose pages ran out goes on, with the next step's look; a step with no page
                    // (no page number taken) only closes, for its close or the player's next move to go on.
                    if (m_iDescNum > 1)
                    {
                        GoNext();
                        UpdateTutorialUI();
                    }
                }
                break;

            case DIALOG_MODE.WorldMap:
                Debug.Log("DIALOG_MODE.WorldMap");
                {
                    // World map guide pages always show progress 15 over an opaque background.
                    string strTag = string.Format("WorldMap_Guide_{0:00}", m_iDescNum++);

                    if (LocalizationFish.IsExists(strTag))
                    {
                        string strDesc = GetString(strTag);

                        m_fBlackBgAlpha = 1f;
                        SetInputType(Dialog_InputType.Press);
                        JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.LEFT, Dialog_NpcType.NONE, 15);
                        SetContent(strDesc);
                    }
                    else
                    {
                        LogNoFirstPage(strTag);
                        OutGoNext();
                    }
                }
                break;

            case DIALOG_MODE.PreQuest:
                Debug.Log("DIALOG_MODE.PreQuest");

                // The post-increment passes this page's number and leaves the counter on the next
                // one.
                SetLinkDialog(m_iDescNum++, true);
                break;

            case DIALOG_MODE.PostQuest:
                Debug.Log("DIALOG_MODE.PostQuest:=");

                SetLinkDialog(m_iDescNum++, false);
                break;
            case DIALOG_MODE.CUSTOM:
                {
                    // A base tag of Guide_ with counter 1 gives Guide_01, so the base must include
                    // any separator itself.
                    string strTag = string.Format("{0}{1:00}", m_strCustomTag, m_iDescNum++);

                    Debug.Log("DIALOG_MODE.CUSTOM=");
                    if (LocalizationFish.IsExists(strTag))
                    {
                        string strDesc = GetString(strTag);

                        m_fBlackBgAlpha = m_customStyle.m_fBgAlpha;
                        SetInputType(m_customStyle.eInputType);
                        JudgeStyle(m_customStyle.eType, m_customStyle.eDescAlign, m_customStyle.eNpcType);
                        SetContent(strDesc);
                    }
                    else
                    {
                        LogNoFirstPage(strTag);
                        Out();
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>A run's first page missing is an error; a later number missing is the run's normal end.</summary>
    void LogNoFirstPage(string strTag)
    {
        // The counter was already advanced past the tag just tried, so a value of 2 means that tag
        // was page 01.
        if (m_iDescNum == 2)
            Debug.LogError("No Find: " + strTag);
    }

    /// <summary>
    /// Writes into whatever label the last JudgeStyle chose, so JudgeStyle must run first on every
    /// page.
    /// </summary>
    void SetContent(string strDesc)
    {
        m_textCurrDesc.text = strDesc;
        m_textCurrDesc.gameObject.SetActive(true);
    }

    /// <summary>
    /// Maps the speaker initial in m_strCurrNpc to an NPC type. Each of the six known initials
    /// gives LEFT alignment; any other value gives NONE with CSET.
    /// </summary>
    void GiveStyle_Quest(out Dialog_NpcType eNpcType, out Dialog_ContentPlace eAlignment)
    {
        string strTemp = m_strCurrNpc;
        Debug.Log("GiveStyle_Quest.strCurrNpc=" + strTemp);
        switch (strTemp)
        {
            case "R":
                eNpcType = Dialog_NpcType.Nudwood;
                eAlignment = Dialog_ContentPlace.LEFT;
                break;
            case "C":
                eNpcType = Dialog_NpcType.Walker;
                eAlignment = Dialog_ContentPlace.LEFT;
                break;
            case "V":
                eNpcType = Dialog_NpcType.Voyager;
                eAlignment = Dialog_ContentPlace.LEFT;
                break;
            case "S":
                eNpcType = Dialog_NpcType.Skipper;
                eAlignment = Dialog_ContentPlace.LEFT;
                break;
            case "A":
                eNpcType = Dialog_NpcType.Reeler;
                eAlignment = Dialog_ContentPlace.LEFT;
                break;
            case "D":
                eNpcType = Dialog_NpcType.Dragger;
                eAlignment = Dialog_ContentPlace.LEFT;
                break;
            default:
                eNpcType = Dialog_NpcType.NONE;
                eAlignment = Dialog_ContentPlace.CSET;
                break;
        }
    }

    /// <summary>
    /// Builds one quest page. For quest id Q, PRE page 2 has base tag _Q_PRE_02, and _Q_PRE_02_R,
    /// _Q_PRE_02_C and so on are tried in m_arrNpcInitial order. The first that exists is shown as
    /// a full page styled for that speaker. If none exists, the base tag is shown centered with no
    /// NPC; if that is missing too, the dialog closes.
    /// </summary>
    void SetLinkDialog(int descNum, bool bPre)
    {
        string strQuestId = m_strQuestId;

        Dialog_NpcType eType = Dialog_NpcType.NONE;
        Dialog_ContentPlace eDesc = Dialog_ContentPlace.LEFT;
        bool bChange = false;

        string strTag;
        if (bPre)
            strTag = string.Format("_{0}_PRE_{1:00}", strQuestId, descNum);
        else
            strTag = string.Format("_{0}_POST_{1:00}", strQuestId, descNum);
        
        // m_strCurrNpc is set before the lookup because GiveStyle_Quest and SetDialog_Full both
        // read it.
        for (int i = 0; i < m_arrNpcInitial.Length; i++)
        {
            m_strCurrNpc = m_arrNpcInitial[i];

            string eNewNPCTag = string.Format("{0}_{1}", strTag, m_strCurrNpc);

            if (DebugSwitch.DialogLog)
                Debug.Log("Tag : " + eNewNPCTag);

            if (LocalizationFish.IsExists(eNewNPCTag))
            {
                GiveStyle_Quest(out eType, out eDesc);

                string strDesc = LocalizationFish.Get(eNewNPCTag);

                Debug.Log("npcType=" + eType);

                if (DebugSwitch.DialogLog)
                    Debug.Log("strDesc - " + i + ", " + strDesc);

                if (strDesc != null)
                {
                    m_fBlackBgAlpha = 0.75f;
                    SetInputType(Dialog_InputType.Press);
                    JudgeStyle(Dialog_Style.FULL, eDesc, eType);
                    SetContent(strDesc);
                    bChange = true;
                }

                // Recorded after JudgeStyle, so SetDialog_Full has already compared the old
                // speaker with the new one and replayed the show if they differ.
                m_strPrevNpc = m_strCurrNpc;

                // Only the first matching speaker is used, even if later initials also have text.
                break;
            }
            else
                Debug.LogError("No Find: " + eNewNPCTag);
        }

        // On this path the loop has left m_strCurrNpc at the last initial, so clearing
        // m_strPrevNpc makes SetDialog_Full see a speaker change and replay the show.
        if (bChange == false)
        {
            // not have. should be mainline dialog.
            m_strPrevNpc = string.Empty;

            if (LocalizationFish.IsExists(strTag))
            {
                string strDesc = LocalizationFish.Get(strTag);

                if (strDesc != null)
                {
                    m_fBlackBgAlpha = 0.75f;
                    SetInputType(Dialog_InputType.Press);
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.CSET, Dialog_NpcType.NONE);
                    SetContent(strDesc);
                }
            }
            else
            {
                Debug.LogError("No Find: " + strTag);
                // A missing base tag ends the quest run.
                Out();
            }
        }
    }

    /// <summary>
    /// Appends _Title, so abc gives abc_Title.
    /// </summary>
    string GetTitleTag(string str)
    {
        return string.Format("{0}_Title", str);
    }

    /// <summary>
    /// Appends _Msg, so abc gives abc_Msg.
    /// </summary>
    string GetDescTag(string str)
    {
        return string.Format("{0}_Msg", str);
    }

    /// <summary>
    /// Returns the tag for the current casting sub-step. It applies the input type, alpha and style
    /// before the tag is checked, so even a step that has run out rebuilds the panels once. A
    /// sub-step with no case returns an empty tag.
    /// </summary>
    string GetTut_InGameCastingContent()
    {
        string strTag = string.Empty;

        switch (UserInfo.eCurrLesson_InGameCasting)
        {
            case UserInfo.LessonInGameCasting.Summary:
                {
                    SetInputType(Dialog_InputType.Press);

                    strTag = string.Format("Lesson_Casting_Summary_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.NONE, 9);

                    // The guide event is sent only on the first page (counter now 2), so later
                    // pages don't repeat it.
                    if (m_iDescNum == 2)
                    {
                        GoogleData.Guide(EGuideType.Enter);
                    }
                }
                break;
            case UserInfo.LessonInGameCasting.HitPoint:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_HitPointer_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameCasting.Casting:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Casting_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameCasting.Complete:
                {
                    SetInputType(Dialog_InputType.Touch);

                    strTag = string.Format("Lesson_Casting_Complete_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Rod, 10);

                    // Runs on every page of this step. SaveCurrentInGameTutorial itself returns
                    // early once IsInGameLessonFirst reports false.
                    SaveCurrentInGameTutorial();
                }
                break;
        }

        return strTag;
    }

    /// <summary>
    /// Follows the casting pattern for the reeling sub-steps. Fighting only switches to Touch input
    /// and leaves the tag empty.
    /// </summary>
    private string GetTut_InGameReelingContent()
    {
        string strTag = string.Empty;

        switch (UserInfo.eCurrLesson_InGameReeling)
        {
            case UserInfo.LessonInGameReeling.Summary:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Reeling_Summary_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.NONE, 11);
                }
                break;
            case UserInfo.LessonInGameReeling.ReelPressOn:
                {
                    // Where IsNeedScale holds, this step lowers the float panel to y -300. The
                    // Start step puts it back at the origin.
                    if (TCommonFunc.IsNeedScale())
                        m_panelTypeFloat.transform.localPosition = new Vector3(0, -300, 0);

                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Reeling_PressOn_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameReeling.ReelPressOff:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Reeling_PressOff_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameReeling.Start:
                {
                    if (TCommonFunc.IsNeedScale())
                        m_panelTypeFloat.transform.localPosition = Vector3.zero;

                    SetInputType(Dialog_InputType.Touch);

                    strTag = string.Format("Lesson_Reeling_Start_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.CSET, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameReeling.Fighting:
                {
                    SetInputType(Dialog_InputType.Touch);
                }
                break;
            case UserInfo.LessonInGameReeling.HighTension:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_HighTension_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    // The two-argument JudgeStyle uses LEFT placement.
                    JudgeStyle(Dialog_Style.WARNING, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameReeling.LowTension:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_LowTension_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.WARNING, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameReeling.Complete:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Reeling_Complete_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0.85f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.Nudwood);

                    // Saving happens even though this step's first tag is in hideTeaching, because
                    // the tag is built before that list is checked.
                    SaveCurrentInGameTutorial();
                }
                break;
        }

        return strTag;
    }

    /// <summary>
    /// Returns the tag for the current equip sub-step. The first pages of EnterShop, Introduce,
    /// Select and Desc are all in hideTeaching, so those steps close as soon as their first page is
    /// built. Within this lesson, only Complete shows text.
    /// </summary>
    private string GetTut_InGameEquipContent()
    {
        string strTag = string.Empty;

        switch (UserInfo.eCurrLesson_InGameEquip)
        {
            case UserInfo.LessonInGameEquip.EnterShop:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Equip_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.RSET, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameEquip.Introduce:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Shop_Intro_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0.85f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.LEFT, Dialog_NpcType.Nudwood);
                }
                break;
            case UserInfo.LessonInGameEquip.Select:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Shop_Help_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.RSET, Dialog_NpcType.Rod);
                    // Called after JudgeStyle, so the ActiveUsedUI inside it shows the float panel
                    // just chosen, placed at y 40.
                    SetFloat_Position(new Vector3(0, 40, 0));
                }
                break;
            case UserInfo.LessonInGameEquip.Desc:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Shop_Desc_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0.85f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.LEFT, Dialog_NpcType.Nudwood);
                }
                break;
            case UserInfo.LessonInGameEquip.Complete:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Equip_Complete_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0.85f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.Nudwood, 3);

                    // The guide event is sent on the first page only.
                    if (m_iDescNum == 2)
                    {
                        GoogleData.Guide(EGuideType.Suc, EGuideStageType.Shop);
                    }
                }
                break;
        }
        return strTag;
    }

    /// <summary>
    /// Returns the tag for the current dragging sub-step. Every sub-step first moves the float
    /// panel to y 15. SetFloat_Position also runs ActiveUsedUI, which here acts on whatever
    /// component list and alpha are current before this page's JudgeStyle.
    /// </summary>
    private string GetTut_InGameDraggingContent()
    {
        string strTag = string.Empty;

        SetFloat_Position(new Vector3(0.0f, 15.0f, 0.0f));

        switch (UserInfo.eCurrLesson_InGameDragging)
        {
            case UserInfo.LessonInGameDraggin.Start:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Dragging_Start_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.CSET, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameDraggin.PreSummary:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Dragging_Intro_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;

                    // Progress grows with the page but stops at 5. Page 01 leaves the counter at 2
                    // and shows 4, page 02 shows 5, and page 03 would give 6 but is held at 5.
                    int iProgress = 2 + m_iDescNum;
                    if (iProgress > 5)
                        iProgress = 5;

                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.Nudwood, iProgress);
                }
                break;
            case UserInfo.LessonInGameDraggin.Summary:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Dragging_Summary_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.NONE);
                }
                break;
            case UserInfo.LessonInGameDraggin.HighTension:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_HighTension_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.WARNING, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameDraggin.LowTension:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_LowTension_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.WARNING, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameDraggin.Fighting:
                {
                    SetInputType(Dialog_InputType.Touch);
                }
                break;
            case UserInfo.LessonInGameDraggin.Jerking:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Dragging_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    // Jerking moves the float panel to y -20 before JudgeStyle selects the float
                    // panel.
                    SetFloat_Position(new Vector3(0.0f, -20.0f, 0.0f));
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameDraggin.Reeling:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Dragging_Reeling_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGameDraggin.Complete:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Dragging_Complete_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;
                    // Page 01 gives 4 + 2 = 6, page 02 gives 7, and any later page stays at 7.
                    int iProgress = 4 + m_iDescNum;
                    if (iProgress > 7)
                        iProgress = 7;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.Nudwood, iProgress);

                    SaveCurrentInGameTutorial();

                    if (m_iDescNum == 2)
                        GoogleData.Guide(EGuideType.Suc, EGuideStageType.PushSkill);
                }
                break;
        }
        return strTag;
    }

    /// <summary>
    /// Returns the tag for the current PowerZone sub-step, with the float panel first placed at y
    /// 15 as in dragging. Fail uses the warning panel. Find and Success02 show full pages with
    /// progress numbers.
    /// </summary>
    private string GetTut_InGamePowerContent()
    {
        string strTag = string.Empty;

        SetFloat_Position(new Vector3(0.0f, 15.0f, 0.0f));

        switch (UserInfo.eCurrLesson_InGamePowerZone)
        {
            #region PowerZone
            case UserInfo.LessonInGamePowerZone.Start:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Power_Start_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Rod);
                }
                break;
            case UserInfo.LessonInGamePowerZone.Find:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Power_Find_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;

                    // Page 01 shows 8, and page 02 shows 9, which is the cap.
                    int iProgress = 6 + m_iDescNum;
                    if (iProgress > 9)
                        iProgress = 9;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.LEFT, Dialog_NpcType.Walker, iProgress);
                }
                break;
            case UserInfo.LessonInGamePowerZone.Fail:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Power_Fail_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.WARNING, Dialog_ContentPlace.LEFT, Dialog_NpcType.Collector);
                }
                break;
            case UserInfo.LessonInGamePowerZone.Success01:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Power_Success01_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Collector);
                }
                break;
            case UserInfo.LessonInGamePowerZone.Success02:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Power_Success02_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;

                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.LEFT, Dialog_NpcType.Walker, 10);
                }
                break;
            case UserInfo.LessonInGamePowerZone.Summary:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Power_Summary_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.NONE);
                }
                break;
            // Both pre-release steps read the same Lesson_Power_Desc pages. GoNext resets the
            // counter between steps, so each one starts at _01.
            case UserInfo.LessonInGamePowerZone.PreExPowerZone1:
            case UserInfo.LessonInGamePowerZone.PreExPowerZone2:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Power_Desc_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Collector);
                }
                break;
            case UserInfo.LessonInGamePowerZone.ExPowerZone:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Power_Release_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Collector);
                }
                break;
            #endregion
        }

        return strTag;
    }

    /// <summary>
    /// Returns the tag for the current stun sub-step, with the float panel first placed at y 15.
    /// </summary>
    private string GetTut_InGameStunContent()
    {
        string strTag = string.Empty;

        SetFloat_Position(new Vector3(0.0f, 15.0f, 0.0f));

        switch (UserInfo.eCurrLesson_InGameStun)
        {
            case UserInfo.LessonInGameStun.ComboSummary:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Stun_ComboSummary_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.NONE);
                }
                break;
            case UserInfo.LessonInGameStun.Summary:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Stun_Summary_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.NONE);
                }
                break;
            case UserInfo.LessonInGameStun.InduceCombo:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Stun_InduceCombo_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.RSET, Dialog_NpcType.Collector);
                }
                break;
            case UserInfo.LessonInGameStun.FirstCombo:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Stun_UseCombo_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Collector);
                    // Starts rain through InGameProc on every page of this step.
                    Singleton<InGameProc>.Instance.ActiveRain(true);
                }
                break;
            case UserInfo.LessonInGameStun.Combo:
                {
                    SetInputType(Dialog_InputType.Touch);
                    // Combo reads the same Lesson_Stun_UseCombo pages as FirstCombo, but without
                    // the rain.
                    strTag = string.Format("Lesson_Stun_UseCombo_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_ContentPlace.LEFT, Dialog_NpcType.Collector);
                }
                break;
            case UserInfo.LessonInGameStun.PreRealFighting:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Stun_RealFighting_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_NpcType.Collector);
                }
                break;
            case UserInfo.LessonInGameStun.Use:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Stun_Use_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_NpcType.Collector);
                }
                break;
            case UserInfo.LessonInGameStun.Reeling:
                {
                    SetInputType(Dialog_InputType.Touch);
                    strTag = string.Format("Lesson_Stun_Reeling_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 0f;
                    JudgeStyle(Dialog_Style.FLOAT, Dialog_NpcType.Collector);
                }
                break;
            case UserInfo.LessonInGameStun.Complete:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Stun_Complete_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;
                    // There is no cap here: page 01 shows 9 + 2 = 11 and page 02 shows 12.
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.LEFT, Dialog_NpcType.Walker, 9 + m_iDescNum);

                    SaveCurrentInGameTutorial();

                    if (m_iDescNum == 2)
                    {
                        GoogleData.Guide(EGuideType.Suc, EGuideStageType.AngrySkill);
                    }
                }
                break;
            case UserInfo.LessonInGameStun.Reward:
                {
                    SetInputType(Dialog_InputType.Press);
                    strTag = string.Format("Lesson_Stun_Reward_{0:00}", m_iDescNum++);

                    m_fBlackBgAlpha = 1f;
                    JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.RSET, Dialog_NpcType.Nudwood, 13);
                }
                break;
        }
        return strTag;
    }

    /// <summary>
    /// Only the LessonEnd lesson yields tags. Any other lesson returns an empty tag without
    /// touching the view.
    /// </summary>
    private string GetTut_InGameEndContent()
    {
        string strTag = string.Empty;

        if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd)
        {
            SetInputType(Dialog_InputType.Press);
            strTag = string.Format("Lesson_End_{0:00}", m_iDescNum++);

            m_fBlackBgAlpha = 1f;
            JudgeStyle(Dialog_Style.FULL, Dialog_ContentPlace.LEFT, Dialog_NpcType.Rod, 14);
        }
        return strTag;
    }

    /// <summary>
    /// Passes control to the current lesson's sub-step builder. A lesson with no case returns an
    /// empty tag.
    /// </summary>
    private string GetTut_InGameContent()
    {
        string strTag = string.Empty;

        switch (UserInfo.eCurrLesson_InGame)
        {
            #region LessonCasting
            case UserInfo.LessonInGame.LessonCasting:
                {
                    strTag = GetTut_InGameCastingContent();
                }
                break;
            #endregion
            #region LessonReeling
            case UserInfo.LessonInGame.LessonReeling:
                {
                    strTag = GetTut_InGameReelingContent();
                }
                break;
            #endregion
            #region LessonShop
            case UserInfo.LessonInGame.LessonEquip:
                {
                    strTag = GetTut_InGameEquipContent();
                }
                break;
            #endregion
            #region LessonJerking
            case UserInfo.LessonInGame.LessonDragging:
                {
                    strTag = GetTut_InGameDraggingContent();
                }
                break;
            #endregion
            #region LessonPowerZone
            case UserInfo.LessonInGame.LessonPowerZone:
                {
                    strTag = GetTut_InGamePowerContent();
                }
                break;
            #endregion
            #region LessonStun
            case UserInfo.LessonInGame.LessonStun:
                {
                    strTag = GetTut_InGameStunContent();
                }
                break;
            #endregion
            #region LessonEnd
            case UserInfo.LessonInGame.LessonEnd:
                {
                    strTag = GetTut_InGameEndContent();
                }
                break;
                #endregion
        }

        return strTag;
    }
    /// <summary>
    /// Tags that are never shown. SetTut_InGameContent returns false for them, and the counter is
    /// already above 1, so SetNextDesc closes the dialog and GoNext moves to the next sub-step.
    /// Side effects of building the tag still run, such as the save in Reeling Complete.
    /// </summary>
    string[] hideTeaching =
    {
        "Lesson_Reeling_Complete_01",
        "Lesson_Equip_01",
        "Lesson_Shop_Intro_01",
        "Lesson_Shop_Intro_02",
        "Lesson_Shop_Help_01",
        "Lesson_Shop_Desc_01",
        "Lesson_Shop_Desc_02",
        "Lesson_Shop_Desc_03"
    };
    /// <summary>
    /// Returns true only when the tag is not hidden and exists; the text then goes into the label
    /// JudgeStyle chose. A missing tag hides the label and is logged only when it was page 01.
    /// </summary>
    bool SetTut_InGameContent()
    {
        string strTag = GetTut_InGameContent();
        for (int i = 0; i < hideTeaching.Length; i++)
        {
            if (strTag == hideTeaching[i])
                return false;
        }
        Debug.Log("content=" + strTag);

        if (LocalizationFish.IsExists(strTag))
        {

            string strDesc = LocalizationFish.Get(strTag);
            SetContent(strDesc);
            return true;
        }
        else
        {
            LogNoFirstPage(strTag);
            m_textCurrDesc.gameObject.SetActive(false);
        }
        if (DebugSwitch.DialogLog)
        {
            Debug.Log("IsExists false : " + strTag);
        }
        return false;
    }

    /// <summary>
    /// Forwards to LocalizationFish.Get, as MapDesc below also does.
    /// </summary>
    private string GetString(string content)
    {
        return LocalizationFish.Get(content);
    }

    private string MapDesc(string des)
    {
        return LocalizationFish.Get(des);
    }

    /// <summary>
    /// Closes the dialog. When the current sub-step is Reeling Complete, it first records a
    /// LessonReeling completion event with value "1" and adds 5000 gold through MsgManager, each
    /// time it is called at that sub-step.
    /// </summary>
    public void RequestRewardAndOut()
    {
        if (UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonReeling)
        {
            Out();
        }
        else
        {
            if (UserInfo.eCurrLesson_InGameReeling != UserInfo.LessonInGameReeling.Complete)
            {
                Out();
            }
            else
            {
                FishingKeyValue data = new FishingKeyValue();
                data.m_strID = UserInfo.LessonInGame.LessonReeling.ToString();
                data.m_strValue = "1";

                UserInfo.Data.m_listEventComplete.Add(data);
                // 完成教学给一笔钱
                Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.Lesson, 5000);
                Out();
            }
        }
    }

    /// <summary>
    /// Acts only while the view is Running; otherwise it just logs, so GoNext is not run for a view
    /// that is already out.
    /// </summary>
    public void OutGoNext()
    {
        if (Running)
        {
            if (DebugSwitch.DialogLog)
            {
                Debug.Log("Dialog Self Out_Go_Next");
            }
            StartCoroutine(_OutGoNext());
        }
        else
        {
            if (DebugSwitch.DialogLog)
            {
                Debug.Log("Already Out");
            }
        }
    }

    /// <summary>
    /// GoNext runs at once so the next step starts, and Out follows half a second later.
    /// </summary>
    IEnumerator _OutGoNext()
    {
        GoNext();

        yield return new WaitForSeconds(0.5f);

        Out();
    }


    /// <summary>
    /// Resets the page counter for the next run, then moves the game on by mode. FirstStage
    /// switches fishing to CASTING, Tut_Main and WorldMap activate the boat on UI_Main, and
    /// Tut_InGame advances the lesson sub-step. Quest and CUSTOM modes get only the reset.
    /// </summary>
    public void GoNext()
    {
        m_iDescNum = 1;

        switch (m_eDialogMode)
        {
            case DIALOG_MODE.FirstStage:
                Singleton<InGameProc>.Instance.ChangeFishingState(FISHING_STATE.CASTING);
                break;
            case DIALOG_MODE.Tut_Main:
                UI_Main.Instance.ActiveBoat();

                break;
            case DIALOG_MODE.Tut_InGame:
                NextAfterInGameTutorial();
                break;
            case DIALOG_MODE.WorldMap:
                UI_Main.Instance.ActiveBoat();
                break;
        }
    }

    /// <summary>
    /// Steps the current lesson's sub-step enum forward by one. When it reaches Max, the tutorial
    /// UI is refreshed and the lesson itself advances; this relies on m_LessonCtrl having been set
    /// by Init or UpdateTutorialUI. LessonEnd and any lesson without a case only log.
    /// </summary>
    void NextAfterInGameTutorial()
    {
        switch (UserInfo.eCurrLesson_InGame)
        {
            #region LessonCasting
            case UserInfo.LessonInGame.LessonCasting:
                {
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("Prev CastingLesson : " + UserInfo.eCurrLesson_InGameCasting);
                    }
                    // The increment assumes each sub-step enum is declared in play order, ending
                    // at Max.
                    ++UserInfo.eCurrLesson_InGameCasting;
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("Curr CastingLesson : " + UserInfo.eCurrLesson_InGameCasting);
                    }

                    if (UserInfo.eCurrLesson_InGameCasting == UserInfo.LessonInGameCasting.Max)
                    {
                        m_LessonCtrl.UpdateTutorialUIState();

                        SetTutNextChapter();
                    }
                }
                break;
            #endregion
            #region LessonReeling
            case UserInfo.LessonInGame.LessonReeling:
                {
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("Prev Reeling Lesson : " + UserInfo.eCurrLesson_InGameReeling);
                    }
                    ++UserInfo.eCurrLesson_InGameReeling;
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("--> Curr Reeling Lesson : " + UserInfo.eCurrLesson_InGameReeling);
                    }

                    if (UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.Max)
                    {
                        m_LessonCtrl.UpdateTutorialUIState();

                        SetTutNextChapter();
                    }
                }
                break;
            #endregion
            #region LessonEquip
            case UserInfo.LessonInGame.LessonEquip:
                {
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("Prev Equip Lesson : " + UserInfo.eCurrLesson_InGameEquip);
                    }
                    ++UserInfo.eCurrLesson_InGameEquip;
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("--> Curr Equip Lesson : " + UserInfo.eCurrLesson_InGameEquip);
                    }

                    if (UserInfo.eCurrLesson_InGameEquip == UserInfo.LessonInGameEquip.Max)
                    {
                        m_LessonCtrl.UpdateTutorialUIState();

                        SetTutNextChapter();

                    }
                }
                break;
            #endregion
            #region LessonJerking
            case UserInfo.LessonInGame.LessonDragging:
                {
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("Prev Jerking Lesson : " + UserInfo.eCurrLesson_InGameDragging);
                    }
                    ++UserInfo.eCurrLesson_InGameDragging;
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("--> Curr Jerking Lesson : " + UserInfo.eCurrLesson_InGameDragging);
                    }

                    if (UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.Max)
                    {
                        m_LessonCtrl.UpdateTutorialUIState();

                        SetTutNextChapter();
                    }
                }
                break;
            #endregion
            #region LessonPowerZone
            case UserInfo.LessonInGame.LessonPowerZone:
                {
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("Prev PowerZone Lesson : " + UserInfo.eCurrLesson_InGamePowerZone);
                    }
                    ++UserInfo.eCurrLesson_InGamePowerZone;
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("--> Curr PowerZone Lesson : " + UserInfo.eCurrLesson_InGamePowerZone);
                    }

                    if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Max)
                    {
                        m_LessonCtrl.UpdateTutorialUIState();
                        SetTutNextChapter();
                    }
                }
                break;
            #endregion
            #region LessonStun
            case UserInfo.LessonInGame.LessonStun:
                {
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("Prev Stun Lesson : " + UserInfo.eCurrLesson_InGameStun);
                    }
                    ++UserInfo.eCurrLesson_InGameStun;
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("--> Curr Stun Lesson : " + UserInfo.eCurrLesson_InGameStun);
                    }

                    if (UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.Max)
                    {
                        m_LessonCtrl.UpdateTutorialUIState();
                        SetTutNextChapter();
                    }
                }
                break;
            #endregion
            default:
                {
                    if (DebugSwitch.DialogLog)
                    {
                        Debug.Log("Not found state. " + UserInfo.eCurrLesson_InGame);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Records the finished lesson and moves to the next one by enum order. The new lesson's
    /// sub-step values are not reset here.
    /// </summary>
    public void SetTutNextChapter()
    {
        UserInfo.ePrevLesson_InGame = UserInfo.eCurrLesson_InGame;
        UserInfo.eCurrLesson_InGame += 1;
    }

    #region Save tutorial
    /// <summary>
    /// Saves the current lesson through JudgeTutComplete.
    /// </summary>
    public void SaveInGameEquipTutorialComplete()
    {
        if (DebugSwitch.DialogLog)
        {
            Debug.Log("SaveInGameEquipTutorialComplete = " + UserInfo.eCurrLesson_InGame + 1);
        }
        JudgeTutComplete("Lesson_OK_3");
    }

    /// <summary>
    /// Saves the current lesson once: when IsInGameLessonFirst reports false, it only logs.
    /// LessonEquip and LessonPowerZone have no case, leave strTag null and save nothing here.
    /// </summary>
    public void SaveCurrentInGameTutorial()
    {
        if (DebugSwitch.LessonLog)
            Debug.Log("Save lesson : " + UserInfo.eCurrLesson_InGame);

        if (!UserInfo.Instance.IsInGameLessonFirst(UserInfo.eCurrLesson_InGame))
        {
            if (DebugSwitch.LessonLog)
                Debug.LogError("Already save : " + UserInfo.eCurrLesson_InGame);
            return;
        }

        string strTag = null;

        switch (UserInfo.eCurrLesson_InGame)
        {
            case UserInfo.LessonInGame.LessonCasting:
                strTag = UserInfo.LessonInGame.LessonCasting.ToString();
                break;
            case UserInfo.LessonInGame.LessonReeling:
                strTag = UserInfo.LessonInGame.LessonReeling.ToString();
                break;
            case UserInfo.LessonInGame.LessonDragging:
                strTag = UserInfo.LessonInGame.LessonDragging.ToString();
                break;
            case UserInfo.LessonInGame.LessonStun:
                strTag = UserInfo.LessonInGame.LessonStun.ToString();
                break;
            case UserInfo.LessonInGame.LessonEnd:
                strTag = UserInfo.LessonInGame.LessonEnd.ToString();
                break;
        }

        if (strTag != null)
        {
            if (DebugSwitch.LessonLog)
                Debug.LogError("Save Lesson Progress: " + UserInfo.eCurrLesson_InGame + "/ text:" + strTag);
            JudgeTutComplete(strTag);
        }
    }

    /// <summary>
    /// Saves the current lesson through UserInfo.Instance.SaveLessonInGame.
    /// </summary>
    void JudgeTutComplete(string strEventID)
    {
        UserInfo.Instance.SaveLessonInGame(UserInfo.eCurrLesson_InGame);
    }
    #endregion
    #endregion

    #region ui manage

    /// <summary>
    /// Shows what the last SetDialog_* put in m_listUIComponent and applies the pending background
    /// alpha. FirstStage and Tut_Main are forced to Press input first. _Show and SetFloat_Position
    /// call it.
    /// </summary>
    void ActiveUsedUI()
    {
        switch (m_eDialogMode)
        {
            case DIALOG_MODE.FirstStage:
                SetInputType(Dialog_InputType.Press);
                break;
            case DIALOG_MODE.Tut_Main:
                SetInputType(Dialog_InputType.Press);
                break;
        }

        foreach (GameObject go in m_listUIComponent)
        {
            go.SetActive(true);
            Debug.Log("m_listUIComponent[i].name=" + go.name);
            if (DebugSwitch.DialogLog)
            {
                Debug.Log("BringIn ->" + go.gameObject.name);
            }
        }

        ActiveBlackScreen();
    }

    /// <summary>
    /// Undoes a page. It empties and hides the current label, forgets both speakers, and hides the
    /// listed panels. It also resets input to None, which clears the input lock and hides the
    /// background, then empties the list, so a later ActiveUsedUI shows nothing until a page is
    /// built.
    /// </summary>
    void InActiveUsedUI()
    {
        if ((m_textCurrDesc != null))
        {
            m_textCurrDesc.text = string.Empty;
            m_textCurrDesc.gameObject.SetActive(false);
        }

        m_strCurrNpc = m_strPrevNpc = string.Empty;

        foreach (GameObject go in m_listUIComponent)
            go.SetActive(false);

        SetInputType(Dialog_InputType.None);

        m_listUIComponent.Clear();
    }

    /// <summary>
    /// Works only in game. It fetches the lesson controller lazily, in the same order as Init, then
    /// refreshes the tutorial UI.
    /// </summary>
    void UpdateTutorialUI()
    {
        if (UISceneManager.IsInGame)
        {
            if (m_LessonCtrl == null)
            {
                m_LessonCtrl = Singleton<InGameProc>.Instance.m_LessonCtrl;

                if (m_LessonCtrl == null)
                    m_LessonCtrl = PreStart.Instance.LoadLessonCtrl();
            }

            m_LessonCtrl.UpdateTutorialUIState();
            Debug.Log("number=" + number++);
        }
    }

    void ActiveBlackScreen()
    {
        m_sprBlackBg.GetComponent<UISprite>().alpha = m_fBlackBgAlpha;
    }

    #endregion

    #region Change UI and Styles
    /// <summary>
    /// Shorthand that places the content LEFT.
    /// </summary>
    void JudgeStyle(Dialog_Style style, Dialog_NpcType npcType)
    {
        // default
        JudgeStyle(style, Dialog_ContentPlace.LEFT, npcType);
    }


    /// <summary>
    /// Chooses the panel and label for a page. FULL parents the background under the full panel and
    /// hides the float panel; every other style moves the background under mTm. Only FULL pages use
    /// the content place and the progress value.
    /// </summary>
    void JudgeStyle(Dialog_Style style, Dialog_ContentPlace contentPlace, Dialog_NpcType npcType, int nCurProgress = -1)
    {
        if (style == Dialog_Style.FULL)
        {
            m_sprBlackBg.parent = m_panelTypeFull.transform;
            m_panelTypeFloat.gameObject.SetActive(false);
        }
        else
        {
            m_sprBlackBg.parent = mTm;
        }

        switch (style)
        {
            case Dialog_Style.FULL:
                {
                    SetDialog_Full(contentPlace, npcType, nCurProgress);
                }
                break;
            case Dialog_Style.FLOAT:
                {
                    SetDialog_Float(npcType);
                }
                break;
            case Dialog_Style.WARNING:
                {
                    SetDialog_Warning(npcType);
                }
                break;
            case Dialog_Style.INFO:
                {
                    SetDialog_Info(npcType);
                }
                break;
        }
    }

    /// <summary>
    /// Moves the float panel, then at once shows the current component list with the pending alpha.
    /// </summary>
    public void SetFloat_Position(Vector3 vPos)
    {
        m_panelTypeFloat.transform.localPosition = vPos;
        ActiveUsedUI();
    }

    /// <summary>
    /// Empties the old label before switching, so the previous page's text doesn't stay in a label
    /// that is no longer used. LEFT and RSET share labels, and a place with no case keeps the old
    /// label.
    /// </summary>
    void SetContentPlace(Dialog_ContentPlace place, Dialog_NpcType npcType = Dialog_NpcType.NONE)
    {
        if (m_textCurrDesc != null)
            m_textCurrDesc.text = string.Empty;

        switch (place)
        {
            case Dialog_ContentPlace.LEFT:	// left
            case Dialog_ContentPlace.RSET:
                {
                    if (npcType == Dialog_NpcType.NONE)
                        m_textCurrDesc = m_lblLeftContent;
                    else
                        m_textCurrDesc = m_lblCenterContent_LargerNPC;
                    // 没有设计右边UI位置，暂时先用中间UI位置
                }
                break;
            case Dialog_ContentPlace.CSET:
                m_textCurrDesc = m_lblCenterContent;
                break;
        }
    }

    /// <summary>
    /// Hides all three panels and returns the background under mTm. The background is reparented
    /// while inactive and then restored to its earlier active state, so this never changes whether
    /// it shows.
    /// </summary>
    void InActiveAll()
    {
        bool bIsValid = m_sprBlackBg.gameObject.activeSelf;
        m_sprBlackBg.gameObject.SetActive(false);
        m_sprBlackBg.parent = mTm;
        m_sprBlackBg.gameObject.SetActive(bIsValid);

        m_panelTypeFloat.gameObject.SetActive(false);
        m_panelTypeFull.gameObject.SetActive(false);
        m_panelTypeWarning.gameObject.SetActive(false);
    }

    #endregion

    #region Dialog For Use
    /// <summary>
    /// Sets up a full page: the full panel becomes the only listed component, the label is chosen,
    /// and the NPC layout follows a frame later. A change of speaker hides every panel and replays
    /// _Show, whose ActiveUsedUI brings the full panel straight back.
    /// </summary>
    void SetDialog_Full(Dialog_ContentPlace contentPlace, Dialog_NpcType npcType, int nCurProgress)
    {
        if (DebugSwitch.DialogLog)
        {
            Debug.Log("Long->" + "Des:" + contentPlace + "." + "NpcType:" + npcType);
        }

        m_listUIComponent.Clear();

        m_listUIComponent.Add(m_panelTypeFull.gameObject);

        SetContentPlace(contentPlace, npcType);

        m_lblPress.gameObject.SetActive(true);
        // Started as a coroutine so that the layout switch happens on the next frame.
        StartCoroutine(SetNPCAfter(contentPlace, npcType));
        if (nCurProgress < 0)
        {
            m_lblProgressNumber.gameObject.SetActive(false);
        }
        else
        {
            m_lblProgressNumber.gameObject.SetActive(true);
            // A progress of 4 reads "4/15".
            m_lblProgressNumber.text = nCurProgress.ToString() + "/15";
        }

        // In-game tutorial pages also show or hide the summary object for the current sub-step.
        if (m_eDialogMode == DIALOG_MODE.Tut_InGame)
        {
            SetInGameSummaryAnim();
        }

        if (m_strPrevNpc != m_strCurrNpc)
        {
            if (DebugSwitch.DialogLog)
                Debug.Log("------NPC切换 :m_strPrevNpc : " + m_strPrevNpc + ", m_strCurrNpc : " + m_strCurrNpc);
            InActiveAll();
            StartCoroutine(_Show(0.3f));
        }
    }

    IEnumerator SetNPCAfter(Dialog_ContentPlace eDescAlign, Dialog_NpcType eNpcType)
    {
        yield return null;
        SetNPC(eDescAlign, eNpcType);
    }

    /// <summary>
    /// Switches between the bottom layout, for pages with an NPC type, and the center layout, for
    /// NONE.
    /// </summary>
    void SetNPC(Dialog_ContentPlace eDescAlign, Dialog_NpcType npcType)
    {
        string temp = string.Empty;

        m_lblNpcName.gameObject.SetActive(false);

        if (npcType == Dialog_NpcType.NONE)
        {
            m_LargerBottomTransform.gameObject.SetActive(false);
            m_LargerCenterTransform.gameObject.SetActive(true);
        }
        else
        {
            m_LargerBottomTransform.gameObject.SetActive(true);
            m_LargerCenterTransform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Every NPC type maps to the same sprite name.
    /// </summary>
    private string GetNpcSprName(Dialog_NpcType type)
    {
        return "NPC";
    }

    /// <summary>
    /// Hides all panels and lists only the float panel, which stays hidden until ActiveUsedUI runs.
    /// The face sprite and the content label are found by child path, so renaming those children
    /// breaks this.
    /// </summary>
    void SetDialog_Float(Dialog_NpcType eNpcType)
    {
        if (DebugSwitch.DialogLog)
        {
            Debug.Log("Short->" + " eNpcType:" + eNpcType);
        }

        InActiveAll();

        m_listUIComponent.Clear();

        m_listUIComponent.Add(m_panelTypeFloat.gameObject);

        Transform tm = m_panelTypeFloat.transform;
        string strNpcName = GetNpcSprName(eNpcType);
        tm.FindChild("bg/bg/float_sprNpcFace").GetComponent<UISprite>().spriteName = strNpcName;
        m_textCurrDesc = tm.FindChild("bg/float_lblContent").GetComponent<UILabel>();
    }

    /// <summary>
    /// Works like the float setup but lists the warning panel and takes its label from that panel.
    /// </summary>
    void SetDialog_Warning(Dialog_NpcType npcType)
    {
        if (DebugSwitch.DialogLog)
        {
            Debug.Log("Warning Dialog");
        }

        InActiveAll();

        m_listUIComponent.Clear();

        m_listUIComponent.Add(m_panelTypeWarning.gameObject);

        Transform tm = m_panelTypeWarning.transform;
        m_textCurrDesc = tm.FindChild("AnchorRight/bg/warning_lblContent").GetComponent<UILabel>();
    }

    /// <summary>
    /// Gives the same panel, sprite and label as SetDialog_Float.
    /// </summary>
    void SetDialog_Info(Dialog_NpcType npcType)
    {
        if (DebugSwitch.DialogLog)
        {
            Debug.Log("Info Dialog->" + " npcType:" + npcType);
        }

        InActiveAll();

        m_listUIComponent.Clear();

        m_listUIComponent.Add(m_panelTypeFloat.gameObject);

        Transform tm = m_panelTypeFloat.transform;
        string strSprName = GetNpcSprName(npcType);
        tm.FindChild("bg/bg/float_sprNpcFace").GetComponent<UISprite>().spriteName = strSprName;
        m_textCurrDesc = tm.FindChild("bg/float_lblContent").GetComponent<UILabel>();
    }

    /// <summary>
    /// Shows the summary object only for summary sub-steps: Summary in casting, reeling, dragging
    /// and PowerZone, and ComboSummary or Summary in stun. The object is created if missing and
    /// must carry a LessonSummary component. Returns whether the object was shown.
    /// </summary>
    bool SetInGameSummaryAnim()
    {
        bool bIsValid = false;
        switch (UserInfo.eCurrLesson_InGame)
        {
            case UserInfo.LessonInGame.LessonCasting:
                {
                    if (UserInfo.eCurrLesson_InGameCasting == UserInfo.LessonInGameCasting.Summary)
                    {
                        bIsValid = true;
                    }
                }
                break;
            case UserInfo.LessonInGame.LessonReeling:
                {
                    if (UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.Summary)
                    {
                        bIsValid = true;
                    }
                }
                break;
            case UserInfo.LessonInGame.LessonDragging:
                {
                    if (UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.Summary)
                    {
                        bIsValid = true;
                    }
                }
                break;
            case UserInfo.LessonInGame.LessonPowerZone:
                {
                    if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Summary)
                    {
                        bIsValid = true;
                    }
                }
                break;
            case UserInfo.LessonInGame.LessonStun:
                {
                    if (UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.ComboSummary
                        || UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.Summary)
                    {
                        bIsValid = true;
                    }
                }
                break;
        }

        if (m_goTutSummary == null)
        {
            LoadSummaryObject();
        }

        if (bIsValid)
        {
            LessonSummary summary = m_goTutSummary.GetComponent<LessonSummary>();

            // The stored references are refreshed from the component's own before it is enabled.
            m_tmTutSummary = summary.mTm;
            m_goTutSummary = summary.mGo;

            summary.EnableSummaryObject();
            summary.mGo.SetActive(true);
        }
        else
        {
            m_goTutSummary.GetComponent<LessonSummary>().DisableSummaryObject();
            m_goTutSummary.SetActive(false);
        }

        return bIsValid;
    }
    #endregion

    #region Tutorial typing
    /// <summary>
    /// Shows the map intro only on the first visit. A map id already in m_listFirstEnter, matched
    /// ignoring case, skips the dialog and goes straight to CASTING. Otherwise the map is recorded
    /// and saved right after the first page is built, so the intro does not appear again on a later
    /// visit.
    /// </summary>
    public void Show_FirstStage()
    {
        m_iDescNum = 1;

        m_eDialogMode = DIALOG_MODE.FirstStage;

        m_strCurrMapId = MapInfo.currentMap.m_strID;

        FishingKeyValue value = new FishingKeyValue();
        value.m_strID = MapInfo.currentMap.m_strID;

        foreach (FishingKeyValue data in UserInfo.Data.m_listFirstEnter)
        {
            if (string.Compare(data.m_strID, value.m_strID, true) == 0)
            {
                if (DebugSwitch.DialogLog)
                {
                    Debug.Log("Already entered");
                }
                Singleton<InGameProc>.Instance.ChangeFishingState(FISHING_STATE.CASTING);
                return;
            }
        }

        Debug.Log("Show_FirstStage");
        SetNextDesc();
        // SetNextDesc builds the page before _Show makes it visible.
        StartCoroutine(_Show(0.3f));

        //救援基地竟然展示投饵引导UI
        if(UserInfo.eBeginnerGuide == UserInfo.BeginnerGuide.WorldMapGuide)
        {
            UserInfo.eBeginnerGuide = UserInfo.BeginnerGuide.GuideEnd;
        }
        UserInfo.Data.m_listFirstEnter.Add(value);
        UserInfo.Save();

        if (DebugSwitch.DialogLog)
        {
            Debug.Log("First enter. map id : " + value.m_strID);
        }
    }

    // Pre and Post
    string m_strQuestId;
    /// <summary>
    /// Starts a PRE or POST quest run at page 01 for the given quest id.
    /// </summary>
    public void Show_Link(string strQuestId, bool bPreQuest)
    {
        m_strQuestId = strQuestId;
        m_iDescNum = 1;

        if (bPreQuest)
            m_eDialogMode = DIALOG_MODE.PreQuest;
        else
            m_eDialogMode = DIALOG_MODE.PostQuest;

        if (DebugSwitch.DialogLog)
        {
            Debug.LogError("m_eDialogMode : " + m_eDialogMode);
        }

        SetNextDesc();
        StartCoroutine(_Show(0.3f));
    }

    /// <summary>
    /// Starts a run of tags base+01, base+02 and so on, all in the given style.
    /// </summary>
    public void Show_Custom(string strBaseTag, NpcDialogUISytle style)
    {
        if (DebugSwitch.DialogLog)
        {
            Debug.LogError("GamePause. ->Tag:" + strBaseTag);
        }

        m_strCustomTag = strBaseTag;
        m_customStyle = style;

        m_iDescNum = 1;
        m_eDialogMode = DIALOG_MODE.CUSTOM;

        Debug.Log("Show_Custom");
        SetNextDesc();
        StartCoroutine(_Show(0.3f));
    }

    /// <summary>
    /// Uses the default 0.3 s show delay.
    /// </summary>
    public void Show_Tutorial(DIALOG_MODE eMode)
    {
        Show_Tutorial(eMode, 0.3f);
    }

    /// <summary>
    /// Starts a tutorial run with input blocked from the outset. The block lasts 2.1 s while the
    /// PowerZone sub-step is Find or Intro and 1.4 s otherwise, so the first page can't be skipped
    /// at once. The page is built, the tutorial UI refreshed, and the dialog shown after the delay.
    /// </summary>
    public void Show_Tutorial(DIALOG_MODE eMode, float delay)
    {
        m_eDialogMode = eMode;
        m_iDescNum = 1;


        if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Find || UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Intro)
        {
            m_fInputLockTime = 2.1f;
        }
        else
        {
            m_fInputLockTime = 1.4f;
        }

        m_bInputBlock = true;
        SetNextDesc();
        UpdateTutorialUI();
        StartCoroutine(_Show(delay));
    }

    /// <summary>
    /// Activates the listed components at once, but sets m_bShowDialog only after the delay. For
    /// Tut_Main it also marks PreStart's UI load as done if it was not already.
    /// </summary>
    IEnumerator _Show(float delay)
    {
        ActiveUsedUI();

        if (delay > 0f)
        {
            yield return new WaitForSeconds(delay);
        }

        m_bShowDialog = true;

        // Show로 진입했을 경우 gameloop Awake단계로 넘어갈 때까지 Running 조건이 만족되지 않음. 따라서 강제로 진입시켜준다.
        if (Running == false) base.In();

        if (PreStart.Instance.m_bUILoadDone == false
            && m_eDialogMode == DIALOG_MODE.Tut_Main)
        {
            PreStart.Instance.m_bUILoadDone = true;
        }
    }

    #region Hide Method

    /// <summary>
    /// Teardown is deferred to a coroutine run through PreStart, which clears the UI one frame
    /// later.
    /// </summary>
    public override void Out()
    {
        PreStart.GoCoroutine(_Out());
    }

    IEnumerator _Out()
    {
        yield return null;

        InActiveUsedUI();

        m_bShowDialog = false;

        // When m_delHide is set, it replaces base.Out entirely.
        if (m_delHide != null) m_delHide();
        else base.Out();
    }

    /// <summary>
    /// Works like Out, but after the given delay and only while Running; otherwise it only logs.
    /// </summary>
    public void AutoOut(float delay)
    {
        if (Running)
        {
            PreStart.GoCoroutine(_AutoOut(delay));
        }
        else
        {
            if (DebugSwitch.DialogLog)
            {
                Debug.Log("Dialog Already InActive");
            }
        }
    }

    IEnumerator _AutoOut(float delay)
    {
        yield return new WaitForSeconds(delay);

        InActiveUsedUI();

        m_bShowDialog = false;

        if (m_delHide != null) m_delHide();
        else base.Out();
    }
    #endregion
    #endregion
    #endregion
}
