/*
 * A plug-in module that writes a PDF from a source file and lists the source extensions it
 * accepts.
 */
namespace NorvoFen.PlugInConnector
{
    public interface IPdfGenerator : IPlugInModule
    {
        string[] SupportedSourceFileExtensions { get; }

        void GeneratePdf(string sourceFilePath, string destinationFilePath);
    }
}
