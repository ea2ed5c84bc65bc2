/*
 * Describes the single-select combo box's settings and registers it in the editor registry under a
 * fixed name. The registration pairs the control type, this settings type, the stock combo
 * view-info type and a button-edit painter. Outside design mode it supplies a border-skinned view
 * info tied to the owning control, and its item list uses a custom collection type.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomComboBoxEdit
{
  [UserRepositoryItem("Register")]
  public class RepositoryItemMyComboBoxEdit : RepositoryItemComboBox
  {
    internal const string EditorName = "MyComboBoxEdit";

    /// <summary>
    /// In design mode the stock view info is returned. Otherwise OwnerEdit must implement
    /// IMyBorderSkinInfoProvider, or the cast throws InvalidCastException.
    /// </summary>
    public override BaseEditViewInfo CreateViewInfo()
    {
      if( DesignModeHelper.IsDesignMode )
      {
        return base.CreateViewInfo();
      }
      return new MyComboBoxEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
    }

    /// <summary>
    /// Runs once before the type is first used, so the editor name is registered before any
    /// instance exists.
    /// </summary>
    static RepositoryItemMyComboBoxEdit()
    {
      Register();
    }

    public RepositoryItemMyComboBoxEdit()
    {
    }

    public static void Register()
    {
      EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
          typeof( MyComboBoxEdit ),
          typeof( RepositoryItemMyComboBoxEdit ),
          typeof( ComboBoxViewInfo ),
          new ButtonEditPainter(), true, null));
    }

    public override string EditorTypeName
    {
      get
      {
        return EditorName;
      }
    }

    protected override ComboBoxItemCollection CreateItemCollection()
    {
      return new MyComboBoxItemCollection(this);
    }
  }
}
