/*
 * Pairs a source file with a destination file, each as a ZlpFileInfo.
 */
using ZetaLongPaths;

namespace NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation
{
    internal sealed class ChangeFiledInfo
    {
        public ZlpFileInfo SourceFilePath { get; set; }

        public ZlpFileInfo DestinationFilePath { get; set; }
    }
}
