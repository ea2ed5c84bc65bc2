/*
 * Hosts an options button and a read-only "Mehr" link for an HTML form article, and checks whether
 * the form model holds the URLs needed for storing. Initialize must run first: it keeps the
 * article and form model that the options button later hands to FurtherFormOptionsForm. When that
 * dialog closes with OK, subscribers to NeedUpdatUI are told, and then the control refreshes its
 * own UI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm
{
    public class MoreInformationControl : DevExpressXtraUserControlBase
    {
        #region ------------------ Felder, Konstruktoren

        /// <summary>
        /// Stays null until Initialize runs; IsValidToStore reports false while it is null.
        /// </summary>
        private HtmlFormModel _formModel;
        private WebArticle _article;
        private MySimpleButton buttonFurtherOptions;
        private IContainer components = null;

        public MoreInformationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores both references before filling lists and refreshing, so that both steps see the
        /// new article and model.
        /// </summary>
        public void Initialize(WebArticle article, HtmlFormModel formModel)
        {
            this._article = article;
            this._formModel = formModel;
            this.InitiallyFillLists();
            this.PerformUpdateUI(null);
        }
        #endregion

        public event EventHandler NeedUpdatUI;
        /// <summary>
        /// Raises NeedUpdatUI first and then refreshes this control, so a parent that changes
        /// shared state can act before this control redraws.
        /// </summary>
        void notifyNeedUpdateUI()
        {
            // Copying the delegate to a local means the null check and the call use the same
            // invocation list, even if a handler unsubscribes in between.
            var needUpdatUI = NeedUpdatUI;

            if (needUpdatUI != null) needUpdatUI(this, EventArgs.Empty);
            this.PerformUpdateUI(null);
        }

        #region ------- private
        /// <summary>
        /// The dialog is modal with this control as owner, and the using block disposes it on every
        /// exit path.
        /// </summary>
        void buttonFurtherOptions_Click(object sender, EventArgs e)
        {
            using (FurtherFormOptionsForm frm = new FurtherFormOptionsForm())
            {
                frm.Initialize(this._article, this._formModel);

                // Cancel or closing the dialog in another way leaves everything untouched; only OK
                // triggers notification.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.notifyNeedUpdateUI();
                }
            }
        }
        #endregion

        /// <summary>
        /// A zero margin lets a parent layout place this control flush against its neighbours.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get
            {
                return new Padding(0, 0, 0, 0);
            }
        }

        #region ------- public

        public NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit MoreLinkEdit { get; set; }

        #endregion

        void MoreInformationControl_Load(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// Returns true only when a model is set and its action, success and error URLs each
        /// contain something other than whitespace.
        /// </summary>
        public bool IsValidToStore()
        {
            bool isValid = (this._formModel != null);
            // The && short-circuits, so a null model never reaches this property access.
            isValid = isValid && !string.IsNullOrWhiteSpace(this._formModel.ActionUrl);
            isValid = isValid && !string.IsNullOrWhiteSpace(this._formModel.SuccessPageUrl);
            isValid = isValid && !string.IsNullOrWhiteSpace(this._formModel.ErrorPageUrl);

            return isValid;
        }

        public void HideRssCheckEdit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MoreLinkEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.buttonFurtherOptions = new MySimpleButton();
            ((ISupportInitialize)(this.MoreLinkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // MoreLinkEdit
            // 
            this.MoreLinkEdit.AllowAutoWidth = true;
            this.MoreLinkEdit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.MoreLinkEdit.CausesValidation = false;
            this.MoreLinkEdit.EditValue = "Mehr";
            this.MoreLinkEdit.HoverColor = Color.Empty;
            this.MoreLinkEdit.Location = new Point(421, 2);
            this.MoreLinkEdit.Name = "MoreLinkEdit";
            this.MoreLinkEdit.Properties.AllowFocused = false;
            this.MoreLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
            this.MoreLinkEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.MoreLinkEdit.Properties.Appearance.ForeColor = Color.FromArgb(0, 110, 195);
            this.MoreLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.MoreLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.MoreLinkEdit.Properties.Appearance.Options.UseForeColor = true;
            this.MoreLinkEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.MoreLinkEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.MoreLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MoreLinkEdit.Properties.ReadOnly = true;
            this.MoreLinkEdit.Size = new Size(41, 24);
            this.MoreLinkEdit.TabIndex = 2;
            // 
            // buttonFurtherOptions
            // 
            this.buttonFurtherOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonFurtherOptions.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonFurtherOptions.Appearance.Options.UseFont = true;
            this.buttonFurtherOptions.InternalCaptionOffset = new Point(0, 0);
            this.buttonFurtherOptions.InternalImageOffset = new Point(0, 0);
            this.buttonFurtherOptions.Location = new Point(0, 0);
            this.buttonFurtherOptions.Name = "buttonFurtherOptions";
            this.buttonFurtherOptions.Size = new Size(93, 26);
            this.buttonFurtherOptions.TabIndex = 0;
            this.buttonFurtherOptions.Text = "Optionen";
            this.buttonFurtherOptions.WantDrawFocusRectangle = true;
            this.buttonFurtherOptions.Click += new EventHandler(this.buttonFurtherOptions_Click);
            // 
            // MoreInformationControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new SizeF(8F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonFurtherOptions);
            this.Controls.Add(this.MoreLinkEdit);
            this.Name = "MoreInformationControl";
            this.Size = new Size(462, 28);
            this.Load += new EventHandler(this.MoreInformationControl_Load);
            ((ISupportInitialize)(this.MoreLinkEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
