/*
 * Dialog for a form article's further options: the success page, the error page and the script the
 * form posts to. Initialize supplies the article and the model. On Load, the script list is filled
 * from the article style's defaults, then the model's values are put into the controls. Only OK
 * writes them back. Script URLs are stored as URLs but shown by display name, translated both ways
 * through the same style list. Every change to the three inputs reruns DoUpdateUI, which enables
 * OK only when all three are filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EltaTor.Common;
using EltaTor.Common.Collections;
using ZetaLongPaths;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.OnClientSendingScript;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm
{
    public class FurtherFormOptionsForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Edited in place by FillControlsToItem, so after OK the caller sees the new values on the
        /// same instance it passed in.
        /// </summary>
        private HtmlFormModel _model;
        /// <summary>
        /// True while the manual script dialog is open, so the handler's own selection changes do
        /// not open the dialog again.
        /// </summary>
        private bool _ignoreChange;
        /// <summary>
        /// The one typed script currently in the list, or null if there is none. It prefills the
        /// dialog and is removed when a new typed script replaces it.
        /// </summary>
        private string _own;
        /// <summary>
        /// Supplies the style whose defaults give both the script list and the name-to-URL lookups.
        /// </summary>
        private WebArticle _article;

        private MyPanelControl panelControl1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private UrlEnterUserControl errorUrlControl;
        private UrlEnterUserControl successUrlControl;
        private MyLabelControl labelControl9;
        private MyComboBoxEdit scriptComboBox;
        private MyLabelControl labelControl1;
        private MyLabelControl labelControl4;
        private FormBottomPanel formBottomPanel1;
        private FormTopHorizontalLine formTopHorizontalLine;
        private IContainer components = null;

        public FurtherFormOptionsForm()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
            }
        }

        /// <summary>
        /// Must be called before the form is shown; loading reads the article style and the model.
        /// </summary>
        public void Initialize(WebArticle article, HtmlFormModel model)
        {
            _article = article;
            _model = model;
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // During design time, shutdown, or a filtered update, the button state is left as it
            // was.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
            {
            }
            else
            {
                base.DoUpdateUI(information);

                // Reads the entries straight from the URL controls, not from the model, so the OK
                // state follows unsaved edits.
                var successUrlEnterResult = successUrlControl.GetResult();
                var errorUrlEnterResult = errorUrlControl.GetResult();
                // OK needs both pages and a non-blank script. The OK handler writes back to the
                // model without further checks, so this is the only guard.
                buttonOK.Enabled = !string.IsNullOrEmpty(successUrlEnterResult.Url) &&
                                   !string.IsNullOrEmpty(errorUrlEnterResult.Url) &&
                                   scriptComboBox.Text.Trim().Length > 0;
            }
        }

        /// <summary>
        /// Called from Load before FillItemToControls. It reads _article, so Initialize must
        /// already have run.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // A set, so that style defaults sharing a display name appear only once; the reverse
            // lookup still takes the first match.
            HashSet<string> scripts = new HashSet<string>();

            var style = _article.ArticleStyle;
            // Only the display names (Item1) go into the list. The URLs (Item2) are looked up
            // again whenever a name is translated.
            foreach (MyTuple<string, string> t in StyleDefaultHelper.GetDefaultList(style, "_action_url_values"))
                scripts.Add(t.Item1);
            // Must be added last; the selection handler treats the final index as this entry.
            scripts.Add(Properties.Resources.AddMyOwn);

            // Clearing first means a second call rebuilds the list instead of appending to it.
            scriptComboBox.Properties.Items.Clear();
            foreach (var script in scripts)
                scriptComboBox.Properties.Items.Add(script);

            // When the project does not allow editing, the user can only pick from the list,
            // though a typed script can still be added through the "add my own" dialog.
            bool editable = ConvertHelper.ToBoolean(MainHost.Instance.Project.AttributeManager
                .GetGlobalAttribute("forms_want_edit_url", "", true, true));
            scriptComboBox.Properties.TextEditStyle = editable
                ? TextEditStyles.Standard
                : TextEditStyles.DisableTextEditor;
        }

        /// <summary>
        /// Both URL controls accept only pages or an external URL, with no target, nofollow or
        /// query-string entry. The model's stored target is still passed in and read back on save.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            successUrlControl.Initialize(new UrlEnterInformation
            {
                HasNoLinkButton = false,
                CanSelectPages = true,
                CanSelectArticles = false,
                CanSelectFileAssets = false,
                CanSelectImageAssets = false,
                CanSelectLinkAssets = false,
                CanEnterExternalUrl = true,
                CanEnterLinkTarget = false,
                CanEnterNoFollow = false,
                CanEnterAdditionalQueryString = false,
                CanEnterMoreHtmlAttributes = false,
                Url = _model.SuccessPageUrl,
                Target = _model.SuccessPageUrlTarget
            });
            errorUrlControl.Initialize(new UrlEnterInformation
            {
                HasNoLinkButton = false,
                CanSelectPages = true,
                CanSelectArticles = false,
                CanSelectFileAssets = false,
                CanSelectImageAssets = false,
                CanSelectLinkAssets = false,
                CanEnterExternalUrl = true,
                CanEnterLinkTarget = false,
                CanEnterNoFollow = false,
                CanEnterAdditionalQueryString = false,
                CanEnterMoreHtmlAttributes = false,
                Url = _model.ErrorPageUrl,
                Target = _model.ErrorPageUrlTarget
            });
            // FillControlsToItem translates this text back, so a style default round-trips from
            // URL to name and back to URL.
            scriptComboBox.Text = tryTranslateScriptUrlToUserReadableName(_model.ActionUrl);
        }


        /// <summary>
        /// Overwrites all five model properties every time, taking both URLs and targets from the
        /// controls and the script from the translated combo text.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            UrlEnterResult successUrlEnterResult = successUrlControl.GetResult();
            UrlEnterResult errorUrlEnterResult = errorUrlControl.GetResult();

            _model.SuccessPageUrl = successUrlEnterResult.Url;
            _model.SuccessPageUrlTarget = successUrlEnterResult.Target;
            _model.ErrorPageUrl = errorUrlEnterResult.Url;
            _model.ErrorPageUrlTarget = errorUrlEnterResult.Target;
            _model.ActionUrl = tryTranslateUserReadableNameToScriptUrl(scriptComboBox.Text);
        }

        /// <summary>
        /// If two defaults share a URL, FirstOrDefault shows the name of the first one.
        /// </summary>
        private string tryTranslateScriptUrlToUserReadableName(string url)
        {
            // Null or empty stays as it is, which leaves the combo text empty and keeps OK
            // disabled.
            if (string.IsNullOrEmpty(url))
                return url;

            var style = _article.ArticleStyle;
            // Maps a stored action URL back to its display name by case-insensitive match on the
            // URL column. A URL with no match is shown as is, so a typed script round-trips as its
            // own text.
            return
                StyleDefaultHelper.GetDefaultList(style, "_action_url_values")
                    .Where(i => url.EqualsNoCase(i.Item2))
                    .Select(i => i.Item1)
                    .FirstOrDefault() ?? url;
        }

        /// <summary>
        /// A typed script that equals a default's display name, ignoring case, is stored as that
        /// default's URL rather than as typed.
        /// </summary>
        private string tryTranslateUserReadableNameToScriptUrl(string userReadableName)
        {
            if (string.IsNullOrEmpty(userReadableName))
                return userReadableName;

            var style = _article.ArticleStyle;
            // Reverse of the mapping above: a display name matching a style default becomes its
            // URL; any other text, including a typed script, is stored unchanged.
            return
                StyleDefaultHelper.GetDefaultList(style, "_action_url_values")
                    .Where(i => userReadableName.EqualsNoCase(i.Item1))
                    .Select(i => i.Item2)
                    .FirstOrDefault() ?? userReadableName;
        }

        /// <summary>
        /// Setup runs here rather than in the constructor because Initialize is called between the
        /// two, and filling the lists needs _article.
        /// </summary>
        private void FurtherFormOptionsForm_Load(object sender, System.EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;

            CenterToParent();

            // Lists are filled before the controls, because the script text is set after the combo
            // items exist.
            InitiallyFillLists();
            FillItemToControls();

            // With the loaded values in place, this sets the initial enabled state of OK.
            PerformUpdateUI(null);
        }

        private void FurtherFormOptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// buttonOK's DialogResult closes the dialog after this handler, so the model is already
        /// written when the caller reads it.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Writes to the model only on OK; Cancel leaves the model untouched.
            FillControlsToItem();
        }

        /// <summary>
        /// Covers typing in the combo, which changes the text without changing the selected index.
        /// </summary>
        private void scriptComboBox_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void scriptComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Called before the guard so the OK button state also follows the changes made while
            // the flag is set.
            PerformUpdateUI(null);

            if (_ignoreChange)
                return;

            // The last item is always the "add my own" entry, since InitiallyFillLists adds it
            // after the style defaults and the typed scripts are inserted at index 0. Choosing it
            // opens the manual script dialog instead of keeping that entry as the script.
            if (scriptComboBox.SelectedIndex == scriptComboBox.Properties.Items.Count - 1)
            {
                // Set before the dialog and the SelectedIndex change below, so the re-entrant
                // SelectedIndexChanged event returns early instead of reopening the dialog.
                _ignoreChange = true;

                using (ManualFormScriptForm myForm = new ManualFormScriptForm())
                {
                    // Prefills the dialog with the previous typed script, so opening the dialog
                    // again edits that script.
                    myForm.Url = _own;

                    if (myForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only one typed script is kept in the list: the previous one is removed
                        // before the new one is inserted at the top.
                        if (!string.IsNullOrEmpty(_own))
                            scriptComboBox.Properties.Items.Remove(_own);
                        scriptComboBox.Properties.Items.Insert(0, myForm.Url);
                        _own = myForm.Url;
                    }

                    // Runs whether the user confirmed or cancelled, so the "add my own" entry
                    // never stays selected; on cancel this picks whatever item is first, which may
                    // be a style default.
                    scriptComboBox.SelectedIndex = 0;
                }

                _ignoreChange = false;
            }
        }

        /// <summary>
        /// Choosing or clearing either page can change whether OK is enabled, so each URL change
        /// reruns the check.
        /// </summary>
        private void successUrlControl_ValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void errorUrlControl_ValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Disposes the designer components. The child controls are disposed by the base form
        /// through its Controls collection.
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
        /// Designer layout: three rows at tops 16, 53 and 90, with labels at x 16 and inputs at x
        /// 99, 365 wide and stretching with the form. OK and Cancel become AcceptButton and
        /// CancelButton. This method also wires Load and the change handlers, so dropping a line
        /// here detaches that handler.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl1 = new MyPanelControl();
            errorUrlControl = new UrlEnterUserControl();
            successUrlControl = new UrlEnterUserControl();
            labelControl4 = new MyLabelControl();
            labelControl9 = new MyLabelControl();
            labelControl1 = new MyLabelControl();
            scriptComboBox = new MyComboBoxEdit();
            buttonCancel = new MySimpleButton();
            buttonOK = new MySimpleButton();
            formBottomPanel1 = new FormBottomPanel();
            formTopHorizontalLine = new FormTopHorizontalLine();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)scriptComboBox.Properties).BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(errorUrlControl);
            panelControl1.Controls.Add(successUrlControl);
            panelControl1.Controls.Add(labelControl4);
            panelControl1.Controls.Add(labelControl9);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(scriptComboBox);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(0, 1);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(16);
            panelControl1.Size = new Size(480, 137);
            panelControl1.TabIndex = 0;
            // 
            // errorUrlControl
            // 
            errorUrlControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            errorUrlControl.Appearance.BackColor = Color.Transparent;
            errorUrlControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            errorUrlControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            errorUrlControl.Appearance.Options.UseBackColor = true;
            errorUrlControl.Appearance.Options.UseFont = true;
            errorUrlControl.Appearance.Options.UseForeColor = true;
            errorUrlControl.AutoScrollPositionX = 0;
            errorUrlControl.AutoScrollPositionY = 0;
            errorUrlControl.CueText = "Klick zum URL auswählen";
            errorUrlControl.IsModified = true;
            errorUrlControl.Location = new Point(99, 53);
            errorUrlControl.Name = "errorUrlControl";
            errorUrlControl.Size = new Size(365, 30);
            errorUrlControl.TabIndex = 3;
            errorUrlControl.ValueChanged += errorUrlControl_ValueChanged;
            // 
            // successUrlControl
            // 
            successUrlControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            successUrlControl.Appearance.BackColor = Color.Transparent;
            successUrlControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            successUrlControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            successUrlControl.Appearance.Options.UseBackColor = true;
            successUrlControl.Appearance.Options.UseFont = true;
            successUrlControl.Appearance.Options.UseForeColor = true;
            successUrlControl.AutoScrollPositionX = 0;
            successUrlControl.AutoScrollPositionY = 0;
            successUrlControl.CueText = "Klick zum URL auswählen";
            successUrlControl.IsModified = true;
            successUrlControl.Location = new Point(99, 16);
            successUrlControl.Name = "successUrlControl";
            successUrlControl.Size = new Size(365, 30);
            successUrlControl.TabIndex = 1;
            successUrlControl.ValueChanged += successUrlControl_ValueChanged;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl4.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Appearance.Options.UseForeColor = true;
            labelControl4.IsGrayed = false;
            labelControl4.Location = new Point(16, 95);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(38, 19);
            labelControl4.TabIndex = 4;
            labelControl4.Text = "Skript:";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl9.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl9.Appearance.Options.UseFont = true;
            labelControl9.Appearance.Options.UseForeColor = true;
            labelControl9.IsGrayed = false;
            labelControl9.Location = new Point(16, 21);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new Size(75, 19);
            labelControl9.TabIndex = 0;
            labelControl9.Text = "Erfolgs-URL:";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.IsGrayed = false;
            labelControl1.Location = new Point(16, 58);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(71, 19);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Fehler-URL:";
            // 
            // scriptComboBox
            // 
            scriptComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            scriptComboBox.CueText = null;
            scriptComboBox.DisplayMember = null;
            scriptComboBox.Location = new Point(99, 90);
            scriptComboBox.Name = "scriptComboBox";
            scriptComboBox.Properties.AllowFocused = false;
            scriptComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            scriptComboBox.Properties.Appearance.Options.UseFont = true;
            scriptComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            scriptComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            scriptComboBox.Properties.AutoHeight = false;
            scriptComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            scriptComboBox.Properties.DropDownRows = 20;
            scriptComboBox.Properties.NullValuePrompt = null;
            scriptComboBox.Size = new Size(365, 30);
            scriptComboBox.TabIndex = 5;
            scriptComboBox.SelectedIndexChanged += scriptComboBox_SelectedIndexChanged;
            scriptComboBox.EditValueChanged += scriptComboBox_EditValueChanged;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(366, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 26);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(267, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 138);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(480, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new Size(480, 1);
            formTopHorizontalLine.TabIndex = 3;
            // 
            // FurtherFormOptionsForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(480, 182);
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FurtherFormOptionsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Formular-Optionen";
            FormClosing += FurtherFormOptionsForm_FormClosing;
            Load += FurtherFormOptionsForm_Load;
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)scriptComboBox.Properties).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
