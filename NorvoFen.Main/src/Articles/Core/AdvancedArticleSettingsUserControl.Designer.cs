namespace NorvoFen.Main.PageContent.Articles.Core
{
	partial class AdvancedArticleSettingsUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.entailCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.rssFlagCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.buttonMoreOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
			((System.ComponentModel.ISupportInitialize)(this.entailCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rssFlagCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonMoreOptions.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// entailCheckBox
			// 
			this.entailCheckBox.Location = new System.Drawing.Point(0, 0);
			this.entailCheckBox.Name = "entailCheckBox";
			this.entailCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.entailCheckBox.Properties.Appearance.Options.UseFont = true;
			this.entailCheckBox.Properties.AutoWidth = true;
			this.entailCheckBox.Properties.Caption = "<INHERIT>";
			this.entailCheckBox.Size = new System.Drawing.Size(93, 19);
			this.entailCheckBox.TabIndex = 0;
			// 
			// rssFlagCheckBox
			// 
			this.rssFlagCheckBox.Location = new System.Drawing.Point(0, 28);
			this.rssFlagCheckBox.Name = "rssFlagCheckBox";
			this.rssFlagCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rssFlagCheckBox.Properties.Appearance.Options.UseFont = true;
			this.rssFlagCheckBox.Properties.AutoWidth = true;
			this.rssFlagCheckBox.Properties.Caption = "<RSS>";
			this.rssFlagCheckBox.Size = new System.Drawing.Size(65, 19);
			this.rssFlagCheckBox.TabIndex = 1;
			// 
			// buttonMoreOptions
			// 
			this.buttonMoreOptions.AllowAutoWidth = true;
			this.buttonMoreOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMoreOptions.CausesValidation = false;
			this.buttonMoreOptions.EditValue = "Mehr";
			this.buttonMoreOptions.HoverColor = System.Drawing.Color.Empty;
			this.buttonMoreOptions.Location = new System.Drawing.Point(290, -2);
			this.buttonMoreOptions.Name = "buttonMoreOptions";
			this.buttonMoreOptions.Properties.AllowFocused = false;
			this.buttonMoreOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.buttonMoreOptions.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonMoreOptions.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(195)))));
			this.buttonMoreOptions.Properties.Appearance.Options.UseBackColor = true;
			this.buttonMoreOptions.Properties.Appearance.Options.UseFont = true;
			this.buttonMoreOptions.Properties.Appearance.Options.UseForeColor = true;
			this.buttonMoreOptions.Properties.Appearance.Options.UseTextOptions = true;
			this.buttonMoreOptions.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.buttonMoreOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.buttonMoreOptions.Properties.ReadOnly = true;
			this.buttonMoreOptions.Size = new System.Drawing.Size(40, 24);
			this.buttonMoreOptions.TabIndex = 2;
			this.buttonMoreOptions.ToolTip = "Strg+M";
			// 
			// AdvancedArticleSettingsUserControl
			//
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.buttonMoreOptions);
			this.Controls.Add(this.entailCheckBox);
			this.Controls.Add(this.rssFlagCheckBox);
			this.Name = "AdvancedArticleSettingsUserControl";
			this.Size = new System.Drawing.Size(330, 51);
			((System.ComponentModel.ISupportInitialize)(this.entailCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rssFlagCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonMoreOptions.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit entailCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit rssFlagCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit buttonMoreOptions;
	}
}
