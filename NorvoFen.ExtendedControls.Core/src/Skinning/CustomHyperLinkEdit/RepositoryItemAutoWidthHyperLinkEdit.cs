/*
 * Repository item that registers the auto-width hyperlink editor with the DevExpress editor
 * registry and gives each editor the custom view info outside design mode. Register adds one
 * EditorClassInfo that maps the editor name to the editor, repository item and view info types,
 * using the stock hyperlink painter. The UserRepositoryItem attribute names Register as the method
 * that does this.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  [UserRepositoryItem("Register")]
  public class RepositoryItemAutoWidthHyperLinkEdit : RepositoryItemHyperLinkEdit
  {
    internal const string EditorName = "AutoWidthHyperLinkEdit";

    public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
    {
      // In design mode the stock view info is returned, so the designer never builds the custom
      // button painter.
      if (DesignModeHelper.IsDesignMode)
      {
        return base.CreateViewInfo();
      }

      return new AutoWidthHyperLinkEditViewInfo(this);
    }

    public static void Register()
    {
      EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(AutoWidthHyperLinkEdit), typeof(RepositoryItemAutoWidthHyperLinkEdit), typeof(AutoWidthHyperLinkEditViewInfo), new HyperLinkEditPainter(), true));
    }

    public override string EditorTypeName
    {
      get
      {
        // This must equal the name passed to Register, because the registry resolves the editor's
        // types by this string.
        return EditorName;
      }
    }
  }
}
