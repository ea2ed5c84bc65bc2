/*
 * An album list entry pairing display text with an arbitrary Tag; ToString returns the text.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.AlbumList
{
    public class AlbumListItemInfo
    {
        public string Text { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
