/*
 * Runs a small host twice against throwaway XDG config and data locations, to show that user
 * settings and machine-wide settings written in one run are read back in the next. TestHost
 * exposes the protected start and stop calls and counts the licensing and thread pool hooks.
 * Starting also makes the host current, points PersistanceHelper.Storage at its user storage and
 * applies the stored UI language to the thread. The finally block restores the variables, the
 * storage and the culture, and deletes the folders it created.
 */
using System;
using System.IO;
using EltaTor.Tools.Storage;
using NorvoFen.RuntimeApp.AppHost;
using Xunit;

namespace NorvoFen.Tests.RuntimeBase
{
    [Collection("PersistanceHelper.Storage")]
    public class HostTests
    {
        [Fact]
        public void Host_KeepsUserAndGlobalSettings_AcrossRuns()
        {
            var home = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N"));
            // The variables that place the host's user folders; their old values are kept so they
            // can be put back.
            var saved = new[] { "XDG_CONFIG_HOME", "XDG_DATA_HOME" };
            var old = Array.ConvertAll(saved, Environment.GetEnvironmentVariable);
            var previousStorage = PersistanceHelper.Storage;
            // The machine-wide settings go to the common application data folder, which no
            // variable moves; the test removes them again unless they were there before.
            var globalFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "NorvoFen");
            var globalExisted = Directory.Exists(globalFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            try
            {
                var first = new TestHost();
                first.Start();
                Assert.True(first.IsInitialized);
                // Each hook runs exactly once per start.
                Assert.Equal((1, 1), (first.ThreadPoolInitialized, first.LicensingInitialized));
                Assert.Same(first.UserPersistentStorage, PersistanceHelper.Storage);
                PersistanceHelper.SaveValue("UILanguage", "en");
                // This value goes explicitly to the global storage, while the line above goes
                // through the current storage, which is the user storage.
                PersistanceHelper.SaveValue(first.GlobalPersistentStorage, "licence.value", 42);
                first.Stop();
                Assert.True(first.IsExiting);

                var second = new TestHost();
                second.Start();
                // The second host reads back the language that the first host stored in user
                // storage.
                Assert.Equal("en", second.UsedUILanguage2);
                Assert.Equal(42, PersistanceHelper.RestoreValue(second.GlobalPersistentStorage, "licence.value", null));
                Assert.Equal("en", System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
                Assert.Same(second, RuntimeAppBaseHost.Current);
                // The host also acts as the global folder environment, and its projects folder
                // lies below the redirected config location.
                var projects = ((NorvoFen.RuntimeBusinessLogic.FolderStorages.IGlobalFolderEnvironment)second).FolderStorageManager.ProjectsFolder;
                Assert.StartsWith(Path.Combine(home, "config"), projects.FullName);
            }
            finally
            {
                for (var i = 0; i < saved.Length; i++) Environment.SetEnvironmentVariable(saved[i], old[i]);
                PersistanceHelper.Storage = previousStorage;
                // Starting changed the thread's UI culture, so it is reset; otherwise later tests
                // on this thread would run under the stored language.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
                if (Directory.Exists(home)) Directory.Delete(home, true);
                if (!globalExisted && Directory.Exists(globalFolder)) Directory.Delete(globalFolder, true);
            }
        }

        /// <summary>
        /// Calls the test does not need either pass the URL through or throw, and exceptions
        /// reported to the host are rethrown, so they fail the test instead of being swallowed.
        /// </summary>
        private sealed class TestHost : RuntimeAppBaseHost
        {
            public int ThreadPoolInitialized;
            public int LicensingInitialized;

            public void Start() => InitializeInstance();

            public void Stop() => ExitInstance();

            public override void ShellExecute(string url) => throw new NotSupportedException();

            public override string ExpandCommonUrlParameters(string url) => url;

            public override string HighLevelExpandParameters(string url) => url;

            public override void NotifyAboutException(Exception x) => throw x;

            public override ZetaLongPaths.ZlpDirectoryInfo GetAlternativeFolderPath(NorvoFen.RuntimeBusinessLogic.FolderStorages.FolderStorageKind kind) => null;

            protected override void InitializeLicensing() => LicensingInitialized++;

            protected override void InitializeThreadPool() => ThreadPoolInitialized++;
        }
    }
}
