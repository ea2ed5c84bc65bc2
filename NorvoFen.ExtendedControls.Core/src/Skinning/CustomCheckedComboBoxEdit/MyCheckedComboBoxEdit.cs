/*
 * A skinned multi-select drop-down list whose repository item builds a bordered popup-container
 * view info, taking the owning editor as its border skin provider. The static constructor
 * registers the repository item under EditorName before any instance exists. On creation the
 * control applies the skin's dialog font and sets its height to the skin's single-line height. It
 * also reports MinimumSize changes through an event and lists the items that are currently
 * checked.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomCheckedComboBoxEdit {
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyCheckedComboBoxEdit : DevExpress.XtraEditors.CheckedComboBoxEdit, IMyBorderSkinInfoProvider {
        public MyBorderSkinInfo BorderSkinInfo { get; }

        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        protected override Padding DefaultMargin {
            get { return MyTextEdit.DefMargin; }
        }

        /// <summary>
        /// Unlike the single-select list, the height is only set once here and is not locked
        /// afterwards.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();

            this.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            Properties.AllowFocused = false;
            Properties.AutoHeight = false;

            Height = ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel;
        }

        static MyCheckedComboBoxEdit() {
            RepositoryItemMyCheckedComboBoxEdit.Register();
        }

        public MyCheckedComboBoxEdit() : this(MyBorderSkinInfo.Default) { }

        /// <summary>
        /// BorderSkinInfo must be set before the view info is rebuilt, because
        /// RepositoryItemMyCheckedComboBoxEdit.CreateViewInfo reads the owning editor as its border
        /// skin provider. If the skin info is empty, the base view info is kept.
        /// </summary>
        public MyCheckedComboBoxEdit(MyBorderSkinInfo skinInfo) {
            BorderSkinInfo = skinInfo;
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;

            if (DesignModeHelper.IsDesignMode) {
                // DevExpress auto supports regular comboboxes, let them do whatever they wants
                return;
            }
            
            if (!this.BorderSkinInfo.IsEmpty()) {
                ReflectionHelpers.SetField<BaseEditViewInfo>(this, "_viewInfo", Properties.CreateViewInfo());
            }
        }

        public override string EditorTypeName {
            get { return RepositoryItemMyCheckedComboBoxEdit.EditorName; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyCheckedComboBoxEdit Properties {
            get { return base.Properties as RepositoryItemMyCheckedComboBoxEdit; }
        }


        public event EventHandler MinimumSizeChanged;

        /// <summary>
        /// The event is raised after the new value has been stored, so handlers read the updated
        /// MinimumSize.
        /// </summary>
        public override Size MinimumSize {
            get { return base.MinimumSize; }
            set {
                base.MinimumSize = value;
                MinimumSizeChanged?.Invoke(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// The count is taken by building the full list of checked items on every call.
        /// </summary>
        public int GetCheckedItemCount() {
            return GetCheckedItems().Count;
        }

        /// <summary>
        /// Only items whose state is exactly Checked are collected; Indeterminate items are
        /// skipped. The result is a new list in item order and is empty when nothing is checked.
        /// </summary>
        public List<CheckedListBoxItem> GetCheckedItems() {
            List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();

            foreach (CheckedListBoxItem item in Properties.Items) {
                if (item.CheckState == System.Windows.Forms.CheckState.Checked) {
                    items.Add(item);
                }
            }
           
            return items;
        }
    }

    [UserRepositoryItem("Register")]
    public class RepositoryItemMyCheckedComboBoxEdit : RepositoryItemCheckedComboBoxEdit {
        internal const string EditorName = "MyCheckedComboBoxEdit";

        /// <summary>
        /// The cast of OwnerEdit throws InvalidCastException if the owner does not implement
        /// IMyBorderSkinInfoProvider, and a null owner is passed on as null.
        /// </summary>
        public override BaseEditViewInfo CreateViewInfo() {
            if (DesignModeHelper.IsDesignMode) {
                return base.CreateViewInfo();
            }

            return new MyPopupContainerEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
        }

        /// <summary>
        /// The editor is registered under EditorName, the same name that both EditorTypeName
        /// overrides return, so the editor class and this repository item are tied together.
        /// </summary>
        public static void Register() {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(MyCheckedComboBoxEdit), typeof(RepositoryItemMyCheckedComboBoxEdit), typeof(PopupContainerEditViewInfo), new ButtonEditPainter(), true, null));
        }

        public override string EditorTypeName {
            get { return EditorName; }
        }
    }

}
