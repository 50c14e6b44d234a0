/*
 * Checks the game's core helpers (state machine, events, field observer, variable-length int
 * codec, geometry, fighting math, easing, data converters, string helpers, timers) by calling each
 * directly and comparing against worked values. The timer check builds a GameObject and destroys
 * it at the end. The fighting and timer checks advance time through Engine.RunFrame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Records each callback as name plus phase, so the assertions can check both the order of
        /// calls and which calls were made.
        /// </summary>
        class LogState : FSMState<List<string>>
        {
            readonly string m_name;
            public LogState(string name) { m_name = name; }
            public override void Enter(List<string> log) { log.Add(m_name + ".Enter"); }
            public override void Execute(List<string> log) { log.Add(m_name + ".Execute"); }
            public override void Exit(List<string> log) { log.Add(m_name + ".Exit"); }
        }

        [Fact]
        public void FsmChangeSetAndRevert()
        {
            var log = new List<string>();
            LogState a = new LogState("A"), b = new LogState("B");
            var fsm = new FSM<List<string>>();
            fsm.Init(log, a);
            fsm.ChangeState(b);
            // SetState adds nothing to the log, so it switches without Exit or Enter. The revert
            // then goes to B, which shows SetState stored B as the previous state.
            fsm.SetState(a);
            Assert.Equal(new[] { "A.Enter", "A.Exit", "B.Enter" }, log);
            // The revert runs A.Exit and B.Enter. Update then runs B.Execute once.
            fsm.RevertToPreviousState();
            fsm.Update();
            Assert.Same(b, fsm.CurrentState);
            Assert.Equal(new[] { "A.Enter", "A.Exit", "B.Enter", "A.Exit", "B.Enter", "B.Execute" }, log);
        }

        [Fact]
        public void EventManagerNotifiesUntilUnsubscribed()
        {
            var got = new List<object>();
            ISubscriber sub = EventManager.Subscribe("Core.Test");
            // Notify's arguments arrive as an array. Here args[0] is 7, and after Unsubscribe the
            // 8 is never delivered.
            sub.Handler = args => got.Add(args[0]);
            EventManager.Notify("Core.Test", 7);
            sub.Unsubscribe();
            EventManager.Notify("Core.Test", 8);
            Assert.Equal(new object[] { 7 }, got);
        }

        class Target { [EventManager.Observe] public int m_nValue; }
        class TargetObserver : EventManager.Observer
        {
            public TargetObserver(object o) : base(o) { }
            /// <summary>
            /// The event name is this Name joined with OBJECT_UPDATE, which is why the subscription
            /// below uses "Target.".
            /// </summary>
            public override string Name => "Target";
        }

        [Fact]
        public void ObserverReportsChangedField()
        {
            var target = new Target();
            var observer = new TargetObserver(target);
            var got = new List<object>();
            EventManager.Subscribe("Target." + EventManager.OBJECT_UPDATE).Handler = args => got.Add(args[1]);
            // The first Update reports nothing. Only the Update after the field changes reports
            // it, with the field's name in args[1], and the next Update sees no change.
            observer.Update();
            target.m_nValue = 3;
            observer.Update();
            observer.Update();
            Assert.Equal(new object[] { "m_nValue" }, got);
        }

        [Fact]
        public void BVarIntRoundTripAndOverflow()
        {
            Assert.Equal(new byte[] { 0x41, 0x2C }, BVarInt.Set(300));
            // Reading starts at offset 1, so the leading 9 is not part of the value, and len is 3
            // bytes.
            Assert.True(BVarInt.Get(new byte[] { 9, 0x81, 0, 5 }, 1, out int value, out int len));
            Assert.Equal((0x010005, 3), (value, len));
            Assert.False(BVarInt.Get(new byte[] { 0xC0, 1 }, 0, out value, out len));
            // 1073741824 is 2^30.
            Assert.Null(BVarInt.Set(1073741824));
            Assert.True(BVarInt.IsOverflow(-1));
        }

        [Fact]
        public void MathUtilGeometry()
        {
            // The line reaches y = 0 after 5 steps of (0,-2,1), giving (0,0,5).
            Assert.True(MathUtil.IntersectLineWaterPlane(new Vector3(0, 10, 0), new Vector3(0, -2, 1), out Vector3 hit));
            Assert.True(MathUtil.IsVector3ValueEqual(new Vector3(0, 0, 5), hit));
            // A plane with normal forward and distance -2 holds z = 2, reached from z = -4 moving
            // along +z.
            Assert.True(MathUtil.IntersectLinePlane(new Vector3(0, 0, -4), new Vector3(0, 0, 1), new Plane { normal = Vector3.forward, distance = -2 }, out hit));
            Assert.Equal(2f, hit.z, 4);
            // Quadratic Bezier at t = 0.5: 0.25·(0,0,0) + 0.5·(1,2,0) + 0.25·(2,0,0) = (1,1,0).
            Vector3 mid = MathUtil.LeBezierCurve(new[] { Vector3.zero, new Vector3(1, 2, 0), new Vector3(2, 0, 0) }, 0.5f, 2);
            Assert.True(MathUtil.IsVector3ValueEqual(new Vector3(1, 1, 0), mid));
            // The sphere lies on the line behind its start, and the call returns false.
            Assert.False(MathUtil.IsCollideLineSphere(Vector3.zero, Vector3.right, new Vector3(-5, 0, 0), 1));
            Assert.Equal(5f, MathUtil.SimpleFeedbackFloat(0, 10, 5, 0.1f), 4);
        }

        [Fact]
        public void FightingUtilDamageAndGroggyReel()
        {
            float hp = 100;
            _FightingUtil.GetHP(2, 3, 4, 0.5f, ref hp);
            Assert.Equal(88f, hp);
            // The reeling call runs after one 0.25 s frame, and the distance is expected to drop
            // from 8 to 6.
            Engine.RunFrame(0.25f);
            float dist = 8;
            _FightingUtil.GetReelingDistance(FIGHTING_LOOPSTATE.GroggyCycle, 1, 360, 1, ref dist);
            Assert.Equal(6f, dist, 4);
        }

        [Fact]
        public void EasingCurves()
        {
            // Quad ease-out: 1 − (1 − 0.5)² = 0.75.
            Assert.Equal(0.75f, EasingHelper.EaseOut(0.5f, EasingType.Quad), 4);
            // Cubic ease-in-out past halfway: 1 − (2 − 2·0.75)³ / 2 = 0.9375.
            Assert.Equal(0.9375f, EasingHelper.EaseInOut(0.75f, EasingType.Cubic), 4);
            Assert.Equal(1f, EasingHelper.EaseIn(0.5f, EasingType.Step));
            Assert.Equal(0.375f, EasingHelper.Ease(0.5f, 0.5f, EasingType.Quad), 4);
        }

        [Fact]
        public void UnitDataConverters()
        {
            Assert.Equal(new[] { 1, -2, 30 }, new IntData().ArrString2Data("1;-2;30"));
            Vector3 v = new Vec3Data().String2Data("1.5,-2,3");
            Assert.Equal((1.5f, -2f, 3f), (v.x, v.y, v.z));
        }

        [Fact]
        public void StringUtilFormatsAndJoins()
        {
            Assert.Equal("a-1", StringUtil.Format("{0}-{1}", "a", 1));
            // An index beyond the given arguments yields null rather than an exception.
            Assert.Null(StringUtil.Format("{2}", "a"));
            // The null argument adds nothing, and 3 is appended as text.
            Assert.Equal("ab3", StringUtil.String("a", null, "b", 3));
        }

        [Fact]
        public void TimersFireAfterTheirWait()
        {
            var go = new GameObject("timers");
            TTimerManager manager = go.AddComponent<TTimerManager>();
            Assert.Same(manager, TTimerManager.Instance);
            int ended = 0, updated = 0;
            manager.AddTimer(1, 0.5f, () => ended++, () => updated++);
            manager.StartTimer(1);
            var timer = new MyTimer { m_fTimer = 0.5f };
            int over = 0;
            timer.m_delTimeOver = () => over++;
            // Four 0.2 s frames reach 0.8 s, past the 0.5 s wait at the third frame (0.6 s). The
            // update callback runs on the two frames before that, and each end callback fires
            // once.
            for (int i = 0; i < 4; i++) { Engine.RunFrame(0.2f); timer.Update(); }
            Assert.Equal((1, 2), (ended, updated));
            Assert.Equal(1, over);
            Object.DestroyImmediate(go);
        }
    }
}
