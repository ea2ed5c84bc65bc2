/*
 * Adds no members; its type name alone names its clipboard format.
 */
namespace NorvoFen.Main.Clipboard.Models
{
    public class ModelProducerParagraphsClipboard : ModelProducerClipboardBase
    {
    }
}
