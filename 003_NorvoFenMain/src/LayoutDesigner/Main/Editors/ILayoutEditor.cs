using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;

#region Using


#endregion

namespace NorvoFen.Main.LayoutDesigner.Main.Editors
{
  public interface ILayoutEditor
  {
    bool IsModified
    {
      get;
    }

    void Initialize(Layout layout, LayoutDesignerMainForm owningForm);
    void Refresh();
    void NotifyLoaded();
    void NotifyLayoutChanged(Layout layout);
    void NotifyClosing(bool wantStore);
    void NotifyBeforeSwitchAwayFrom(bool wantStore);
    void NotifyAfterSwitchTo();
    void MarkAsUnmodified();
    void ApplyFilter(string filter, bool immediately);
    void SelectCategory(string category, bool immediately);

  }
}
