/*
 * Repository item that binds the styled dropdown to the DevExpress editor registry. It registers
 * the control, view info and painter under one name, and creates the custom view info, item
 * collection and group painter. CreateViewInfo passes the owning control as the border skin
 * provider, which links the view info back to the control's BorderSkinInfo.
 */
using DevExpress.Data.Mask;

using global::DevExpress.Utils;
using global::DevExpress.XtraEditors.Controls;
using global::DevExpress.XtraEditors.Drawing;
using global::DevExpress.XtraEditors.Repository;
using global::DevExpress.XtraEditors.ViewInfo;
using global::DevExpress.XtraEditors.Registrator;

using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;


// https://github.com/DevExpress/DevExpress.WindowsForms.Editors.CustomRepositoryItems/tree/master/CS
// Note, even when we have no new functionality, this exists on reminder, so it doesn't reset to a default editor.
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
{
    /// <summary>
    /// The attribute names the static method that registers this item.
    /// </summary>
    [UserRepositoryItem(nameof(Register))]
    public class RepositoryItemMyImageComboBoxEdit : RepositoryItemImageComboBox
    {
        /// <summary>
        /// Shared by Register and by the EditorTypeName of both this item and the control.
        /// </summary>
        internal const string EditorName = "MyImageComboBoxEdit";
        public override BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();

            // Hard cast: a null OwnerEdit passes null, which gives the view info the default
            // border, while a non-null owner that lacks the interface throws InvalidCastException.
            return new MyImageComboBoxEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
        }

        static RepositoryItemMyImageComboBoxEdit()
        {
            Register();
        }

        public static void Register()
        {
            // Ties the name to the control, the repository item, the view info type and one shared
            // painter instance.
            var info = new EditorClassInfo(EditorName, typeof(MyImageComboBoxEdit), typeof(RepositoryItemMyImageComboBoxEdit),
                                           typeof(MyImageComboBoxEditViewInfo), new MyImageComboBoxEditPainter(), true, null);
            EditorRegistrationInfo.Default.Editors.Add(info);
        }

        public override string EditorTypeName => EditorName;

        /// <summary>
        /// The custom collection makes display text follow the owner's DisplayMember.
        /// </summary>
        protected override ComboBoxItemCollection CreateItemCollection()
        {
            return new MyImageComboBoxItemCollection(this);
        }

        public override string GetDisplayText(object editValue)
        {
            return base.GetDisplayText(editValue);
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            return base.GetDisplayText(format, editValue);
        }


        public override DevExpress.XtraEditors.Drawing.BaseEditorGroupRowPainter CreateGroupPainter()
        {
            return new MyImageComboBoxEditorGroupRowPainter();
        }
    }
}
