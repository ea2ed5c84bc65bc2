/*
 * Declares a font-family type editor that adds no members to UITypeEditorBase.
 */
using NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Basics;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerFontFamilyEditor : UITypeEditorBase
	{
    }
}
