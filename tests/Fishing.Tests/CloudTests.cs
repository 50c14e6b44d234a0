/*
 * Drives a cloud row store through BmobManager: rows are added with AddData, found by a BmobQuery
 * equality filter, updated and deleted by the object id the add callback hands back, and changed
 * by a queued list of insert and delete commands. Each test gets its own persistentDataPath folder
 * under the temp directory and a BmobUnity initialized with a new random key. One frame runs
 * before any test body starts. Most results are read from callback variables right after the call
 * returns, so those assertions hold only when the callbacks have already run by then.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using cn.bmob.api;
using cn.bmob.io;
using cn.bmob.response;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    [Collection("Engine")]
    public class CloudTests : IDisposable
    {
        readonly GameObject m_go = new GameObject("preStart");
        readonly BmobUnity m_bmob;

        public CloudTests()
        {
            // A new folder for each test. Dispose deletes it with everything inside, and that
            // delete throws if the folder is gone.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N"));
            m_bmob = m_go.AddComponent<BmobUnity>();
            m_bmob.initialize(Guid.NewGuid().ToString("N"), "rest");
            m_go.AddComponent<BmobManager>();
            Engine.RunFrame();
        }

        public void Dispose()
        {
            // The object goes first, with both components, and only then the folder they were
            // given.
            UnityEngine.Object.DestroyImmediate(m_go);
            Directory.Delete(Application.persistentDataPath, true);
        }

        static _FishingAchievement Achievement(int id, string date, float progress)
        {
            _FishingAchievement row = new _FishingAchievement();
            row.SetItem(new FishingAchievement { m_iAchievementID = id, m_strDate = date, m_fPrgress = progress });
            return row;
        }

        static List<_FishingAchievement> FindByDate(string date)
        {
            BmobQuery query = new BmobQuery();
            // The tests expect the row's date in column m2: the row dated 2016-05-04 is found this
            // way, and the one dated 2016-05-05 is not.
            query.WhereEqualTo("m2", date);
            List<_FishingAchievement> found = null;
            BmobManager.Instance.SelectData<_FishingAchievement>("FishingAchievement", query, (ok, resp) => found = resp.results);
            // Holds a value only if SelectData called back before returning. Otherwise this is
            // still null.
            return found;
        }

        [Fact]
        public void CreatedRowIsFoundByEqualityWithItsColumns()
        {
            string id = null;
            BmobManager.Instance.AddData("FishingAchievement", Achievement(7, "2016-05-04", 0.5f), (ok, resp) => id = resp.objectId);
            BmobManager.Instance.AddData("FishingAchievement", Achievement(8, "2016-05-05", 1f), (ok, resp) => { });

            // Two rows were added, but the filter must give back exactly the one with this date,
            // under the id its add callback reported.
            _FishingAchievement row = Assert.Single(FindByDate("2016-05-04"));
            Assert.Equal(id, row.objectId);
            Assert.Equal(7, row.m_iAchievementID.Get());
            Assert.Equal("2016-05-04", row.m_strDate);
            // The float 0.5f widens to exactly 0.5 as a double, so an exact comparison works (0.75
            // below works the same way).
            Assert.Equal(0.5, row.m_fPrgress.Get());
        }

        [Fact]
        public void UpdateAndDeleteChangeWhatFindReturns()
        {
            string id = null;
            BmobManager.Instance.AddData("FishingAchievement", Achievement(7, "2016-05-04", 0.5f), (ok, resp) => id = resp.objectId);

            bool updated = false;
            BmobManager.Instance.UpdateData("FishingAchievement", id, Achievement(9, "2016-05-04", 0.75f), (ok, resp) => updated = ok);
            Assert.True(updated);
            _FishingAchievement row = Assert.Single(FindByDate("2016-05-04"));
            Assert.Equal(9, row.m_iAchievementID.Get());
            Assert.Equal(0.75, row.m_fPrgress.Get());

            bool deleted = false;
            BmobManager.Instance.DeleteData("FishingAchievement", id, (ok, resp) => deleted = ok);
            Assert.True(deleted);
            Assert.Empty(FindByDate("2016-05-04"));
            // Deleting the same id a second time must report failure, so deleted goes from true
            // back to false.
            BmobManager.Instance.DeleteData("FishingAchievement", id, (ok, resp) => deleted = ok);
            Assert.False(deleted);
        }

        [Fact]
        public void CommandQueueRunsInsertThenDeleteAndCallsBackOnce()
        {
            string oldId = null;
            _FishingKeyValue old = new _FishingKeyValue();
            old.SetItem(new FishingKeyValue { m_strID = "old", m_strValue = "1" });
            BmobManager.Instance.AddData("FishingKeyValue", old, (ok, resp) => oldId = resp.objectId);

            HttpBaseCmd insert = BaseCmdIntance.CreateCmd<HttpInsertOperate, _FishingKeyValue, FishingKeyValue>(new FishingKeyValue { m_strID = "new", m_strValue = "2" });
            HttpBaseCmd delete = BaseCmdIntance.CreateCmd<HttpDeleteOperate, _FishingKeyValue, FishingKeyValue>(new FishingKeyValue { m_strObjID = oldId });
            int calls = 0;
            List<stRetData> results = null;
            // The list takes one callback for the whole batch rather than one per command.
            HttpListCmd list = BaseCmdIntance.CreateListCmd(new List<HttpBaseCmd> { insert, delete }, r => { calls++; results = r; });
            list.Excute();
            // Right after Excute the delete is not yet done. Five frames are then enough for the
            // whole list to finish.
            Assert.False(delete.IsDone());
            for (int i = 0; i < 5; i++) Engine.RunFrame();
            Assert.True(list.IsDone());
            list.ExcuteCallBack();

            Assert.Equal(1, calls);
            // Results come in list order: [0] for the insert, [1] for the delete, which carries
            // the old row's id.
            Assert.True(results[0].m_bRet && results[1].m_bRet);
            Assert.Equal(oldId, results[1].m_strObjID);
            List<_FishingKeyValue> rows = null;
            BmobManager.Instance.SelectData<_FishingKeyValue>("FishingKeyValue", new BmobQuery(), (ok, resp) => rows = resp.results);
            // The old row is gone and the new one is the only row left, under the id the insert
            // reported.
            Assert.Equal(results[0].m_strObjID, Assert.Single(rows).objectId);
            Assert.Equal("new", rows[0].m_strID);
        }
    }
}
