/*
 * Carries back the folder MakePortable actually created, which may carry a GUID suffix.
 */
namespace NorvoFen.Main.Tools.Portable
{
    public class MakePortableResult
    {
        public string DestinationFolderPath { get; set; }
    }
}
