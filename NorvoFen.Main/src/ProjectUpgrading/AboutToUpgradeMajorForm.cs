/*
 * Confirmation dialog shown before a project is converted. DoShowDialog either auto-confirms from
 * the autoConfirmUpgradeProject app setting, or builds the form, fills in the project name and
 * returns the dialog result plus the state of an ignore-validation-errors check box. That check
 * box starts hidden and appears only while Ctrl alone is held and the form is in the foreground.
 * keyTimer polls the keys on every tick, and the show/hide pair changes the form height by _delta
 * once per change, tracked by _wantShowCheck.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.Main.ProjectUpgrading
{
	public class AboutToUpgradeMajorForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Height the form gains when the check box appears: the check box bottom minus the label
		/// bottom, 153 - 117 = 36 with the designer layout; it stays 0 in design mode.
		/// </summary>
		readonly int _delta;
		bool _wantShowCheck = false;

		private FormBottomPanel formBottomPanel1;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonOK;
		private MyPanelControl panelControl1;
		private MyLabelControl myLabelControl1;
		private MyLabelBoldControl ProjectNameLabel;
		private MyLabelControl labelForName;
		private MyCheckEdit errorTolerantUpgradingForManufacturerCheckBox;
		private System.Windows.Forms.Timer keyTimer;
		private FormTopHorizontalLine formTopHorizontalLine;
		private System.ComponentModel.IContainer components = null;

		public AboutToUpgradeMajorForm()
		{
			this.InitializeComponent();
			if (DesignModeHelper.IsDesignMode == false)
			{
				_delta = errorTolerantUpgradingForManufacturerCheckBox.Bottom - myLabelControl1.Bottom;
			}
		}

		/// <summary>
		/// forceHidden runs here without the _wantShowCheck guard, so the form starts _delta pixels
		/// shorter than its designed height.
		/// </summary>
		void Initialize(string projectName)
		{
			ProjectNameLabel.Text = projectName;
			ProjectNameLabel.ToolTip = projectName;
			forceHidden();
		}

		private void AboutToUpgradeMajorForm_Load(object sender, EventArgs e)
		{
			this.CenterToParent();
		}

        public static DialogResult DoShowDialog(IWin32Window owner, string projectName, out bool errorTolerantUpgradingForManufacturer)
        {   
            // When the setting converts to true, no form is created and the caller gets OK with
            // error tolerance off.
            if (ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["autoConfirmUpgradeProject"]))
            {
                errorTolerantUpgradingForManufacturer = false;
                return DialogResult.OK;
            }
            else
            {
                using (var form = new AboutToUpgradeMajorForm())
                {
                    form.Initialize(projectName);
                    var result = form.ShowDialog(owner);
                    // Read before the form is disposed; the value holds even if the box was hidden
                    // again when the dialog closed.
                    errorTolerantUpgradingForManufacturer = form.errorTolerantUpgradingForManufacturerCheckBox.Checked;
                    return result;
                }
            }
        }

		private void AboutToUpgradeMajorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			PersistanceHelper.SaveValue("errorTolerantUpgradingForManufacturerCheckBox.Checked", errorTolerantUpgradingForManufacturerCheckBox.Checked);
		}

		private void keyTimer_Tick(object sender, EventArgs e)
		{
			// Equality rather than a flag test, so Ctrl combined with Shift or Alt counts as not
			// held and hides the box.
			if ((Control.ModifierKeys == Keys.Control) && IsForegroundWindow)
			{
				ensureCheckShown();
			}
			else
			{
				ensureCheckHidden();
			}
		}

		void ensureCheckShown()
		{
			if (_wantShowCheck)
				return;
			_wantShowCheck = true;
			this.errorTolerantUpgradingForManufacturerCheckBox.Visible = true;
			this.Height = this.Height + _delta;
		}

		void ensureCheckHidden()
		{
			if (_wantShowCheck == false)
				return;
			_wantShowCheck = false;
			forceHidden();
		}

		void forceHidden()
		{
			this.errorTolerantUpgradingForManufacturerCheckBox.Visible = false;
			this.Height = this.Height - _delta;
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
			this.components = new System.ComponentModel.Container();
			this.formBottomPanel1 = new FormBottomPanel();
			this.buttonCancel = new MySimpleButton();
			this.buttonOK = new MySimpleButton();
			this.panelControl1 = new MyPanelControl();
			this.errorTolerantUpgradingForManufacturerCheckBox = new MyCheckEdit();
			this.myLabelControl1 = new MyLabelControl();
			this.ProjectNameLabel = new MyLabelBoldControl();
			this.labelForName = new MyLabelControl();
			this.keyTimer = new System.Windows.Forms.Timer(this.components);
			this.formTopHorizontalLine = new FormTopHorizontalLine();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorTolerantUpgradingForManufacturerCheckBox.Properties)).BeginInit();
			this.SuspendLayout();

			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new Point(0, 177);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size(372, 44);
			this.formBottomPanel1.TabIndex = 0;

			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
			this.buttonCancel.InternalImageOffset = new Point(0, 0);
			this.buttonCancel.Location = new Point(258, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(93, 26);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "ABBRECHEN";
			this.buttonCancel.WantDrawFocusRectangle = true;

			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new Point(0, 0);
			this.buttonOK.InternalImageOffset = new Point(0, 0);
			this.buttonOK.Location = new Point(100, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(152, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "PROJEKT KONVERTIEREN";
			this.buttonOK.WantDrawFocusRectangle = true;

			this.panelControl1.Appearance.BackColor = Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.errorTolerantUpgradingForManufacturerCheckBox);
			this.panelControl1.Controls.Add(this.myLabelControl1);
			this.panelControl1.Controls.Add(this.ProjectNameLabel);
			this.panelControl1.Controls.Add(this.labelForName);
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Location = new Point(0, 1);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new Padding(24);
			this.panelControl1.Size = new Size(372, 176);
			this.panelControl1.TabIndex = 1;

			this.errorTolerantUpgradingForManufacturerCheckBox.Location = new Point(24, 134);
			this.errorTolerantUpgradingForManufacturerCheckBox.Name = "errorTolerantUpgradingForManufacturerCheckBox";
			this.errorTolerantUpgradingForManufacturerCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.errorTolerantUpgradingForManufacturerCheckBox.Properties.Appearance.Options.UseFont = true;
			this.errorTolerantUpgradingForManufacturerCheckBox.Properties.AutoWidth = true;
			this.errorTolerantUpgradingForManufacturerCheckBox.Properties.Caption = "Validierungsfehler ignorieren";
			this.errorTolerantUpgradingForManufacturerCheckBox.Size = new Size(198, 19);
			this.errorTolerantUpgradingForManufacturerCheckBox.TabIndex = 3;
			this.errorTolerantUpgradingForManufacturerCheckBox.Visible = false;

			this.myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.myLabelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.myLabelControl1.Appearance.Options.UseFont = true;
			this.myLabelControl1.Appearance.Options.UseForeColor = true;
			this.myLabelControl1.IsGrayed = false;
			this.myLabelControl1.Location = new Point(24, 98);
			this.myLabelControl1.Name = "myLabelControl1";
			this.myLabelControl1.Size = new Size(322, 19);
			this.myLabelControl1.TabIndex = 2;
			this.myLabelControl1.Text = "Das Projekt wird kopiert, das Original bleibt erhalten.";

			this.ProjectNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ProjectNameLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.ProjectNameLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.ProjectNameLabel.Appearance.Options.UseFont = true;
			this.ProjectNameLabel.Appearance.Options.UseForeColor = true;
			this.ProjectNameLabel.Appearance.Options.UseTextOptions = true;
			this.ProjectNameLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.ProjectNameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ProjectNameLabel.IsGrayed = false;
			this.ProjectNameLabel.Location = new Point(24, 62);
			this.ProjectNameLabel.Name = "ProjectNameLabel";
			this.ProjectNameLabel.Size = new Size(316, 17);
			this.ProjectNameLabel.TabIndex = 1;
			this.ProjectNameLabel.Text = "<ProjectName>";

			this.labelForName.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelForName.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.labelForName.Appearance.Options.UseFont = true;
			this.labelForName.Appearance.Options.UseForeColor = true;
			this.labelForName.IsGrayed = false;
			this.labelForName.Location = new Point(24, 24);
			this.labelForName.Name = "labelForName";
			this.labelForName.Size = new Size(223, 19);
			this.labelForName.TabIndex = 0;
			this.labelForName.Text = "Ihr Projekt muss konvertiert werden:";

			this.keyTimer.Enabled = true;
			this.keyTimer.Tick += new EventHandler(this.keyTimer_Tick);

			this.formTopHorizontalLine.Dock = DockStyle.Top;
			this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new Size(372, 1);
			this.formTopHorizontalLine.TabIndex = 3;

			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(372, 221);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutToUpgradeMajorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Projekt konvertieren";
			this.FormClosing += new FormClosingEventHandler(this.AboutToUpgradeMajorForm_FormClosing);
			this.Load += new EventHandler(this.AboutToUpgradeMajorForm_Load);
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorTolerantUpgradingForManufacturerCheckBox.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
