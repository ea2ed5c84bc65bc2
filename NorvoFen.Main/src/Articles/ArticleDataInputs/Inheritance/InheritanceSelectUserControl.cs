/*
 * Presents one check box as an input whose value is its checked state. The constructor reads the
 * article to choose the caption and, when the article already has a source article, hides the box
 * and sets ShouldHide. Each toggle goes through CheckedChanged to OnValueChanged, which raises
 * ValueChanged and then calls PerformUpdateUI.
 */
namespace NorvoFen.Main.Articles.ArticleDataInputs.Inheritance {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;

    using EltaTor.WinForms.Common;

    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using NorvoFen.RuntimeGui.MiscControls;

    using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

    [Designer(typeof(MyButtonCustomerDesigner))]
    public partial class InheritanceSelectUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware {
        /// <summary>
        /// Uses the same margin as MyTextEdit.
        /// </summary>
        protected override Padding DefaultMargin {
            get {
                return MyTextEdit.DefMargin;
            }
        }

        public InheritanceSelectUserControl(WebArticle pageItem) {
            this.InitializeComponent();

            if (!this.DesignMode) {
                // A positive InheritedFromArticleID marks the article as inherited; zero or a
                // negative value gets the other caption.
                this.inheritanceCheckEdit.Text = pageItem.InheritedFromArticleID > 0 ? Resources.SR_ArticleInherit : Resources.SR_ArticleEntail;
                if (pageItem.InheritedFromArticleID > 0) {
                    this.inheritanceCheckEdit.Visible = false;
                    this.ShouldHide = true;
                }
            }
        }

        /// <summary>
        /// Only the constructor sets this, and only for an inherited article.
        /// </summary>
        public bool ShouldHide { get; private set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize {
            // Ignores the stored value: the height always follows the check edit (19 pixels as
            // designed), so the control never grows taller than the box.
            get {
                return new Size(4096, this.inheritanceCheckEdit.Height);
            }

            set {
                base.MaximumSize = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize {
            // The width floor is always 30 here, not the 100 stored by the designer.
            get {
                return new Size(30, this.inheritanceCheckEdit.Height);
            }

            set {
                base.MinimumSize = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object ControlValue {
            get {
                return this.inheritanceCheckEdit.Checked;
            }
            set {
                // Setting Checked to a new state fires CheckedChanged, so ValueChanged is raised
                // just as for a click.
                this.inheritanceCheckEdit.Checked = EltaTor.Common.ConvertHelper.ToBoolean(value);
            }
        }

        public bool IsModified { get; set; }

        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs args) {
            this.ValueChanged?.Invoke(this, args);

            this.PerformUpdateUI();
        }

        /// <summary>
        /// Skipped in the designer, so PerformUpdateUI runs only in the running app.
        /// </summary>
        private void ItemTemplateSelectUserControl_Load(object sender, EventArgs e) {
            if (this.DesignMode == false) {
                this.PerformUpdateUI();
            }
        }

        private void inheritanceCheckEdit_CheckedChanged(object sender, EventArgs e) {
            this.OnValueChanged(EventArgs.Empty);
            this.PerformUpdateUI();
        }
    }
}
