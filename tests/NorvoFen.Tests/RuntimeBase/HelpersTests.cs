/*
 * Exercises runtime helpers: cleaning file, folder and object ID names; cancellation checks
 * through several cancel sources and exception wrappers; query string editing; reducing SOAP fault
 * text to the server's own message; and a weak event that drops subscribers once the garbage
 * collector has taken them.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using EltaTor.Common.IO;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBase.Sys;
using Xunit;

namespace NorvoFen.Tests.RuntimeBase
{
    public class HelpersTests
    {
        [Fact]
        public void ValidFileAndFolderNames()
        {
            // Umlauts are spelled out, letters lowered and accents removed; the space and the ': '
            // run each become a single underscore, so 'Über uns: Café.html' gives
            // 'ueber_uns_cafe.html'.
            Assert.Equal("ueber_uns_cafe.html", ProducerStringHelper.MakeValidFileName("Über uns: Café.html"));
            // With '-' passed as an allowed character and these arguments, the hyphen and the
            // capital letter are kept and the outer spaces are trimmed.
            Assert.Equal("Ueber-uns", ProducerStringHelper.MakeValidFileName(" Ueber-uns ", new[] { '-' }, false));
            // With end trimming off, the leading '?' becomes an underscore that stays.
            Assert.Equal("_a_b", ProducerStringHelper.MakeValidFileName("?a b", new ValidFileOrFolderNameParameters { AllowEndTrim = false }));
            // The trailing dot is dropped, the space becomes an underscore and the letters are
            // lowered.
            Assert.Equal("version_2", ProducerStringHelper.MakeValidFolderName("Version 2."));
            // The given '-' replaces the space, and the '!' is removed.
            Assert.Equal("Neue-Seite", ProducerStringHelper.MakeValidObjectID("Neue Seite!", "-"));
            Assert.False(ProducerStringHelper.IsValidObjectID("a b"));
            // A space passes only when it is given as an extra allowed character.
            Assert.True(ProducerStringHelper.IsValidObjectID("a b", ' '));
        }

        [Fact]
        public void Cancelling_IsSeenThroughWrappers()
        {
            // A null cancel source has nothing to check, so no exception is raised.
            CancelHelper.CheckThrowCancel(null);
            CancelHelper.CheckThrowCancel(new Cancelable(o => CancelMode.Continue));
            Assert.Throws<OperationCanceledException>(() => CancelHelper.CheckThrowCancel(new Cancelable(o => CancelMode.CancelForQuit)));

            // A BackgroundWorker with a pending cancel request counts as cancelled; the sleep
            // keeps it busy, so the request is still pending when checked.
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            worker.DoWork += (s, e) => System.Threading.Thread.Sleep(200);
            worker.RunWorkerAsync();
            worker.CancelAsync();
            Assert.Throws<OperationCanceledException>(() => CancelHelper.CheckThrowCancel(worker));

            // The cancel exception sits two wrappers deep, inside an AggregateException inside a
            // TargetInvocationException.
            var wrapped = new TargetInvocationException(new AggregateException(new OperationCanceledException()));
            Assert.True(CancelHelper.IsOperationCanceledException(wrapped));
            // Only an OperationCanceledException counts; an unrelated inner exception does not.
            Assert.False(CancelHelper.IsOperationCanceledException(new InvalidOperationException("x", new Exception())));
            // Unwinding removes both wrappers and returns the inner cancel exception.
            Assert.IsType<OperationCanceledException>(ExceptionHelper.CheckUnwindAutomatially(wrapped));
        }

        [Fact]
        public void QueryString_SetsAndReplacesParameters()
        {
            // Parameter names match regardless of case, so THEME is replaced in place, the space
            // in its value is encoded as '+', page-id is appended, and the fragment stays at the
            // end.
            Assert.Equal("http://127.0.0.1/editor/?a=1&theme=dark+blue&page-id=7#top",
                new QueryString("http://127.0.0.1/editor/?a=1&THEME=light#top").SetParameter("theme", "dark blue").SetParameter("page-id", 7).AllUrl);
        }

        [Fact]
        public void SoapFaultMessage_IsReducedToTheServersMessage()
        {
            // What remains is the text after the '--->' marker and the inner exception's type
            // name, up to the line break that starts the stack trace.
            var x = new Exception("System.Web.Services.Protocols.SoapException: Server was unable to process request. ---> System.ArgumentException: Der Schlüssel ist ungültig.\n   at Server.Check()");
            Assert.Equal("Der Schlüssel ist ungültig.", ExceptionHelper.CleanupSoapExceptionMessage(x));
            // A message without the SOAP wording comes back unchanged.
            Assert.Equal("plain", ExceptionHelper.CleanupSoapExceptionMessage(new Exception("plain")));
        }

        [Fact]
        public void WeakEvent_DropsCollectedSubscribers_KeepsKeptAliveOnes()
        {
            var ev = new FastSmartWeakEvent<EventHandler<ActivateAppEventArgs>>();
            var calls = 0;
            // The true argument keeps this lambda alive, so it is still called after the
            // collection below.
            ev.Add((s, e) => calls++, true);
            // The subscription happens in another method, so no local in this frame holds the
            // Subscriber and the collection can take it.
            addCollectable(ev);
            GC.Collect();
            GC.WaitForPendingFinalizers();

            ev.Raise(this, new ActivateAppEventArgs(true, 0));
            Assert.Equal(1, calls);
            // The collected subscriber was dropped instead of being called.
            Assert.Equal(0, Subscriber.Received);
        }

        private static void addCollectable(FastSmartWeakEvent<EventHandler<ActivateAppEventArgs>> ev)
        {
            ev.Add(new Subscriber().Handle);
        }

        private sealed class Subscriber
        {
            /// <summary>
            /// Static, so the count can still be read after the instance is collected.
            /// </summary>
            public static int Received;

            public void Handle(object sender, ActivateAppEventArgs e) => Received++;
        }
    }
}
