/*
 * Verifies that the queuing background worker controller runs queued jobs one after another, never
 * overlapping. For each job it raises exactly one of the completed, error or cancelled callbacks,
 * and then the final callback, which the test uses to count jobs down.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorvoFen.RuntimeBase.BackgroundThreading;
using Xunit;

namespace NorvoFen.Tests.RuntimeBase
{
    public class BackgroundWorkerQueueTests
    {
        [Fact]
        public void Jobs_RunOneAfterAnother_WithOneOutcomeEach()
        {
            var controller = new QueuingBackgroundWorkerController(null);
            var log = new List<string>();
            // Each job's last callback signals once, so the wait below ends only after all three
            // jobs have finished.
            var done = new CountdownEvent(3);
            void add(string s) { lock (log) log.Add(s); }

            // The first job sleeps, so the other two are queued while it runs; if jobs overlapped,
            // work2 could be logged before work1.
            controller.RunWorkerAsync((bw, e) => { Thread.Sleep(100); add("work1"); }, null,
                (bw, e) => add("completed1"), (bw, e) => add("error1"), (bw, e) => add("cancelled1"), (bw, e) => done.Signal());
            controller.RunWorkerAsync((bw, e) => { add("work2"); throw new InvalidOperationException(); }, null,
                (bw, e) => add("completed2"), (bw, e) => add("error2"), (bw, e) => add("cancelled2"), (bw, e) => done.Signal());
            controller.RunWorkerAsync((bw, e) => { add("work3"); throw new OperationCanceledException(); }, null,
                (bw, e) => add("completed3"), (bw, e) => add("error3"), (bw, e) => add("cancelled3"), (bw, e) => done.Signal());

            // Checked right after queuing, while the first job is still sleeping.
            Assert.True(controller.IsBusy);
            Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
            // A normal return leads to the completed callback, an InvalidOperationException to the
            // error callback, and an OperationCanceledException to the cancelled callback.
            Assert.Equal(new[] { "work1", "completed1", "work2", "error2", "work3", "cancelled3" }, log);
        }
    }
}
