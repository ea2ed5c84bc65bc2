/*
 * Contract for a layout editor: it is initialized with LayoutEditorInformation and an
 * AllowMarkAsUnmodified value, then notified of loading, layout and variant changes, and switches
 * to it.
 */
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

#region Using


#endregion

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors
{
  internal interface ILayoutEditor
  {
    void Initialize(LayoutEditorInformation information, AllowMarkAsUnmodified allowMarkAsUnmodified, bool force = false);
    void Refresh();
    void NotifyLoaded(bool force);
    void NotifyLayoutChanged(LayoutEditorInformation information);
    void NotifyVariantChanged();
    void NotifyAfterSwitchTo();
    void SelectCategory(string category);

  }
}
