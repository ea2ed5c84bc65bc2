using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

#region Using


#endregion

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors
{
  internal interface ILayoutEditor
  {
    void Initialize(LayoutEditorInformation information, AllowMarkAsUnmodified allowMarkAsUnmodified);
    void Refresh();
    void NotifyLoaded();
    void NotifyLayoutChanged(LayoutEditorInformation information);
    void NotifyVariantChanged();
    void NotifyBeforeSwitchAwayFrom(bool wantStore);
    void NotifyAfterSwitchTo();
    void SelectCategory(string category);

  }
}
