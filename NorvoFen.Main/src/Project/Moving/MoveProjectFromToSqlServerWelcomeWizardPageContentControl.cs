/*
 * Drives a wizard page that asks whether to move the open project's database to SQL Server or to
 * SQL Server CE. DoInitialize should run first: it reads the SqlServer licence feature and hides
 * the server option when the feature is missing. FillItemToControls then reads the project's
 * current database type, disables the option for that type, preselects the other one where
 * allowed, and writes the type into the label. The host wizard reads the choice through CanNext,
 * IsToSqlServer and IsToSqlCe, and either option's CheckedChanged asks it to refresh the UI.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.LicensingV16;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

using NorvoFen.Main.AppHost;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Project.Moving
{
	public class MoveProjectFromToSqlServerWelcomeWizardPageContentControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Set in DoInitialize and read in FillItemToControls; it is false until DoInitialize runs,
		/// so calling FillItemToControls first leaves a CE project with no preselected target.
		/// </summary>
		private bool _allowSqlServer;
		private ProjectDatabaseInformationBase _sourceDatabaseInformation;

		private MyLabelControl currentDatabaseTypeLabel;
		private MyCheckEdit moveToSqlServerCheckEdit;
		private MyCheckEdit moveToSqlCeCheckEdit;
		private IContainer components = null;

		public MoveProjectFromToSqlServerWelcomeWizardPageContentControl()
		{
			this.InitializeComponent();
		}

		public void DoInitialize()
		{
			_allowSqlServer = LicenseManager.Instance.HasFeature(FeatureTypes.SqlServer);

			if (!_allowSqlServer)
			{
				// Moves the CE option up by exactly the gap between the two options (26 px with
				// the designer layout), so it takes the hidden server option's place.
				int dist = this.moveToSqlCeCheckEdit.Top - this.moveToSqlServerCheckEdit.Top;
				this.moveToSqlCeCheckEdit.Top -= dist;
				this.moveToSqlServerCheckEdit.Visible = false;
			}

			// Takes the grayed text colour from the active skin at run time, replacing the fixed
			// ForeColor set in InitializeComponent.
			currentDatabaseTypeLabel.MyForeColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.GrayedTextColor;
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();

			_sourceDatabaseInformation = MainHost.Instance.Project.DatabaseInformation;

			string currentDbTypeString;
			switch (_sourceDatabaseInformation?.DatabaseType)
			{
				case WebDatabaseType.SqlServer:
					currentDbTypeString = Resources.MoveProjectFromToSqlServerWizardForm_FillItemToControls_Microsoft_SQL_Server;
					// Preselects the opposite type as the target; the current type is never
					// offered as a move target.
					this.moveToSqlServerCheckEdit.Enabled = false;
					this.moveToSqlCeCheckEdit.Checked = true;
					break;

				case WebDatabaseType.SqlCe:
					// Note: Datenbank ist SQL CE.
					currentDbTypeString = "Microsoft SQL Server CE";
					// A CE project cannot move to CE, so this option stays disabled; without the
					// server licence neither option can be chosen.
					this.moveToSqlCeCheckEdit.Enabled = false;

					if (_allowSqlServer)
					{
						this.moveToSqlServerCheckEdit.Checked = true;
					}
					break;

				default: 
					// Any other database type, or no database information at all, is rejected
					// instead of showing the page without a preselected target.
					throw new ArgumentOutOfRangeException();
			}

			// Replaces the {DBType} placeholder in place, so a second call finds no placeholder
			// left and keeps the first database type.
			currentDatabaseTypeLabel.Text = currentDatabaseTypeLabel.Text.Replace("{DBType}", currentDbTypeString);
		}

		public bool CanNext()
		{
			// Both options share radio group 1, so at most one is checked; a checked but disabled
			// option does not count.
			return (this.moveToSqlServerCheckEdit.Enabled && this.moveToSqlServerCheckEdit.Checked ||
			        this.moveToSqlCeCheckEdit.Enabled && this.moveToSqlCeCheckEdit.Checked);
		}

		/// <summary>
		/// True only when the CE option is enabled and checked, so a valid server target gives
		/// false here even though CanNext gives true.
		/// </summary>
		public bool CanNextButtonText()
		{
			return (this.moveToSqlCeCheckEdit.Enabled && this.moveToSqlCeCheckEdit.Checked);
		}

		/// <summary>
		/// Reads Checked alone, unlike CanNext, so a checked option counts here even when it is
		/// disabled.
		/// </summary>
		public bool IsToSqlServer()
		{
			return (this.moveToSqlServerCheckEdit.Checked);
		}

		public bool IsToSqlCe()
		{
			return (this.moveToSqlCeCheckEdit.Checked);
		}

		private void moveToSqlServerCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			// Lets the host wizard reevaluate CanNext whenever the choice changes.
			PerformUpdateUI(null);
		}

		private void moveToSqlCeCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The two check edits share RadioGroupIndex 1 and sit 26 px apart, which is the gap
		/// DoInitialize closes. The label's designer text carries the {DBType} placeholder that
		/// FillItemToControls replaces.
		/// </summary>
		private void InitializeComponent()
		{
			this.currentDatabaseTypeLabel = new MyLabelControl();
			this.moveToSqlServerCheckEdit = new MyCheckEdit();
			this.moveToSqlCeCheckEdit = new MyCheckEdit();
			((ISupportInitialize)(this.moveToSqlServerCheckEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.moveToSqlCeCheckEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// currentDatabaseTypeLabel
			// 
			this.currentDatabaseTypeLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.currentDatabaseTypeLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.currentDatabaseTypeLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.currentDatabaseTypeLabel.Appearance.Options.UseFont = true;
			this.currentDatabaseTypeLabel.Appearance.Options.UseForeColor = true;
			this.currentDatabaseTypeLabel.IsGrayed = true;
			this.currentDatabaseTypeLabel.Location = new System.Drawing.Point(0, 154);
			this.currentDatabaseTypeLabel.Name = "currentDatabaseTypeLabel";
			this.currentDatabaseTypeLabel.Size = new System.Drawing.Size(191, 19);
			this.currentDatabaseTypeLabel.TabIndex = 4;
			this.currentDatabaseTypeLabel.Text = "Datenbank ist zurzeit {DBType}.";
			// 
			// moveToSqlServerCheckEdit
			// 
			this.moveToSqlServerCheckEdit.Location = new System.Drawing.Point(0, 0);
			this.moveToSqlServerCheckEdit.Name = "moveToSqlServerCheckEdit";
			this.moveToSqlServerCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.moveToSqlServerCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.moveToSqlServerCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.moveToSqlServerCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this.moveToSqlServerCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.moveToSqlServerCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.moveToSqlServerCheckEdit.Properties.AutoWidth = true;
			this.moveToSqlServerCheckEdit.Properties.Caption = "In Microsoft-SQL-Server-Datenbank verschieben";
			this.moveToSqlServerCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.moveToSqlServerCheckEdit.Properties.RadioGroupIndex = 1;
			this.moveToSqlServerCheckEdit.Size = new System.Drawing.Size(322, 19);
			this.moveToSqlServerCheckEdit.TabIndex = 0;
			this.moveToSqlServerCheckEdit.TabStop = false;
			this.moveToSqlServerCheckEdit.CheckedChanged += new EventHandler(this.moveToSqlServerCheckEdit_CheckedChanged);
			// 
			// moveToSqlCeCheckEdit
			// 
			this.moveToSqlCeCheckEdit.Location = new System.Drawing.Point(0, 26);
			this.moveToSqlCeCheckEdit.Name = "moveToSqlCeCheckEdit";
			this.moveToSqlCeCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.moveToSqlCeCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.moveToSqlCeCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.moveToSqlCeCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this.moveToSqlCeCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.moveToSqlCeCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.moveToSqlCeCheckEdit.Properties.AutoWidth = true;
			this.moveToSqlCeCheckEdit.Properties.Caption = "In Microsoft-SQL-Server-CE-Datenbank verschieben";
			this.moveToSqlCeCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.moveToSqlCeCheckEdit.Properties.RadioGroupIndex = 1;
			this.moveToSqlCeCheckEdit.Size = new System.Drawing.Size(344, 19);
			this.moveToSqlCeCheckEdit.TabIndex = 1;
			this.moveToSqlCeCheckEdit.TabStop = false;
			this.moveToSqlCeCheckEdit.CheckedChanged += new EventHandler(this.moveToSqlCeCheckEdit_CheckedChanged);
			// 
			// this
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.moveToSqlCeCheckEdit);
			this.Controls.Add(this.currentDatabaseTypeLabel);
			this.Controls.Add(this.moveToSqlServerCheckEdit);
			this.Name = "MoveProjectFromToSqlServerWelcomeWizardPageContentControl";
			this.Size = new System.Drawing.Size(387, 173);
			((ISupportInitialize)(this.moveToSqlServerCheckEdit.Properties)).EndInit();
			((ISupportInitialize)(this.moveToSqlCeCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
