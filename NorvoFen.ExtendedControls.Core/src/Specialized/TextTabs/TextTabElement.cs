/*
 * One tab entry: its display text plus a caller-owned Tag.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.TextTabs;

public class TextTabElement
{
    public string Text { get; set; }
    public object Tag { get; set; }

    public override string ToString()
    {
        return Text;
    }
}
