/*
 * Shows a drop-down list of item template names for one WebArticle and exposes the chosen name as
 * the control's value. The list comes from MainHost.Current.WebProject.TemplateProjectsManager and
 * is loaded by checkFilled. checkFilled runs from the constructor, from InitiallyFillLists, and
 * before every read or write of the value. Value reads and writes go through ControlValue and the
 * private itemTemplateName property, which match names without regard to case. Selection and text
 * changes raise ValueChanged and refresh the UI; IsModified is only cleared when the list is
 * refilled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomComboBoxEdit;

namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs {
    [Designer(
        "System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"
        )]
    public class ItemTemplateSelectUserControl :
        SolsaRel.General.Base.DevExpressXtraUserControlBase,
        Zeta.EnterpriseLibrary.Windows.Common.IGetSetValue,
        IModifyAware
    {
        private IContainer components;
        private MyComboBoxEdit extendedComboBox1;

        /// <summary>
        /// The article whose template names fill the list, set once in the constructor.
        /// </summary>
        private readonly WebArticle _pageItem;

        /// <summary>
        /// Set on the first fill; together with an empty item list it decides whether checkFilled
        /// queries again.
        /// </summary>
        private bool _everFilled;
        private bool _isModified;

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.extendedComboBox1 = new MyComboBoxEdit();
            ((ISupportInitialize)(this.extendedComboBox1.Properties)).BeginInit();
            this.SuspendLayout();

            this.extendedComboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.extendedComboBox1.Location = new Point(0, 0);
            this.extendedComboBox1.Name = "extendedComboBox1";
            this.extendedComboBox1.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.extendedComboBox1.Properties.Appearance.Options.UseFont = true;
            this.extendedComboBox1.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.extendedComboBox1.Properties.DropDownRows = 20;
            this.extendedComboBox1.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.extendedComboBox1.Size = new Size(100, 24);
            this.extendedComboBox1.TabIndex = 0;
            this.extendedComboBox1.SelectedIndexChanged += new EventHandler(this.extendedComboBox1_SelectedIndexChanged);
            this.extendedComboBox1.TextChanged += new EventHandler(this.extendedComboBox1_TextUpdate);

            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.extendedComboBox1);
            this.MaximumSize = new Size(2048, 24);
            this.MinimumSize = new Size(100, 24);
            this.Name = "ItemTemplateSelectUserControl";
            this.Size = new Size(100, 24);
            this.Load += new EventHandler(this.ItemTemplateSelectUserControl_Load);
            ((ISupportInitialize)(this.extendedComboBox1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The page item must be stored before checkFilled runs, because it is passed to the
        /// template query.
        /// </summary>
        public ItemTemplateSelectUserControl(WebArticle pageItem) {
            InitializeComponent();

            this._pageItem = pageItem;

            this.checkFilled();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Size MaximumSize {
            // The stored maximum is ignored and the height always follows the combo box, so a
            // 24-pixel combo gives 4096 by 24.
            get { return new Size(4096, this.extendedComboBox1.Height); }
            set { base.MaximumSize = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Size MinimumSize {
            // Like MaximumSize, the set value is stored in the base but the getter always returns
            // 28 wide by the combo's height.
            get { return new Size(28, this.extendedComboBox1.Height); }
            set { base.MinimumSize = value; }
        }

        public override void InitiallyFillLists() {
            base.InitiallyFillLists();
            this.checkFilled();
        }

        private void checkFilled() {
            // If the query returned no names, the list stays empty and every later call queries
            // again.
            if (!this._everFilled || this.extendedComboBox1.Properties.Items.Count <= 0) {
                this._everFilled = true;
                // Clearing drops any current selection before the new names are added.
                this.extendedComboBox1.Properties.Items.Clear();
                string[] itms = MainHost.Current.WebProject.TemplateProjectsManager.GetIntersectItemTemplatesNames(this._pageItem);
                if (null != itms && itms.Length > 0) {
                    foreach (string itm in itms) {
                        this.extendedComboBox1.Properties.Items.Add(itm);
                    }
                }

                // A refill counts as unmodified, even if it happens during a value read or write.
                this._isModified = false;
            }
        }

        private string itemTemplateName {
            get {
                this.checkFilled();
                return this.extendedComboBox1.SelectedItem as string;
            }

            set {
                this.checkFilled();
                // Names match without regard to case, and the list's own spelling is selected, so
                // "default" selects an item "Default".
                if (!string.IsNullOrEmpty(value)) {
                    foreach (string val in this.extendedComboBox1.Properties.Items) {
                        if (string.Compare(value, val, true) == 0) {
                            this.extendedComboBox1.SelectedItem = val;
                            return;
                        }
                    }
                }

                // Reached for a null or empty value or a name not in the list; the selection is
                // cleared.
                this.extendedComboBox1.SelectedIndex = -1;
            }
        }

        #region IGetSetValue Members

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object ControlValue {
            get { return this.itemTemplateName; }

            // Any value that is not a string becomes null and so clears the selection.
            set { this.itemTemplateName = value as string; }
        }

        #endregion

        #region IModifyAware Members

        public bool IsModified {
            get { return this._isModified; }

            set { this._isModified = value; }
        }

        #endregion

        public event EventHandler ValueChanged;

        /// <summary>
        /// Listeners are notified before the UI refresh runs.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs args) {
            if (null != this.ValueChanged)
                this.ValueChanged(this, args);
            PerformUpdateUI(null);
        }

        private void extendedComboBox1_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.OnValueChanged(EventArgs.Empty);
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Bound to TextChanged, so text changes raise ValueChanged just as selection changes do.
        /// </summary>
        private void extendedComboBox1_TextUpdate(object sender, EventArgs e) {
            this.OnValueChanged(EventArgs.Empty);
            PerformUpdateUI(null);
        }

        private void ItemTemplateSelectUserControl_Load(object sender, System.EventArgs e) {
            // The UI refresh on load runs only at run time, not in the designer.
            if (!this.DesignMode) {
                this.PerformUpdateUI(null);
            }
        }
    }
}
