/*
 * Replaces the stock skin drawing of an image combo box's list items with elements from the active
 * skin whose names carry a "Zeta" prefix, and registers the custom editor in the DevExpress editor
 * registry. The repository item ties the parts together. Its static constructor registers the
 * editor, CreateViewInfo hands out the custom view info, and it also supplies its own item
 * collection and group row painter. In design mode the painter and the view info fall back to the
 * stock behavior.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using ZetaLongPaths;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit {
  /// <summary>
  /// Image list box painter.
  /// </summary>
  public class MyPopupImageListBoxSkinItemPainter : PopupImageListBoxSkinItemPainter {
    /// <summary>
    /// Returns skin parameters.
    /// </summary>
    /// <param name="viewInfo">ViewInfo</param>
    /// <returns>skin entry</returns>
    protected override DevExpress.Skins.SkinElement GetSkinElement(DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo viewInfo) {
      // In design mode the stock element is returned, so the designer never looks up the prefixed
      // skin elements.
      if(DesignModeHelper.IsDesignMode) return base.GetSkinElement(viewInfo);

      DevExpress.Skins.SkinElement skinElementOriginal = base.GetSkinElement(viewInfo);
      // The base element's name picks the replacement. A base element named Item would be looked
      // up as ZetaItem in the active skin, so the skin must define a prefixed twin for every
      // element the base painter may return.
      string elementKeyName = "Zeta" + skinElementOriginal.ElementName;
      return DevExpress.Skins.CommonSkins.GetSkin((DevExpress.Skins.ISkinProvider)viewInfo.LookAndFeel.ActiveLookAndFeel)[elementKeyName];
    }
  } // class MyPopupImageListBoxSkinItemPainter

  /// <summary>
  /// Represents repository an item for the CustomImageComboBoxEdit control.
  /// </summary>
  [UserRepositoryItem("Register")]
  public class RepositoryItemMyImageComboBoxEdit : RepositoryItemImageComboBox {
    
    /// <summary>
    /// One value serves as both EditorTypeName and the name in the registry entry, so the two
    /// always match.
    /// </summary>
    internal const string EditorName = "MyImageComboBoxEdit";

    /// <summary>
    /// ViewInfo für diesen TextEdit erzeugen
    /// </summary>
    /// <returns>ViewInfo</returns>
    public override BaseEditViewInfo CreateViewInfo() {
      if(DesignModeHelper.IsDesignMode) return base.CreateViewInfo();

      // OwnerEdit is cast directly, so an owning editor that does not implement
      // IMyBorderSkinInfoProvider throws InvalidCastException here, and a null owner is passed on
      // as null.
      return new MyImageComboBoxEditViewInfo(this, (IMyBorderSkinInfoProvider)this.OwnerEdit);
    } // CreateViewInfo

    static RepositoryItemMyImageComboBoxEdit() {
      // Runs once, before the type is first used, so registration happens without an explicit
      // call.
      Register();
    } // static RepositoryItemMyImageComboBoxEdit

    /// <summary>
    /// To register.
    /// </summary>
    public static void Register() {
      // Each call adds one new EditorClassInfo entry to the default registry, which pairs the
      // editor name with the editor, repository item, view info and painter types.
      EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
        EditorName, typeof(MyImageComboBoxEdit),
        typeof(RepositoryItemMyImageComboBoxEdit),
        typeof(MyImageComboBoxEditViewInfo),
        new MyImageComboBoxEditPainter(), true, null));
    } // Register

    /// <summary>
    /// Gets the name of the editor.
    /// </summary>
    public override string EditorTypeName {
      get { return EditorName; }
    } // EditorTypeName

    /// <summary>
    /// Creates an item collection for the current ImageComboBoxEdit's Properties.
    /// </summary>
    /// <returns></returns>
    protected override ComboBoxItemCollection CreateItemCollection() {
      // Items added through Properties.Items are stored in the custom collection type.
      return new MyImageComboBoxItemCollection(this);
    } // CreateItemCollection

    /// <summary>
    /// Returns a string representation of the value of the item in the item list at the specified index.
    /// </summary>
    /// <param name="editValue">Value of the edit.</param>
    /// <returns>string value</returns>
    public override string GetDisplayText(object editValue) {
      return base.GetDisplayText(editValue);
    } // GetDisplayText

    /// <summary>
    /// Gets a display text value.
    /// </summary>
    /// <param name="format">The format.</param>
    /// <param name="editValue">The edit value.</param>
    /// <returns>string value</returns>
    public override string GetDisplayText(DevExpress.Utils.FormatInfo format, object editValue) {
      return base.GetDisplayText(format, editValue);
    } // GetDisplayText

    /// <summary>
    /// Gets a item painter.
    /// </summary>
    /// <returns>item painter</returns>
    public override BaseEditorGroupRowPainter CreateGroupPainter() {
      // A new group row painter is created on every call.
      return new MyImageComboBoxEditorGroupRowPainter();
    } // CreateGroupPainter
  } // RepositoryItemMyImageComboBoxEdit
} // namespace SolsaRel.Skinning.CustomImageComboBoxEdit
