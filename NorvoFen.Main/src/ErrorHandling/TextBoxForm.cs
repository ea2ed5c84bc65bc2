/*
 * Shows long read-only text in a skinned dialog whose size is kept between openings. The
 * constructor stores the text, zoom and details callback, and the text goes into the editor once
 * the control is created. Load restores the saved size, centres the dialog and shows the details
 * button only when a callback exists, and FormClosing saves the size again. Ctrl+C copies the
 * selection or all text, and Ctrl+Q quits only after Initialize(true).
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.UserInformation;
using JetBrains.Annotations;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;

namespace NorvoFen.Main.ErrorHandling
{
    public partial class TextBoxForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Kept until OnCreateControl puts it into the editor.
        /// </summary>
        private readonly string _text;
        /// <summary>
        /// Zero or less restores the saved state without a zoom suggestion.
        /// </summary>
        private readonly int _zoomPercentage;
        /// <summary>
        /// When null, the details button stays hidden.
        /// </summary>
        private readonly Func<string> _onNeedDetails;

        /// <summary>
        /// A null or empty title keeps the caption set by the designer.
        /// </summary>
        public TextBoxForm(string text, string title = null, int zoomPercentage = 0, Func<string> onNeedDetails = null)
        {
            InitializeComponent();
            _text = text;
            _zoomPercentage = zoomPercentage;
            _onNeedDetails = onNeedDetails;

            if (DesignModeHelper.IsDesignMode == false)
            {
                // Without Consolas, the designer's Segoe UI font stays.
                if (FontInstalledChecker.IsFontInstalled("Consolas"))
                    (textTextBox.Properties).Appearance.Font = new Font("Consolas", 10f);

                // Skin colours replace the designer colours at run time only.
                var dialogElementAppearanceInfos = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
                textTextBox.ForeColor = dialogElementAppearanceInfos.DialogElementTextColor;
                textTextBox.BackColor = dialogElementAppearanceInfos.TextBoxAppearanceInfos.TextEditBackgroundColor;
            }

            if (string.IsNullOrEmpty(title) == false)
            {
                Text = title;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Setting the text raises EditValueChanged, which runs PerformUpdateUI through
            // textBox1_TextChanged.
            textTextBox.Text = _text;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // These keys are handled before the editor sees them, so Ctrl+C always goes through
            // copyToClipboard.
            switch (keyData)
            {
                case Keys.C | Keys.Control:
                    copyToClipboard();
                    return true;
                case Keys.Q | Keys.Control:
                    // Ctrl+Q falls through to the base handling unless Initialize(true) was
                    // called.
                    if (_canQuit == false)
                        break;
                    ImmediateQuitter.DoQuit(this);
                    return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        private void copyToClipboard()
        {
            using (new WaitCursor(this, WaitCursorOption.OverrideAll))
            {
                // With nothing selected the whole text is copied, so Ctrl+C on an untouched dialog
                // copies everything.
                System.Windows.Forms.Clipboard.SetText((string.IsNullOrEmpty(textTextBox.SelectedText)) ? textTextBox.Text : textTextBox.SelectedText);
            }
        }

        private void TextBoxForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            // For example, 80 is passed as the suggested zoom percent, with the window ratio not
            // kept.
            if (_zoomPercentage > 0)
            {
                WinFormsPersistanceHelper.RestoreState(
                    MainHost.Instance.ApplicationLifetimeStorage,
                    this,
                    new RestoreInformation
                    {
                        SuggestZoomPercent = _zoomPercentage,
                        RespectWindowRatio = false
                    });
                // Centring runs after the restore, so the dialog ends up over its parent.
                CenterToParent();
            }
            else
            {
                WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
                CenterToParent();
            }

            if (_onNeedDetails != null)
                buttonOptions.Visible = true;

            // Leaves the caret at the start with nothing selected.
            textTextBox.SelectionStart = 0;
            textTextBox.SelectionLength = 0;
        }

        private void TextBoxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same storage as Load, so the next dialog opens with this size.
            WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
                textTextBox.SelectAll();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        [UsedImplicitly]
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            if (_onNeedDetails != null)
            {
                // The callback's text replaces the shown text, and hiding the button means it runs
                // at most once.
                textTextBox.Text = _onNeedDetails();
                textTextBox.Focus();
                textTextBox.SelectionStart = 0;
                textTextBox.SelectionLength = 0;
                buttonOptions.Visible = false;
            }
        }

        /// <summary>
        /// False until Initialize sets it.
        /// </summary>
        private bool _canQuit;

        /// <summary>
        /// Must be called before Ctrl+Q is pressed for quitting to work.
        /// </summary>
        public void Initialize(bool canQuit = false)
        {
            _canQuit = canQuit;
        }
    }
}
