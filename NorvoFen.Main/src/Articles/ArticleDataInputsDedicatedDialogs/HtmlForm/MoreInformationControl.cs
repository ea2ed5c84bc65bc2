/*
 * A strip with an options button, an inherit check box and a read-only "more" link lets the user
 * edit an HTML form's settings for a web article. Callers hand in the article and form model
 * through Initialize; the options button passes both to a modal dialog, and an OK result raises
 * NeedUpdatUI before the control refreshes itself. IsValidToStore decides whether the model has
 * all three required URLs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomGridLookUpEdit;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm
{
    public class MoreInformationControl : DevExpressXtraUserControlBase
    {
        #region Fields (4)

        HtmlFormModel _formModel = null;

        private WebArticle _article;

        private IContainer components;

        private MySimpleButton buttonFurtherOptions;

        #endregion Fields (4)

        #region Constructors (1)
        public MoreInformationControl()
        {
            InitializeComponent();
        }
        #endregion Constructors (1)

        #region Private methods (8)

        /// <summary>
        /// Both references must be stored before the two calls below, which run after them.
        /// </summary>
        public void Initialize(WebArticle article, HtmlFormModel formModel)
        {
            _article = article;
        	_formModel = formModel;

            InitiallyFillLists();
            PerformUpdateUI();
        }


        public event EventHandler NeedUpdatUI;
        /// <summary>
        /// Raises the event first so subscribers react before this control refreshes its own
        /// display.
        /// </summary>
        void notifyNeedUpdateUI()
        {
            if (NeedUpdatUI != null)
                NeedUpdatUI(this, EventArgs.Empty);

            PerformUpdateUI();
        }

        private void buttonFurtherOptions_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes. The dialog gets the same
            // article and model references held here.
            using (FurtherFormOptionsForm ffo = new FurtherFormOptionsForm())
            {
                ffo.Initialize(_article, _formModel);
                if (ffo.ShowDialog(this) == DialogResult.OK)
                {
                    notifyNeedUpdateUI();
                }
            }
        }

        /// <summary>
        /// A zero margin lets the strip sit flush inside its host's layout.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 0, 0, 0); }
        }

        /// <summary>
        /// Hidden from the designer and property grid, and never serialized; InitializeComponent is
        /// the only code here that assigns it.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MyCheckEdit InheritCheckEdit { get; private set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MyHyperLinkEdit MoreLinkEdit { get; private set; }

        public void NotifyUnghost()
        {
            InheritCheckEdit.Checked = false;
        }

        /// <summary>
        /// Refreshes the display on Load too, alongside the refreshes after Initialize and after a
        /// dialog closes with OK.
        /// </summary>
        void MoreInformationControl_Load(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        public bool IsValidToStore()
        {
            // The && chain short-circuits, so a null model returns false before any URL is read. A
            // blank URL such as "   " also returns false.
            bool valid = (_formModel != null);
            valid = valid && !string.IsNullOrWhiteSpace(_formModel.ActionUrl);
            valid = valid && !string.IsNullOrWhiteSpace(_formModel.SuccessPageUrl);
            valid = valid && !string.IsNullOrWhiteSpace(_formModel.ErrorPageUrl);
            return valid;
        }

        public void HideRssCheckEdit()
        {
        }
        #endregion Private methods (8)

        #region Dispose (1)
        protected override void Dispose(bool disposing)
        {
            // Only container-held components are disposed here; the base call handles child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose (1)

        #region Component Designer generated code (1)
        private void InitializeComponent()
        {
            this.MoreLinkEdit = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.buttonFurtherOptions = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.InheritCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.MoreLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InheritCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // MoreLinkEdit
            // 
            this.MoreLinkEdit.AllowAutoWidth = true;
            this.MoreLinkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoreLinkEdit.CausesValidation = false;
            this.MoreLinkEdit.EditValue = "Mehr";
            this.MoreLinkEdit.HoverColor = System.Drawing.Color.Empty;
            this.MoreLinkEdit.Location = new System.Drawing.Point(421, 2);
            this.MoreLinkEdit.Name = "MoreLinkEdit";
            this.MoreLinkEdit.Properties.AllowFocused = false;
            this.MoreLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.MoreLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MoreLinkEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(195)))));
            this.MoreLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.MoreLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.MoreLinkEdit.Properties.Appearance.Options.UseForeColor = true;
            this.MoreLinkEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.MoreLinkEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.MoreLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MoreLinkEdit.Properties.ReadOnly = true;
            this.MoreLinkEdit.Size = new System.Drawing.Size(41, 24);
            this.MoreLinkEdit.TabIndex = 2;
            // 
            // buttonFurtherOptions
            // 
            this.buttonFurtherOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonFurtherOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonFurtherOptions.Appearance.Options.UseFont = true;
            this.buttonFurtherOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonFurtherOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonFurtherOptions.Location = new System.Drawing.Point(0, 0);
            this.buttonFurtherOptions.Name = "buttonFurtherOptions";
            this.buttonFurtherOptions.Size = new System.Drawing.Size(93, 28);
            this.buttonFurtherOptions.TabIndex = 0;
            this.buttonFurtherOptions.Text = "Optionen";
            this.buttonFurtherOptions.WantDrawFocusRectangle = true;
            this.buttonFurtherOptions.Click += new System.EventHandler(this.buttonFurtherOptions_Click);
            // 
            // InheritCheckEdit
            // 
            this.InheritCheckEdit.Location = new System.Drawing.Point(112, 5);
            this.InheritCheckEdit.Name = "InheritCheckEdit";
            this.InheritCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.InheritCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.InheritCheckEdit.Properties.AutoWidth = true;
            this.InheritCheckEdit.Properties.Caption = "<INHERIT>";
            this.InheritCheckEdit.Size = new System.Drawing.Size(93, 19);
            this.InheritCheckEdit.TabIndex = 1;
            // 
            // MoreInformationControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.InheritCheckEdit);
            this.Controls.Add(this.buttonFurtherOptions);
            this.Controls.Add(this.MoreLinkEdit);
            this.Name = "MoreInformationControl";
            this.Size = new System.Drawing.Size(462, 28);
            this.Load += new System.EventHandler(this.MoreInformationControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MoreLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InheritCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code (1)
    }
}
