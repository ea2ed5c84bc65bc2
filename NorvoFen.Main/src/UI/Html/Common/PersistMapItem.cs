/*
 * Pairs a temporary file location with a flag saying whether it has been persisted.
 */
using ZetaLongPaths;

namespace NorvoFen.Main.UI.Html.Common
{
  internal class PersistMapItem
  {
    public ZlpFileInfo TemporaryFilePath { get; set; }
    public bool HasPersisted { get; set; }

    public PersistMapItem()
    {
    }
  }
}
