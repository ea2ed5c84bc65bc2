/*
 * Covers three sources of client settings. The first is parsing the command line into named
 * values, flags, commands and a project path or protocol link. The second is command-line settings
 * fed into the persistent storage, where they override stored configuration values. The third is
 * an XML settings file kept in a folder that a small environment class supplies. The settings test
 * swaps the process-wide PersistanceHelper.Storage, so the Collection attribute groups it with
 * other tests touching that storage, and xUnit does not run those in parallel.
 */
using System;
using System.IO;
using EltaTor.Tools.Storage;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.RuntimeBase.App.CommandLineClientSettings;
using NorvoFen.RuntimeBase.Configuration;
using ZetaLongPaths;
using Xunit;

namespace NorvoFen.Tests.RuntimeBase
{
    [Collection("PersistanceHelper.Storage")]
    public class CommandLineAndSettingsTests
    {
        [Fact]
        public void CommandLine_NamesValuesFlagsAndProjectPath()
        {
            // Arguments starting with a dash are names, except the negative number '-3', which is
            // the value of '-dbversion'; '-rebuild' and '-quit' have no value, and the bare path
            // is taken as the project path.
            var info = new ProducerCommandLineInfo(new[] { "-rebuild", "/sites/my site", "-Command", "upgradeproject", "-dbversion", "-3", "-quit", "-publish", "second" });

            Assert.Equal("/sites/my site", info.WebFileOrFolderPath.FullName);
            // Names are found regardless of case: '-Command' and '-dbversion' are read through
            // other casings.
            Assert.Equal("upgradeproject", info.CommandToExecute);
            Assert.Equal("-3", info.GetValue("DBVersion"));       // a negative number is a value, not a name
            Assert.Equal(string.Empty, info.GetValue("rebuild")); // a flag has no value
            Assert.Null(info.GetValue("branch"));
            Assert.True(info.QuitAfterCommands);
            Assert.False(info.IsNonblockingGui);
            // Commands come out in the order their switches appear; '-Command' maps to
            // ExecuteCommand, while '-quit' only sets QuitAfterCommands and is not listed as a
            // command.
            Assert.Equal(new[] { CommandLineCommands.Rebuild, CommandLineCommands.ExecuteCommand, CommandLineCommands.Publish }, info.CommandsToPerform);
            // With no arguments there is still a path object, but it points to nothing that
            // exists.
            Assert.False(new ProducerCommandLineInfo(new string[0]).WebFileOrFolderPath.Exists);

            // A link in the application's own protocol is not taken as a project path; its host
            // and path segments become the parts, and the query is not among them.
            var link = new ProducerCommandLineInfo(new[] { "NorvoFen16://openproject/7?x=1" });
            Assert.Equal(string.Empty, link.WebFileOrFolderPath.FullName);
            Assert.Equal(new[] { "openproject", "7" }, link.GetObjectViaUrlInfo().Parts);
            link.ClearUrl();
            Assert.Null(link.GetObjectViaUrlInfo());
        }

        [Fact]
        public void CommandLineSettings_TakeThePlaceOfStoredSettings()
        {
            // A setting given on the command line as Class.Property followed by its value.
            var commandLine = new ProducerCommandLineInfo(new[] { "-RuntimeBaseConfiguration.StartupBehaviour", "AskForSelectProject" });
            var controller = new CommandLineClientSettingsController(commandLine);
            // ExternalValueRetriever lets the storage ask the command-line controller for a name,
            // so a value given there takes the place of what is stored.
            var storage = new PersistentInMemoryPairStorage
            {
                ExternalValueRetriever = (string name, out object value) =>
                {
                    var found = controller.GetValue(name, out var text);
                    value = text;
                    return found;
                }
            };
            // The storage is process-wide, so the previous one is kept and put back in the finally
            // block.
            var previous = PersistanceHelper.Storage;
            PersistanceHelper.Storage = storage;
            try
            {
                var configuration = new RuntimeBaseConfiguration();
                Assert.False(configuration.AdvancedGuiMode); // default when nothing is stored

                configuration.AdvancedGuiMode = true;
                // Writing StartupBehaviour does not change what is read back, because the
                // command-line value wins over the stored one.
                configuration.StartupBehaviour = StartupBehaviour.AlwaysStartNewProject;
                configuration.PersistConfigurationValue("ColorSelection.ColorCodeDisplayMode", "2");

                Assert.True(configuration.AdvancedGuiMode);
                Assert.Equal("2", configuration.ReadConfigurationValue("ColorSelection.ColorCodeDisplayMode"));
                Assert.Equal(StartupBehaviour.AskForSelectProject, configuration.StartupBehaviour);
                // The controller knows only names from the command line; AdvancedGuiMode was
                // stored, not passed, so the controller does not find it.
                Assert.False(controller.GetValue("AdvancedGuiMode", out _));
            }
            finally
            {
                PersistanceHelper.Storage = previous;
            }
        }

        [Fact]
        public void AdditionalClientSettings_StoredFileIsReadAndReplaced()
        {
            // A new folder for each run, so no file from an earlier run is found.
            var folder = Path.Combine(Path.GetTempPath(), "acs-" + Guid.NewGuid().ToString("N"));
            try
            {
                var controller = new AdditionalClientSettingsController(new Environment(folder));
                Assert.False(controller.GetValue("newsUrl", out _)); // no file yet

                controller.StoreNewFile("<settings><add key=\"newsUrl\" value=\"http://127.0.0.1/news\" /></settings>");
                // The key is found even with different casing.
                Assert.True(controller.GetValue("NEWSURL", out var value));
                Assert.Equal("http://127.0.0.1/news", value);

                controller.StoreNewFile("<settings></settings>");
                // Both a new controller on the same folder and the first controller miss the key
                // now, so storing a file also replaces what the first controller had loaded.
                Assert.False(new AdditionalClientSettingsController(new Environment(folder)).GetValue("newsUrl", out _));
                Assert.False(controller.GetValue("newsUrl", out _));

                // Content that is not XML makes no keys readable, and neither the store nor the
                // lookup throws.
                controller.StoreNewFile("not xml");
                Assert.False(controller.GetValue("newsUrl", out _));
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Gives the controller its settings folder; the folder is not created beforehand, yet
        /// storing a file still works.
        /// </summary>
        private sealed class Environment : IAdditionalClientSettingsEnvironment
        {
            private readonly string _folder;

            public Environment(string folder)
            {
                _folder = folder;
            }

            public ZlpDirectoryInfo MiscSettingsFolderPath => new ZlpDirectoryInfo(_folder);
        }
    }
}
