/*
 * Checks the plug-in contract from both sides. A host finds the one concrete IPdfGenerator in an
 * assembly by reflection, creates and initializes it, and has it turn a source file into a
 * destination file. FormUIExtendInformation.Notify hands its arguments to a subscribed handler and
 * returns whatever that handler sets as Result.
 */
using System;
using System.IO;
using System.Linq;
using NorvoFen.PlugInConnector;
using Xunit;

namespace NorvoFen.Tests.PlugIns
{
    public class PlugInConnectorTests
    {
        // A plug-in as a third party ships it: a module class in its own assembly.
        public class CopyingPdfGenerator : IPdfGenerator
        {
            public IPlugInHost Host { private get; set; }
            public IPlugInAssembly Assembly => null;
            public bool IsActive => true;
            public string Name => "copy";
            public void Initialize() { }
            public string[] SupportedSourceFileExtensions => new[] { ".html" };
            public void GeneratePdf(string sourceFilePath, string destinationFilePath) =>
                File.Copy(sourceFilePath, destinationFilePath, true);
        }

        [Fact]
        public void HostFindsPlugInModuleInAssemblyAndCallsIt()
        {
            // Single throws when the assembly holds no concrete IPdfGenerator or more than one, so
            // adding another such class to this test assembly breaks this test.
            var type = typeof(CopyingPdfGenerator).Assembly.GetTypes()
                .Single(t => typeof(IPdfGenerator).IsAssignableFrom(t) && !t.IsInterface && !t.IsAbstract);
            var generator = (IPdfGenerator)Activator.CreateInstance(type);
            generator.Initialize();

            var source = Path.GetTempFileName();
            var destination = source + ".pdf";
            File.WriteAllText(source, "<p>x</p>");
            generator.GeneratePdf(source, destination);

            Assert.Equal("<p>x</p>", File.ReadAllText(destination));
        }

        [Fact]
        public void NotifyReturnsTheHandlersResultAndNullWithoutHandler()
        {
            var info = new FormUIExtendInformation();
            Assert.Null(info.Notify("save", 1));

            // The handler joins its arguments, so "save" and 1 give "save1".
            info.FormUIExtendInformationNotify += (s, e) => e.Result = e.NotifyKind + e.Context;
            Assert.Equal("save1", info.Notify("save", 1));
        }
    }
}
