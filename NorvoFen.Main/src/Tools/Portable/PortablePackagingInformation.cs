/*
 * Input to MakePortable: the parent folder for output and the projects to include.
 */
namespace NorvoFen.Main.Tools.Portable
{
    using ZetaLongPaths;

    public class PortablePackagingInformation
    {
        public string DestinationFolderPath;

        public ZlpFileOrDirectoryInfo[] ProjectPaths { get; set; }
    }
}
