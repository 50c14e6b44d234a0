/*
 * Drives the in-game scene through the engine's frame loop and checks what it shows: the
 * clock-driven day phase and main light on each map page, night lightning in a lesson, the main
 * camera's cast and retry views, start-up sound and volume options, and a test-flags file read
 * from the data folder. Most tests build a Game, switch scenes through UISceneManager and step
 * Scenes.Frame until the state they need appears. Several tests put the static options they change
 * back, in finally blocks or before asserting.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so these tests take turns with the
    /// rest of the collection over the engine's shared statics and scene.
    /// </summary>
    [Collection("Engine")]
    public class SceneTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder name; the
        /// constructor creates the folder and Dispose deletes it with its contents.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "scene-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Host object for components a test adds, such as TestSwitch; Dispose destroys it.
        /// </summary>
        readonly GameObject m_go = new GameObject("scene");

        public SceneTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            UnityEngine.Object.DestroyImmediate(m_go);
            Directory.Delete(m_dir, true);
        }

        // The day-night cycle of the in-game scene, opened through the scene loader in the lesson given.
        static DayNightCycle InGameCycle(UserInfo.LessonInGame eLesson)
        {
            // Lesson, page 0 and map ID are all set before the scene change.
            UserInfo.eCurrLesson_InGame = eLesson;
            WorldMapData.nSelMapPage = 0;
            WhiteCat.MapInfo.m_strMapID = "BattleFront_11";
            UISceneManager.Instance.ChangeScene(SCENEType.UI_InGame);
            // Two frames are stepped so the scene switch has run before InGameProc's cycle is
            // read.
            Scenes.Frame();
            Scenes.Frame();
            return Singleton<InGameProc>.Instance.m_DayNightCycle;
        }

        // Where the clock puts the map: 20 min day, sunset and night, each followed by a 10 s blend.
        static DAY_NIGHT_CYCLE Expected(int page)
        {
            DateTime now = DateTime.Now;
            // Seconds into the hour, moved back 15 minutes per page; adding 3600 keeps the
            // remainder non-negative, since C# % keeps the sign of a negative left side. E.g.
            // minute 10, second 0, page 1: 600 - 900 + 3600 = 3300.
            int iSec = (now.Minute * 60 + now.Second - page * 900 + 3600) % 3600;
            // Index of the first boundary above iSec, or -1 when iSec is 3590 or more: 3300 gives
            // 4, 500 gives 0.
            int i = Array.FindIndex(new[] { 1200, 1210, 2400, 2410, 3590 }, e => iSec < e);
            // Gives odd phase values 1 to 11: index 4 gives 2*4+1 = 9, and the last blend (index
            // -1) becomes 2*5+1 = 11.
            return (DAY_NIGHT_CYCLE)(2 * (i < 0 ? 5 : i) + 1);
        }

        [Fact]
        public void ClockSetsPhaseAndLightOnEveryMapPage()
        {
            using Game game = new Game();
            DayNightCycle cycle = InGameCycle(UserInfo.LessonInGame.LessonEnd);
            Light main = Singleton<InGameProc>.Instance.m_tmMainLight.GetComponent<Light>();
            // Pages start the map's hour 15 minutes apart, so the four always see day, sunset and night.
            for (int page = 0; page < 4; page++)
            {
                // InitSetting below applies the clock to the page selected here.
                WorldMapData.nSelMapPage = page;
                DAY_NIGHT_CYCLE eExpected;
                // If a phase boundary passes between reading the clock and the frame, the two
                // Expected calls differ and the setting is redone, so phase and state are compared
                // from the same moment.
                do
                {
                    eExpected = Expected(page);
                    cycle.InitSetting();
                    Scenes.Frame();
                }
                while (eExpected != Expected(page));

                Assert.Equal(eExpected, cycle.GetDayNightState());
                // Phases 1 and 3 give light 0, 5 and 7 light 1, 9 and 11 light 2: each blend keeps
                // the light of the span before it.
                int iLight = (int)eExpected / 4;
                Assert.Equal(MapEnvData.vMainLightColor[iLight], main.color);
                Assert.Equal(MapEnvData.fMainLightIntensity[iLight], main.intensity);
            }
        }

        [Fact]
        public void LightningFlashesAtNightInLessons()
        {
            using Game game = new Game();
            DayNightCycle cycle = InGameCycle(UserInfo.LessonInGame.LessonCasting);
            // Sound effects stay off while the lightning runs and are turned back on before the
            // assertion, so a failed assertion still leaves them on.
            OptionInfo.m_bSFX = false;
            // Called before SetDayNightState, which then puts the cycle straight into night.
            cycle.InitCheatSetting();
            cycle.SetDayNightState(DAY_NIGHT_CYCLE.StartNightTime);
            bool bFlashed = false;
            // Up to 12 one-second frames; the loop stops at the first frame whose lightning state
            // is LightingEnd.
            for (int i = 0; i < 12 && !bFlashed; i++)
            {
                Scenes.Frame(1f);
                bFlashed = cycle.GetLightState() == LIGHTNING_STATE.LightingEnd;
            }
            OptionInfo.m_bSFX = true;
            Assert.True(bFlashed);
        }

        // The in-game scene's main camera draws into a screen-sized texture; after a cast it looks down
        // and zooms in, and a retry puts it back at its starting view.
        [Fact]
        public void MainCameraLooksDownOnACastAndRetryResetsIt()
        {
            using (new Game())
            {
                // Other tests' leftovers go first.
                for (GameObject old; (old = GameObject.FindWithTag("MainCamera")) != null;) UnityEngine.Object.DestroyImmediate(old);
                WhiteCat.MapInfo.m_strMapID = "BattleFront_11";
                UISceneManager.Instance.ChangeScene(SCENEType.UI_InGame);
                // The session starts, goes on by itself to the cast, then stops.
                Scenes.Frame();
                // Steps up to 30 frames, stopping once the fishing state is CASTING.
                for (int i = 0; i < 30 && FishingManager.eFishingState != FISHING_STATE.CASTING; i++) Scenes.Frame();
                SceneMgr_InGame.Instance.IsInGamePause = true;
                Scenes.Frame();
                // The camera is found under the in-game scene manager and must be the one
                // Camera.main returns.
                MainCamObject cam = SceneMgr_InGame.Instance.GetComponentInChildren<MainCamObject>();
                Camera main = Camera.main;
                Assert.Same(cam.GetComponent<Camera>(), main);
                Assert.Same(cam.GetRenderTexture(), main.targetTexture);
                // The first render texture matches the screen size; the second has height 256.
                Assert.Equal(new[] { Screen.width, Screen.height, 256 }, new[] { main.targetTexture.width, main.targetTexture.height, cam.GetRenderTexture2nd().height });

                // The pitch is set to 10° first, so the move to the 30° look-down starts from a
                // known angle.
                cam.transform.eulerAngles = new Vector3(10f, 0f, 0f);
                cam.SetCamState(MAIN_CAM_STATE.CastLookDown);
                // 40 frames of 0.1 s give four seconds for the pitch to settle at 30° within 0.5°
                // and the field of view at 37 within 0.1.
                for (int i = 0; i < 40; i++) Scenes.Frame(0.1f);
                Assert.Equal(30f, cam.transform.eulerAngles.x, 0.5f);
                Assert.Equal(37f, main.fieldOfView, 0.1f);

                // Retry takes two frames to bring the camera back to Idle, a field of view of 60
                // and the map's initial position.
                cam.SetCamState(MAIN_CAM_STATE.Retry);
                Scenes.Frame();
                Scenes.Frame();
                Assert.Equal(MAIN_CAM_STATE.Idle, cam.GetCamState());
                Assert.Equal(60f, main.fieldOfView);
                Assert.Equal(MapEnvData.vMainCamInitPos, cam.transform.position);
            }
        }

        // Start-up loads the sound, which follows the options, and the fish book.
        [Fact]
        public void StartUpLoadsTheSoundAndTheFishBookAndSoundFollowsOptions()
        {
            using (new Game())
            {
                SoundManager manager = SoundManager.Instance;
                // Sound loads over frames; up to 100 are stepped until CheckSoundLoaded is true.
                for (int i = 0; i < 100 && !manager.CheckSoundLoaded(); i++) Scenes.Frame();
                Assert.True(manager.CheckSoundLoaded());
                // A fresh player has caught nothing on this map yet.
                Assert.Equal(0, FishBookInfo.Instance.GetDataParam("BattleFront_11").m_iGotFishCount);
                AudioSource[] sources = manager.gameObject.GetComponents<AudioSource>();
                // The first AudioSource carries UI sounds and the second the background music, in
                // the order GetComponents returns them.
                AudioSource ui = sources[0], bgm = sources[1];
                Assert.Equal("BackGround_Main", bgm.clip.name);
                try
                {
                    // With both switches off, setting the BGM level to 70 and playing still leaves
                    // both sources at volume 0.
                    OptionInfo.ChangeVolumeBGMState(false);
                    OptionInfo.ChangeVolumeSFXState(false);
                    OptionInfo.ChangeVolumeBGM(70);
                    manager.PlayBGM();
                    Assert.True(bgm.isPlaying);
                    Assert.Equal(0f, bgm.volume);
                    Assert.Equal(0f, ui.volume);
                    // Turning the switches on applies the levels as fractions: 70 gives 0.7 and 40
                    // gives 0.4, checked to four decimals.
                    OptionInfo.ChangeVolumeBGMState(true);
                    OptionInfo.ChangeVolumeSFXState(true);
                    OptionInfo.ChangeVolumeSFX(40);
                    Assert.Equal(0.7f, bgm.volume, 4);
                    Assert.Equal(0.4f, ui.volume, 4);
                }
                finally
                {
                    // Runs even when an assertion fails, so the next test starts with both
                    // switches on and both levels at 100.
                    OptionInfo.ChangeVolumeBGMState(true);
                    OptionInfo.ChangeVolumeSFXState(true);
                    OptionInfo.ChangeVolumeBGM(100);
                    OptionInfo.ChangeVolumeSFX(100);
                }
            }
        }

        [Fact]
        public void TestSwitchReadsItsFlagsFile()
        {
            string dataPath = Application.dataPath;
            // Application.dataPath points at the temp folder, so TestSwitch reads the file written
            // below.
            Application.dataPath = m_dir;
            Directory.CreateDirectory(m_dir + "/TempFiles/TestFiles");
            File.WriteAllText(m_dir + "/TempFiles/TestFiles/TestSwitch.txt",
                "{\"bTestOn\":1,\"bTestFishID\":0,\"bTestSuccessFishing\":2,\"bTestFishing\":1,\"Cast\":[{\"fFactor\":2.5}]}");
            try
            {
                // Adding the component makes it read the file at once: the asserts show a flag of
                // 1 reads as true and 0 or 2 as false, and a TestFishingData is added that takes
                // the factor 2.5 from the Cast list.
                m_go.AddComponent<TestSwitch>();
                Assert.True(TestSwitch.bTestOn);
                Assert.False(TestSwitch.bTestFishID);
                Assert.False(TestSwitch.bTestSuccessFishing);
                Assert.True(TestSwitch.bTestFishing);
                Assert.NotNull(m_go.GetComponent<TestFishingData>());
                Assert.Equal(2.5f, TestFishingData.m_fCastFactor);
            }
            finally
            {
                // The data path and the statics the file switched on are put back, as statics
                // outlive the test.
                Application.dataPath = dataPath;
                TestSwitch.bTestOn = TestSwitch.bTestFishing = false;
                TestFishingData.m_fCastFactor = 1f;
            }
        }
    }
}
