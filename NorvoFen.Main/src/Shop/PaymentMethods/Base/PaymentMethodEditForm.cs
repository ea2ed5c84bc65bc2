/*
 * Puts a payment-method edit control, given from outside, into a fixed dialog: the control fills a
 * panel above a bottom bar with OK and ABBRECHEN, under a thin top line. The caller also supplies
 * two delegates, one that hands the control the method model and one that decides whether OK is
 * enabled. Initialize of the base class runs the first delegate through DoInitialize. On Load the
 * form fills the control's lists and values, then updates the UI. Each NeedUpdateUI of the control
 * re-runs DoUpdateUI, which enables or disables OK. OK writes the control's values into the model
 * and can then force a stored type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.PaymentMethods.Base
{
    /// <summary>
    /// The dialog of a payment method whose type has only an edit control (no dialog of its own):
    /// the control above OK and ABBRECHEN, like the invoice dialog.
    /// </summary>
    public class PaymentMethodEditForm : PaymentMethodEditFormBase
    {
        private readonly DevExpressXtraUserControlBase _editControl;
        private readonly Action<ShopPaymentMethodModel> _initializeControl;
        private readonly Func<bool> _canStore;
        /// <summary>
        /// When set, FillControlsToItem overrides the model's type and name after the control has
        /// written its values.
        /// </summary>
        private readonly ShopPaymentMethod? _storedType;
        private readonly MySimpleButton _cmdOK;

        /// <param name="storedType">The type the method keeps when the control is one of another type's (e.g. the manual payment edited like cash on delivery).</param>
        public PaymentMethodEditForm(string caption, DevExpressXtraUserControlBase editControl, Action<ShopPaymentMethodModel> initializeControl, Func<bool> canStore, ShopPaymentMethod? storedType = null)
        {
            _editControl = editControl;
            _initializeControl = initializeControl;
            _canStore = canStore;
            _storedType = storedType;

            var panel = new MyPanelControl();
            var bottomPanel = new FormBottomPanel();
            var cmdCancel = new MySimpleButton();
            _cmdOK = new MySimpleButton();
            var topLine = new FormTopHorizontalLine();
            ((ISupportInitialize)panel).BeginInit();
            panel.SuspendLayout();
            bottomPanel.SuspendLayout();
            SuspendLayout();

            panel.Appearance.BackColor = Color.Transparent;
            panel.Appearance.Options.UseBackColor = true;
            panel.BorderStyle = BorderStyles.NoBorder;
            panel.Controls.Add(editControl);
            panel.Dock = DockStyle.Fill;
            panel.Name = "panel1";
            panel.TabIndex = 0;

            editControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            editControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            editControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            editControl.Appearance.Options.UseBackColor = true;
            editControl.Appearance.Options.UseFont = true;
            editControl.Appearance.Options.UseForeColor = true;
            editControl.Dock = DockStyle.Fill;
            editControl.Padding = new Padding(24);
            editControl.TabIndex = 1;
            // The control's update requests reach the form's DoUpdateUI, which is where canStore
            // sets OK's state.
            editControl.NeedUpdateUI += (sender, args) => PerformUpdateUI(null);

            bottomPanel.Controls.Add(cmdCancel);
            bottomPanel.Controls.Add(_cmdOK);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            bottomPanel.Name = "formBottomPanel1";
            bottomPanel.Size = new Size(496, 44);
            bottomPanel.TabIndex = 1;

            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            cmdCancel.Appearance.Options.UseFont = true;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            // OK sits at x 283 and is 93 px wide, so it ends at 376, leaving a 6 px gap before
            // ABBRECHEN at 382.
            cmdCancel.Location = new Point(382, 9);
            cmdCancel.Name = "CmdCancel";
            cmdCancel.Size = new Size(93, 26);
            cmdCancel.TabIndex = 1;
            cmdCancel.Text = "ABBRECHEN";

            _cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cmdOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            _cmdOK.Appearance.Options.UseFont = true;
            _cmdOK.DialogResult = DialogResult.OK;
            _cmdOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            _cmdOK.Location = new Point(283, 9);
            _cmdOK.Name = "CmdOK";
            _cmdOK.Size = new Size(93, 26);
            _cmdOK.TabIndex = 0;
            _cmdOK.Text = "OK";
            _cmdOK.Click += cmdOK_Click;

            topLine.Dock = DockStyle.Top;
            topLine.Name = "formTopHorizontalLine";
            topLine.Size = new Size(496, 1);

            // Enter clicks OK and Escape clicks ABBRECHEN.
            AcceptButton = _cmdOK;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = cmdCancel;
            ClientSize = new Size(496, 577);
            // The filling panel is added first, so it stays in front in the z-order and is docked
            // last. That way it takes only the space the bottom bar and top line leave free.
            Controls.Add(panel);
            Controls.Add(bottomPanel);
            Controls.Add(topLine);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PaymentMethodEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = caption;
            Load += paymentMethodEditForm_Load;
            ((ISupportInitialize)panel).EndInit();
            panel.ResumeLayout(false);
            bottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Base Initialize calls this, so the model must be given before the form loads. Load fills
        /// the controls from it.
        /// </summary>
        public override void DoInitialize()
        {
            _initializeControl(Model);
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            _editControl.InitiallyFillLists();
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            _editControl.FillItemToControls();
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            _editControl.FillControlsToItem();

            if (_storedType != null)
            {
                Model.Type = _storedType.Value;
                // The name becomes the forced type's description, the same text the factory uses
                // as caption.
                Model.Name = Model.Type.GetEnumDescription(true);
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips updates in the designer, while the application exits, and whenever the
            // controller says this update is not to be processed.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                // The delegate is evaluated on every update, so OK follows the control's current
                // state.
                _cmdOK.Enabled = _canStore();
            }
        }

        private void paymentMethodEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // Lists are filled before the values, so FillItemToControls can select entries in
                // them. The final update sets OK's initial state.
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI(null);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (ValidationException)
            {
                // OK's DialogResult would close the dialog. Resetting it to None keeps the dialog
                // open after a failed validation, and the exception goes on to be handled further
                // up.
                DialogResult = DialogResult.None;
                throw;
            }
        }
    }
}
