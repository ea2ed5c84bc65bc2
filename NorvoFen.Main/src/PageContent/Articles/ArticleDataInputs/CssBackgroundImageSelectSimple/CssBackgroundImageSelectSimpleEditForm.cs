/*
 * Shows a modal dialog that edits one background-image setting of an article field and hands the
 * chosen model back to the caller. The static helper puts the incoming model into a
 * StringObjectDictionary, gives it to the form, shows the form and reads the model back only when
 * the dialog ends with OK. Edits flow from the embedded content control through SetInformation's
 * callback to the caller's valueChanged while the dialog is still open. SetInformation must run
 * before ShowDialog, because it rewires the buttons and fills the content control that Load later
 * displays.
 */
#region

using System;
using System.Windows.Forms;

using DevExpress.XtraEditors; 

using NorvoFen.ExtendedControls;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImageSimple;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
#endregion

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple
{
    public static class CssBackgroundImageSelectHelper
    {
        /// <summary>
        /// Returns the edited model on OK, otherwise null; the form is disposed by the using block
        /// only after GetModel has read it.
        /// </summary>
        public static CssBackgroundImageSelectSimpleModel DoSelectCssBackgroundImageWithDialog(IWin32Window owner, String fieldName, CssBackgroundImageSelectSimpleModel data, IArticleStyleLike style, Boolean isNew,
            System.Drawing.Point? recommendedPosition = null,
            Action<CssBackgroundImageSelectSimpleModel> valueChanged = null)
        {
            // The content control takes its input as a dictionary keyed by field name, so the
            // model is put into one first.
            StringObjectDictionary stringObjectDictionary = new();
            CssBackgroundImageSelectSimpleController.PutModel(stringObjectDictionary, fieldName, data, null);
            using CssBackgroundImageSelectSimpleEditForm myXtraForm = new()
            {
                RecommendedPosition = recommendedPosition
            };

            // The helper always passes false for haveCancelButton, so the dialog opens with a
            // single close button, and closing through the title bar is turned into OK in
            // FormClosing.
            myXtraForm.SetInformation(stringObjectDictionary, fieldName, style, isNew, null, supressValueChangedOnInFormChanges =>
            {
                // valueChanged is optional; the null-conditional call lets callers omit live
                // notifications.
                valueChanged?.Invoke(supressValueChangedOnInFormChanges);
            }, false);
            
            if (myXtraForm.ShowDialog(owner) == DialogResult.OK)
            {
                return myXtraForm.GetModel();
            }
            else
            {
                return null;
            }
        }
    }

    public class CssBackgroundImageSelectSimpleEditForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Read in FormClosing to decide whether a Cancel result must be turned into OK.
        /// </summary>
        private Boolean _haveCancelButton;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton CmdCancel;
        private MySimpleButton CmdOK;
        private FormTopHorizontalLine formTopHorizontalLine;
        private CssBackgroundImageSelectSimpleUserControlContentControl cssBackgroundImageSelectSimpleUserControlContentControl1;
        private MyPanelControl panel1;
        private System.ComponentModel.IContainer components = null;

        public CssBackgroundImageSelectSimpleEditForm()
        {
            InitializeComponent();
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }
        }

        /// <summary>
        /// Without a cancel button, the cancel button becomes both the Accept and the Cancel button
        /// and returns OK, so Enter, Escape and a click all confirm, while the OK button is hidden.
        /// </summary>
        public void SetInformation(StringObjectDictionary values, String fieldName, IArticleStyleLike style, Boolean isNew, ISimpleLiveNameValueStorage storage, Action<CssBackgroundImageSelectSimpleModel> valueChanged, bool haveCancelButton)
        {
            cssBackgroundImageSelectSimpleUserControlContentControl1.SetInformation(values, fieldName, style, isNew, storage, false, value =>
            {
                valueChanged?.Invoke(value);
            });
            _haveCancelButton = haveCancelButton;

            if (!haveCancelButton)
            {
                CancelButton = CmdCancel;
                this.AcceptButton = CmdCancel;
                CmdOK.Visible = false;
                CmdCancel.Text = "Schließen";
                CmdCancel.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Reads the current state straight from the content control, so it must be called before
        /// the form is disposed.
        /// </summary>
        public CssBackgroundImageSelectSimpleModel GetModel()
        {
            return cssBackgroundImageSelectSimpleUserControlContentControl1.GetModel();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips all work in the designer, while the application is exiting, or when the update
            // controller filters out this update.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // set enable
                var enableRecord = true;

                CmdOK.Enabled = enableRecord;
            }
        }
        
        #region Form

        /// <summary>
        /// Positions the form before filling controls so it appears in place, then refreshes
        /// enabled states once the data is loaded.
        /// </summary>
        private void CssBackgroundImageSelectSimpleEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                CheckDoPositionAtRecommendedPositionOrCenterToParent();

                InitiallyFillLists();
                FillItemToControls();

                PerformUpdateUI();
            }
        }

        #endregion

        #region Commands

        private void CmdOK_Click(object sender, EventArgs e)
        {
            doStore();
        }

        private void doStore()
        {
        }

        /// <summary>
        /// Closing through the title bar gives Cancel even without a cancel button, so that result
        /// is replaced with OK and the caller keeps the live changes.
        /// </summary>
        private void CssBackgroundImageSelectEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_haveCancelButton && DialogResult == DialogResult.Cancel)
            {
                doStore();
                DialogResult = DialogResult.OK; // to signal to the caller that we shall do something
            }
        }

        #endregion Commands

        #region Component Designer generated code

        /// <summary>
        /// Disposes designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The default layout has both buttons, with OK as the Accept button; SetInformation
        /// changes this when no cancel button is wanted.
        /// </summary>
        private void InitializeComponent()
        {
            this.cssBackgroundImageSelectSimpleUserControlContentControl1 = new CssBackgroundImageSelectSimpleUserControlContentControl();
            this.formBottomPanel1 = new FormBottomPanel();
            this.CmdCancel = new MySimpleButton();
            this.CmdOK = new MySimpleButton();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            this.panel1 = new MyPanelControl();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cssBackgroundImageSelectSimpleUserControlContentControl1
            // 
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Options.UseBackColor = true;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Options.UseFont = true;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Options.UseForeColor = true;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.AutoScrollPositionX = 0;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.AutoScrollPositionY = 0;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Dock = DockStyle.Fill;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Location = new System.Drawing.Point(0, 0);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.MaximumSize = new System.Drawing.Size(744, 355);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.MinimumSize = new System.Drawing.Size(744, 355);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Name = "cssBackgroundImageSelectSimpleUserControlContentControl1";
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Padding = new Padding(16);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Size = new System.Drawing.Size(744, 355);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.TabIndex = 1;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 360);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(748, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdCancel.ImeMode = ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.Location = new System.Drawing.Point(634, 9);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(93, 26);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "ABBRECHEN";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.CmdOK.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.ImeMode = ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(535, 9);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 26);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new EventHandler(this.CmdOK_Click);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(748, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.cssBackgroundImageSelectSimpleUserControlContentControl1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(748, 359);
            this.panel1.TabIndex = 0;
            // 
            // CssBackgroundImageSelectSimpleEditForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(748, 404);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CssBackgroundImageSelectSimpleEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hintergrundbild";
            this.FormClosing += new FormClosingEventHandler(this.CssBackgroundImageSelectEditForm_FormClosing);
            this.Load += new EventHandler(this.CssBackgroundImageSelectSimpleEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Carries a single flag that tells handlers whether the edit counts as a major change.
    /// </summary>
    public class CssBackgroundImageSelectSimpleEditControlValueChangedEventArgs : EditControlValueChangedEventArgs
    {
        #region Construction

        public CssBackgroundImageSelectSimpleEditControlValueChangedEventArgs(Boolean somethingMajorChanged)
        {
            this.SomethingMajorChanged = somethingMajorChanged;
        }

        #endregion

        public Boolean SomethingMajorChanged { get; }

    }
}
