using EltaTor.Tools.Storage;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors
{
    /// <summary>
    /// What the property grid's value editors (<see cref="SingleEditors.UITypeEditorBase"/>) read
    /// from the layout editor they work in.
    /// </summary>
    public interface IAnotherLayoutEditor
    {
        WebProject Project { get; }

        /// <summary>Which web fonts the project's layouts use.</summary>
        IPersistentPairStorage WebFontUsageStorage { get; }
    }
}
