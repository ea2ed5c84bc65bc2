/*
 * Asks the user to confirm a minor project upgrade and shows the project name. DoShowDialog builds
 * the form, fills in the name through Initialize, shows it modally and passes back which button
 * closed it.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.Main.ProjectUpgrading
{
	/// <summary>
	/// Confirmation dialog before a minor project upgrade (the older generation's form, laid out
	/// like <see cref="AboutToUpgradeMajorForm"/>); it has no error-tolerant option.
	/// </summary>
	public class AboutToUpgradeMinorForm : DevExpressXtraFormBase
	{
		private FormBottomPanel formBottomPanel1;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonOK;
		private MyPanelControl panelControl1;
		private MyLabelBoldControl ProjectNameLabel;
		private MyLabelControl labelForName;

		public AboutToUpgradeMinorForm()
		{
			InitializeComponent();
		}

		void Initialize(string projectName)
		{
			// Long names are cut with an ellipsis, so the tooltip carries the full name.
			ProjectNameLabel.Text = projectName;
			ProjectNameLabel.ToolTip = projectName;
		}

		/// <summary>
		/// A true "autoConfirmUpgradeProject" app setting skips the dialog and reports OK, as for
		/// the major upgrade; the tolerant option is always off here.
		/// </summary>
		public static DialogResult DoShowDialog(IWin32Window owner, string projectName, out bool errorTolerantUpgradingForManufacturer)
		{
			// An out parameter must be assigned before any return, so it is set ahead of the early
			// auto-confirm exit.
			errorTolerantUpgradingForManufacturer = false;
			if (ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["autoConfirmUpgradeProject"]))
			{
				return DialogResult.OK;
			}

			using (var form = new AboutToUpgradeMinorForm())
			{
				// Initialize has to run before ShowDialog, or the designer placeholder text
				// appears instead of the name.
				form.Initialize(projectName);
				// OK or Cancel come from the buttons' DialogResult values; Escape maps to Cancel
				// through CancelButton.
				return form.ShowDialog(owner);
			}
		}

		private void InitializeComponent()
		{
			this.formBottomPanel1 = new FormBottomPanel();
			this.buttonCancel = new MySimpleButton();
			this.buttonOK = new MySimpleButton();
			this.panelControl1 = new MyPanelControl();
			this.ProjectNameLabel = new MyLabelBoldControl();
			this.labelForName = new MyLabelControl();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();

			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size(372, 44);

			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(258, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(93, 26);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "ABBRECHEN";

			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(100, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(152, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "PROJEKT AKTUALISIEREN";

			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.ProjectNameLabel);
			this.panelControl1.Controls.Add(this.labelForName);
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new Padding(24);
			// Sized before its layout resumes: the anchored name keeps its distance from the edge of this size, not of 0x0.
			this.panelControl1.Size = new Size(372, 106);

			this.ProjectNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ProjectNameLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.ProjectNameLabel.Appearance.Options.UseFont = true;
			this.ProjectNameLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.ProjectNameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ProjectNameLabel.Location = new Point(24, 62);
			this.ProjectNameLabel.Name = "ProjectNameLabel";
			this.ProjectNameLabel.Size = new Size(316, 17);
			this.ProjectNameLabel.Text = "<ProjectName>";

			this.labelForName.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelForName.Appearance.Options.UseFont = true;
			this.labelForName.Location = new Point(24, 24);
			this.labelForName.Name = "labelForName";
			this.labelForName.Size = new Size(223, 19);
			this.labelForName.Text = "Ihr Projekt muss aktualisiert werden:";

			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(372, 150);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutToUpgradeMinorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Projekt aktualisieren";
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
