namespace NorvoFen.Main.UserManagement.Import {
	partial class ActiveDirectoryImportOptionsContentControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.connectUsersWithGroupsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.deactivateNotFoundUsersCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.disconnectUsersFromNonMemberGroupsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.connectUsersWithGroupsCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deactivateNotFoundUsersCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.disconnectUsersFromNonMemberGroupsCheckBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// connectUsersWithGroupsCheckBox
			// 
			this.connectUsersWithGroupsCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.connectUsersWithGroupsCheckBox.Location = new System.Drawing.Point(0, 0);
			this.connectUsersWithGroupsCheckBox.Name = "connectUsersWithGroupsCheckBox";
			this.connectUsersWithGroupsCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.connectUsersWithGroupsCheckBox.Properties.Appearance.Options.UseFont = true;
			this.connectUsersWithGroupsCheckBox.Properties.AutoWidth = true;
			this.connectUsersWithGroupsCheckBox.Properties.Caption = "Benutzer mit Gruppen wie in Active Directory verbinden";
			this.connectUsersWithGroupsCheckBox.Size = new System.Drawing.Size(364, 19);
			this.connectUsersWithGroupsCheckBox.TabIndex = 3;
			// 
			// deactivateNotFoundUsersCheckBox
			// 
			this.deactivateNotFoundUsersCheckBox.Location = new System.Drawing.Point(0, 28);
			this.deactivateNotFoundUsersCheckBox.Name = "deactivateNotFoundUsersCheckBox";
			this.deactivateNotFoundUsersCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.deactivateNotFoundUsersCheckBox.Properties.Appearance.Options.UseFont = true;
			this.deactivateNotFoundUsersCheckBox.Properties.AutoWidth = true;
			this.deactivateNotFoundUsersCheckBox.Properties.Caption = "Benutzer deaktivieren, die nicht mehr in Active Directory sind";
			this.deactivateNotFoundUsersCheckBox.Size = new System.Drawing.Size(395, 19);
			this.deactivateNotFoundUsersCheckBox.TabIndex = 4;
			// 
			// disconnectUsersFromNonMemberGroupsCheckBox
			// 
			this.disconnectUsersFromNonMemberGroupsCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.disconnectUsersFromNonMemberGroupsCheckBox.Location = new System.Drawing.Point(0, 56);
			this.disconnectUsersFromNonMemberGroupsCheckBox.Name = "disconnectUsersFromNonMemberGroupsCheckBox";
			this.disconnectUsersFromNonMemberGroupsCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.disconnectUsersFromNonMemberGroupsCheckBox.Properties.Appearance.Options.UseFont = true;
			this.disconnectUsersFromNonMemberGroupsCheckBox.Properties.AutoWidth = true;
			this.disconnectUsersFromNonMemberGroupsCheckBox.Properties.Caption = "Benutzer aus nicht mehr verbundenen Gruppen entfernen";
			this.disconnectUsersFromNonMemberGroupsCheckBox.Size = new System.Drawing.Size(378, 19);
			this.disconnectUsersFromNonMemberGroupsCheckBox.TabIndex = 5;
			// 
			// Appearance
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.connectUsersWithGroupsCheckBox);
			this.Controls.Add(this.deactivateNotFoundUsersCheckBox);
			this.Controls.Add(this.disconnectUsersFromNonMemberGroupsCheckBox);
			this.Name = "ActiveDirectoryImportOptionsContentControl";
			this.Size = new System.Drawing.Size(418, 82);
			((System.ComponentModel.ISupportInitialize)(this.connectUsersWithGroupsCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deactivateNotFoundUsersCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.disconnectUsersFromNonMemberGroupsCheckBox.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
