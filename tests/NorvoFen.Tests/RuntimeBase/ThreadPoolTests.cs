/*
 * Tests a priority thread pool. Items queued before Start wait, then run by priority and, within
 * one priority, in queue order. A failing item hands its exception to its post-execute callback
 * and the pool keeps going. Waiting for idle returns false while work is still running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorvoFen.RuntimeBase.ThreadPooling;
using Xunit;

namespace NorvoFen.Tests.RuntimeBase
{
    public class ThreadPoolTests
    {
        [Fact]
        public void QueuedItems_RunByPriorityThenOrder_AndIdleIsReported()
        {
            // One worker thread, so items run one at a time in exactly the order the pool picks
            // them.
            var pool = new ThreadPoolManager(1);
            var order = new List<string>();
            foreach (var pair in new[] { ("low", ThreadQueueWorkItemPriority.Lowest), ("a", ThreadQueueWorkItemPriority.Normal), ("high", ThreadQueueWorkItemPriority.High), ("b", ThreadQueueWorkItemPriority.Normal) })
            {
                pool.QueueWorkItem(pair.Item1, p => { lock (order) order.Add(p.Description); }, pair.Item2);
            }

            // Work that is queued but not started still counts as not idle.
            Assert.False(pool.IsIdle); // queued before the start, waiting
            Assert.Equal(4, pool.QueuedWorkItemSize);

            pool.Start();
            Assert.True(pool.WaitForIdle(TimeSpan.FromSeconds(10)));
            // High runs first, then the two Normal items in the order they were queued, and Lowest
            // runs last.
            Assert.Equal(new[] { "high", "a", "b", "low" }, order);
            Assert.Equal(4, pool.StatusInformation.NumberOfCompletedWorkItems);
            // The pool's own log records the same order.
            Assert.Equal(new[] { "high", "a", "b", "low" }, pool.QueueItemLog);
        }

        [Fact]
        public void FailingItem_HandsItsExceptionToPostExecute_AndThePoolGoesOn()
        {
            var pool = new ThreadPoolManager(2);
            pool.Start();
            Exception seen = null;
            var ran = false;

            // The last argument runs after the body and receives the work item, whose Exception
            // holds what the body threw.
            pool.QueueWorkItem("failing", p => throw new InvalidOperationException("boom"), ThreadQueueWorkItemPriority.Normal, p => seen = p.Exception);
            pool.QueueWorkItem("sets its own", p =>
            {
                // A body may set its post-execute callback itself; the callback still runs, with
                // no exception recorded.
                p.PostExecute = q => ran = q.Exception == null;
            });
            // By the time this wait returns, both post-execute callbacks have run, as the asserts
            // below require.
            pool.WaitForFinished(WaitFinishedInfo.All);

            Assert.IsType<InvalidOperationException>(seen);
            Assert.True(ran);
            Assert.True(pool.IsIdle);
        }

        [Fact]
        public void WaitForIdle_TimesOutWhileWorkRuns()
        {
            var pool = new ThreadPoolManager(1);
            pool.Start();
            using (var release = new ManualResetEvent(false))
            {
                // This item holds the only worker until the event is set.
                pool.QueueWorkItem(p => release.WaitOne());
                // The short timeout expires while the item is blocked, so false comes back.
                Assert.False(pool.WaitForIdle(TimeSpan.FromMilliseconds(100)));
                release.Set();
                Assert.True(pool.WaitForIdle(TimeSpan.FromSeconds(10)));
            }
        }
    }
}
