/*
 * Settings for the checked combo box, registered under its own editor name with the stock
 * popup-container view-info type and a button-edit painter. Outside design mode it returns a
 * popup-container view info that draws the owning control's border skin.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using SolsaRel.Skinning.CustomPopupContainer;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomCheckedComboBoxEdit
{
  [UserRepositoryItem("Register")]
  public class RepositoryItemMyCheckedComboBoxEdit : RepositoryItemCheckedComboBoxEdit
  {
    internal const string EditorName = "MyCheckedComboBoxEdit";

    /// <summary>
    /// Outside design mode OwnerEdit must implement IMyBorderSkinInfoProvider, or the cast throws.
    /// </summary>
    public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
    {
      if( DesignModeHelper.IsDesignMode )
      {
        return base.CreateViewInfo();
      }
      return new MyPopupContainerEditViewInfo( this, (IMyBorderSkinInfoProvider)OwnerEdit );
    }

    /// <summary>
    /// No static constructor here calls this method; MyCheckedComboBoxEdit's static constructor
    /// does.
    /// </summary>
    public static void Register()
    {
      EditorRegistrationInfo.Default.Editors.Add( new EditorClassInfo( EditorName,
          typeof( MyCheckedComboBoxEdit ),
          typeof( RepositoryItemMyCheckedComboBoxEdit ),
          typeof( DevExpress.XtraEditors.ViewInfo.PopupContainerEditViewInfo ),
          new ButtonEditPainter(), true, null ) );
    }

    public override string EditorTypeName
    {
      get
      {
        return EditorName;
      }
    }
  }
}
