/*
 * Exercises start-up resource handling: which file list CheckVersion takes by its date, how
 * DynamicResManager downloads a patch by MD5 and keeps a local copy the server lacks, and
 * PreStart's payment result and two-day event. Files are staged under a temp persistentDataPath
 * and a web root on disk; WebFile maps a web URL onto that root, and RunUntil steps engine frames
 * until a flag set by a completion callback turns true.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    public class StartupTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temp folder, used as persistentDataPath and deleted in
        /// Dispose.
        /// </summary>
        readonly string m_dir = Directory.CreateTempSubdirectory("startup").FullName;
        /// <summary>
        /// Saved so Dispose can restore the web root that tests repoint.
        /// </summary>
        readonly string m_web = WWW.webRoot;
        readonly GameObject m_go = new GameObject("res");

        public StartupTests()
        {
            Application.persistentDataPath = m_dir;
            Singleton<DynamicResManager>.Instance.Init(m_go);
        }

        public void Dispose()
        {
            // Tests clear m_bFromPacket; Dispose sets it back to true along with the web root.
            DynamicResManager.m_bFromPacket = true;
            WWW.webRoot = m_web;
            UnityEngine.Object.DestroyImmediate(m_go);
            Directory.Delete(m_dir, true);
        }

        static void RunUntil(Func<bool> done)
        {
            // Steps up to 300 frames and stops as soon as done is true; the assert fails the test
            // if it never did.
            for (int i = 0; i < 300 && !done(); i++) Engine.RunFrame();
            Assert.True(done());
        }

        static string WebFile(FileType eType, string strName)
        {
            Uri uri = new Uri(FilePath.GetFileURL(EFileVersion.Web, eType, strName));
            // A URL with host h and path /a/b.unity3d maps to webRoot/h/a/b.unity3d, so files
            // written there are what the download reads.
            return Path.Combine(WWW.webRoot, uri.Host, uri.AbsolutePath.TrimStart('/'));
        }

        // The shipped packet lists are dated 2016-01-01.
        [Theory]
        [InlineData("2015-01-01", null, EFileVersion.Packet)]
        [InlineData(null, "2017-01-01", EFileVersion.Web)]
        [InlineData("2018-01-01", "2017-01-01", EFileVersion.Local)]
        [InlineData("2017-01-01", "2018-01-01", EFileVersion.Web)]
        public void CheckVersionPicksTheNewestList(string strLocal, string strWeb, EFileVersion eExpected)
        {
            DynamicResManager.m_bFromPacket = false;
            WWW.webRoot = Path.Combine(m_dir, "web");
            if (strLocal != null)
            {
                Directory.CreateDirectory(Path.Combine(m_dir, "FileListMD5"));
                // Each list is a signature line followed by the date compared; a null in the data
                // leaves that list out.
                File.WriteAllText(Path.Combine(m_dir, "FileListMD5", "FileListMD5.txt"), "SIGN\n" + strLocal);
            }
            if (strWeb != null)
            {
                string strFile = WebFile(FileType.FileListMD5, "FileListMD5.unity3d");
                Directory.CreateDirectory(Path.GetDirectoryName(strFile));
                File.WriteAllText(strFile, "SIGN\n" + strWeb);
            }
            CheckVersion check = new CheckVersion();
            bool bDone = false;
            // Init reports completion through the callback; frames are stepped until it has run.
            check.Init(true, () => bDone = true);
            RunUntil(() => bDone);
            // With no web list, an older local list loses to the packet's; with both present, the
            // newer of local and web wins; with no local list, a newer web list wins.
            Assert.Equal(eExpected, check.FileVersion);
        }

        [Fact]
        public void ChangedFileIsDownloadedByItsMd5AndUnchangedIsNot()
        {
            DynamicResManager.m_bFromPacket = false;
            WWW.webRoot = Path.Combine(Application.streamingAssetsPath, "web");
            string strList = File.ReadAllText(WebFile(FileType.FileList, "FileList.unity3d"));
            // The expected MD5 of the patch comes from the web file list.
            string strMD5 = FileOperation.StringToDictionary(strList)["patch.unity3d"].strFileMD5Content;
            string strFile = Path.Combine(m_dir, "FishPatches", "patch.unity3d");
            DateTime old = new DateTime(2001, 1, 1);
            // The first pass downloads the patch and checks its MD5, then back-dates it; the
            // second pass runs against that file.
            for (int i = 0; i < 2; i++)
            {
                bool bDone = false;
                Singleton<DynamicResManager>.Instance.InitResDown(true, null, () => bDone = true);
                RunUntil(() => bDone);
                if (i == 0)
                {
                    Assert.Equal(strMD5, FileOperation.GetFileMD5Content(strFile));
                    File.SetLastWriteTime(strFile, old);
                }
            }
            // The back-dated timestamp is still there, so the second pass did not rewrite a file
            // whose MD5 already matched.
            Assert.Equal(old, File.GetLastWriteTime(strFile));
        }

        // A file that the server fails to give keeps its local copy.
        [Fact]
        public void FileTheServerFailsToGiveKeepsItsLocalCopy()
        {
            DynamicResManager.m_bFromPacket = false;
            string strWeb = Path.Combine(Application.streamingAssetsPath, "web"), strCopy = Path.Combine(m_dir, "web");
            // The shipped web folder is copied, so the patch can be removed from this copy alone.
            foreach (string f in Directory.GetFiles(strWeb, "*", SearchOption.AllDirectories))
            {
                string strTo = Path.Combine(strCopy, Path.GetRelativePath(strWeb, f));
                Directory.CreateDirectory(Path.GetDirectoryName(strTo));
                File.Copy(f, strTo);
            }
            WWW.webRoot = strCopy;
            File.Delete(WebFile(FileType.FishPatches, "patch.unity3d"));
            string strFile = Path.Combine(m_dir, "FishPatches", "patch.unity3d");
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            // A local patch with other content sits where the download would write.
            File.WriteAllText(strFile, "old patch");
            bool bDone = false;
            Singleton<DynamicResManager>.Instance.InitResDown(true, null, () => bDone = true);
            RunUntil(() => bDone);
            Assert.Equal("old patch", File.ReadAllText(strFile));
        }

        static PreStart BuildPreStart()
        {
            // The payment SDK answers the one object named preStart: other tests' leftovers go first.
            for (GameObject old; (old = GameObject.Find("preStart")) != null;) UnityEngine.Object.DestroyImmediate(old);
            return Scenes.PreStart().GetComponent<PreStart>();
        }

        [Fact]
        public void PaymentEndsUnpaidAndAddsNoCash()
        {
            PreStart start = BuildPreStart();
            // The object is active but the PreStart component is disabled, so its per-frame
            // methods don't run during the payment.
            start.gameObject.SetActive(true);
            start.enabled = false;
            // The player is loaded from the temp persistentDataPath before the cash is read.
            UserInfo.Instance.Load();
            int nCash = UserInfo.Data.m_iCash;
            PayRetType? eRet = null;
            TPayMsg msg = new TPayMsg { m_nPayType = (int)PayType.PAY_PRICE1, m_nAddCash = 100 };
            Singleton<MsgManager>.Instance.BuyCash(msg, e => eRet = e);
            RunUntil(() => eRet != null);
            // The payment ends as cancelled, and the message's 100 cash is not added.
            Assert.Equal(PayRetType.PayRetCancel, eRet);
            Assert.Equal(nCash, UserInfo.Data.m_iCash);
            UnityEngine.Object.DestroyImmediate(start.gameObject);
        }

        [Fact]
        public void TwoDaysEventFiresOnceOnlyAfter24Hours()
        {
            BuildManager.InitConfig();
            PreStart start = BuildPreStart();
            UserInfo.bFirstTime = false;
            // One minute short of 24 hours: the check leaves the flag false.
            UserInfo.FirstTime = DateTime.Now.AddMinutes(-24 * 60 + 1);
            start.Check2DaysEvent();
            Assert.False(UserInfo.bFirstTime);
            // Exactly 24 hours: the check sets bFirstTime to true.
            UserInfo.FirstTime = DateTime.Now.AddHours(-24);
            start.Check2DaysEvent();
            Assert.True(UserInfo.bFirstTime);
            UnityEngine.Object.DestroyImmediate(start.gameObject);
        }
    }
}
