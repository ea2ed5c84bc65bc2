// Stand-in for ZetaLongPaths: the members of ZlpFileInfo that the publishing engines (004) call.
namespace ZetaLongPaths
{
    using System.IO;
    using System.Text;

    public partial class ZlpFileInfo
    {
        public string[] ReadAllLines(Encoding encoding) => File.ReadAllLines(FullName, encoding);
    }
}
