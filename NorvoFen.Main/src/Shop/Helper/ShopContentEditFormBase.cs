/*
 * Wraps one edit control in a shop dialog. The constructor builds a padded fill panel, a bottom
 * panel with the buttons and a top line. A subclass then calls SetContent with the control,
 * caption, client size and an optional store check. On Load the form restores its saved window
 * state, centres itself, fills lists and then values into the control, and refreshes the UI; each
 * refresh re-evaluates the store check to enable OK. OK copies the control's values back to the
 * item, and closing saves the window state again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using EltaTor.WinForms.Persistance;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;

namespace NorvoFen.Main.Shop.Helper
{
    /// <summary>
    /// A shop dialog around one edit control, laid out like the shop's other dialogs: the control
    /// fills the form above the bottom panel with OK and ABBRECHEN (or only SCHLIESSEN for a list
    /// that stores its changes at once). OK takes the values into the item and stays open when they
    /// are not valid.
    /// </summary>
    public class ShopContentEditFormBase : DevExpressXtraFormBase
    {
        private readonly MyPanelControl _panel;
        private readonly FormBottomPanel _bottomPanel;
        private readonly FormTopHorizontalLine _topLine;
        private readonly MySimpleButton _cmdOK;
        private readonly MySimpleButton _cmdCancel;
        /// <summary>
        /// Stays null until SetContent runs, so the fill overrides use ?. and do nothing before
        /// that.
        /// </summary>
        private DevExpressXtraUserControlBase _content;
        /// <summary>
        /// Null means close-only mode: OK is hidden and DoUpdateUI treats the check as always
        /// passing.
        /// </summary>
        private Func<bool> _canStore;
        private bool _contentFillsItself;

        public ShopContentEditFormBase()
        {
            _panel = new MyPanelControl();
            _bottomPanel = new FormBottomPanel();
            _topLine = new FormTopHorizontalLine();
            _cmdOK = new MySimpleButton();
            _cmdCancel = new MySimpleButton();

            ((ISupportInitialize)_panel).BeginInit();
            _panel.SuspendLayout();
            _bottomPanel.SuspendLayout();
            SuspendLayout();

            _panel.Appearance.BackColor = Color.Transparent;
            _panel.Appearance.Options.UseBackColor = true;
            _panel.BorderStyle = BorderStyles.NoBorder;
            _panel.Dock = DockStyle.Fill;
            // SetContent callers add 48 to the width and height of their control for this padding,
            // for example 540 + 48 in the single voucher form.
            _panel.Padding = new Padding(24);
            _panel.Name = "panel1";
            _panel.TabIndex = 0;

            _bottomPanel.Controls.Add(_cmdCancel);
            _bottomPanel.Controls.Add(_cmdOK);
            _bottomPanel.Dock = DockStyle.Bottom;
            _bottomPanel.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            _bottomPanel.Name = "formBottomPanel1";
            _bottomPanel.Size = new Size(496, 44);
            _bottomPanel.TabIndex = 1;

            _cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cmdCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            _cmdCancel.Appearance.Options.UseFont = true;
            _cmdCancel.DialogResult = DialogResult.Cancel;
            _cmdCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            _cmdCancel.Name = "CmdCancel";
            _cmdCancel.Size = new Size(93, 26);
            _cmdCancel.TabIndex = 1;
            _cmdCancel.Text = "ABBRECHEN";

            _cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cmdOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            _cmdOK.Appearance.Options.UseFont = true;
            _cmdOK.DialogResult = DialogResult.OK;
            _cmdOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            _cmdOK.Name = "CmdOK";
            _cmdOK.Size = new Size(93, 26);
            _cmdOK.TabIndex = 0;
            _cmdOK.Text = "OK";
            _cmdOK.Click += cmdOK_Click;

            _topLine.Dock = DockStyle.Top;
            _topLine.Name = "formTopHorizontalLine";
            _topLine.Size = new Size(496, 1);

            AcceptButton = _cmdOK;
            CancelButton = _cmdCancel;
            AutoScaleMode = AutoScaleMode.None;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseForeColor = true;
            // WinForms docks controls in reverse order of this collection, so the top line and
            // bottom panel, added later, claim their edges first and the fill panel takes what
            // remains.
            Controls.Add(_panel);
            Controls.Add(_bottomPanel);
            Controls.Add(_topLine);
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += shopContentEditForm_Load;
            FormClosing += shopContentEditForm_FormClosing;

            ((ISupportInitialize)_panel).EndInit();
            _panel.ResumeLayout(false);
            _bottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Puts the edit control into the dialog. Without <paramref name="canStore"/> the dialog only
        /// closes (its control stores each change itself).
        /// </summary>
        /// <param name="contentFillsItself">The control fills its lists and values when it loads (a list that stores each change at once).</param>
        protected void SetContent(DevExpressXtraUserControlBase content, string caption, Size clientSize, Func<bool> canStore, bool contentFillsItself = false)
        {
            _content = content;
            _canStore = canStore;
            _contentFillsItself = contentFillsItself;

            content.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            content.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            content.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            content.Appearance.Options.UseBackColor = true;
            content.Appearance.Options.UseFont = true;
            content.Appearance.Options.UseForeColor = true;
            content.Dock = DockStyle.Fill;
            // A change inside the control refreshes the whole form, which re-runs the store check
            // and updates OK.
            content.NeedUpdateUI += (sender, args) => PerformUpdateUI(null);
            _panel.Controls.Add(content);

            Text = caption;
            ClientSize = clientSize;
            // Taken after ClientSize so that it includes the border; the user can enlarge the
            // dialog but not shrink it below its initial size, e.g. a 620x480 client area plus
            // frame.
            MinimumSize = Size;

            if (canStore == null)
            {
                _cmdOK.Visible = false;
                _cmdCancel.Text = "SCHLIESSEN";
                // With OK hidden, Enter closes the dialog the same way as Escape.
                AcceptButton = _cmdCancel;
            }
            // Cancel sits 21 pixels from the right edge and OK 6 pixels left of it. For a 588-wide
            // panel: Cancel at 588 - 93 - 21 = 474, OK at 474 - 93 - 6 = 375. Both are anchored
            // bottom-right, so later resizing keeps this gap.
            _cmdCancel.Location = new Point(_bottomPanel.ClientSize.Width - _cmdCancel.Width - 21, 9);
            _cmdOK.Location = new Point(_cmdCancel.Left - _cmdOK.Width - 6, 9);
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // A control that fills itself on its own load is skipped here, so it is not filled
            // twice; FillControlsToItem below is always forwarded.
            if (!_contentFillsItself) _content?.InitiallyFillLists();
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            if (!_contentFillsItself) _content?.FillItemToControls();
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            _content?.FillControlsToItem();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips all work in the designer, while the application is exiting, or when
            // UuiController rejects this update.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                // Runs the store check on every processed refresh, so it must be cheap and free of
                // side effects.
                _cmdOK.Enabled = _canStore == null || _canStore();
            }
        }

        private void shopContentEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // The state is restored before centring, so the dialog always opens centred over
                // its parent at whatever size was stored.
                WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this);
                CenterToParent();
                // Lists are filled before values so that combo boxes already hold their entries
                // when the item's values are selected in them.
                InitiallyFillLists();
                FillItemToControls();
                // Sets OK's enabled state for the freshly loaded values.
                PerformUpdateUI(null);
            }
        }

        private void shopContentEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // Writes to the same storage that Load restores from, so the next opening of this
                // dialog reuses its size.
                WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The form's own override forwards this to the content control, which writes the
                // values into the item and may throw ValidationException.
                FillControlsToItem();
            }
            catch (ValidationException)
            {
                // The dialog stays open so that the input can be corrected.
                DialogResult = DialogResult.None;
                // A bare throw keeps the original stack trace of the validation failure.
                throw;
            }
        }
    }
}
