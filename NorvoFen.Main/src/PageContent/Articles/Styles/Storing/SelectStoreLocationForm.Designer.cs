namespace NorvoFen.Main.PageContent.Articles.Styles.Storing
{
	partial class SelectStoreLocationForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			this.CmdCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.panel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			this.folderScopeComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelControl13 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
			this.formBottomPanel1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.panel1 ) ).BeginInit();
			this.panel1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.folderScopeComboBox.Properties ) ).BeginInit();
			this.SuspendLayout();
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add( this.CmdCancel );
			this.formBottomPanel1.Controls.Add( this.CmdOK );
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font( "Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
			this.formBottomPanel1.Location = new System.Drawing.Point( 0, 110 );
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size( 377, 44 );
			this.formBottomPanel1.TabIndex = 1;
			// 
			// CmdCancel
			// 
			this.CmdCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.CmdCancel.Appearance.Font = new System.Drawing.Font( "Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel );
			this.CmdCancel.Appearance.Options.UseFont = true;
			this.CmdCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb( 185, 185, 185 );
			this.CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point( 0, 0 );
			this.CmdCancel.InternalImageOffset = new System.Drawing.Point( 0, 0 );
			this.CmdCancel.Location = new System.Drawing.Point( 263, 9 );
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size( 93, 26 );
			this.CmdCancel.TabIndex = 1;
			this.CmdCancel.Text = "ABBRECHEN";
			this.CmdCancel.WantDrawFocusRectangle = true;
			// 
			// CmdOK
			// 
			this.CmdOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.CmdOK.Appearance.Font = new System.Drawing.Font( "Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel );
			this.CmdOK.Appearance.Options.UseFont = true;
			this.CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb( 185, 185, 185 );
			this.CmdOK.AppearanceDisabled.Options.UseForeColor = true;
			this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CmdOK.InternalCaptionOffset = new System.Drawing.Point( 0, 0 );
			this.CmdOK.InternalImageOffset = new System.Drawing.Point( 0, 0 );
			this.CmdOK.Location = new System.Drawing.Point( 164, 9 );
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size( 93, 26 );
			this.CmdOK.TabIndex = 0;
			this.CmdOK.Text = "SPEICHERN";
			this.CmdOK.WantDrawFocusRectangle = true;
			// 
			// panel1
			// 
			this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Appearance.Options.UseBackColor = true;
			this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel1.Controls.Add( this.folderScopeComboBox );
			this.panel1.Controls.Add( this.labelControl13 );
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point( 0, 1 );
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding( 24 );
			this.panel1.Size = new System.Drawing.Size( 377, 109 );
			this.panel1.TabIndex = 0;
			// 
			// folderScopeComboBox
			// 
			this.folderScopeComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.folderScopeComboBox.CueText = null;
			this.folderScopeComboBox.DisplayMember = null;
			this.folderScopeComboBox.Location = new System.Drawing.Point( 24, 49 );
			this.folderScopeComboBox.Name = "folderScopeComboBox";
			this.folderScopeComboBox.Properties.AllowFocused = false;
			this.folderScopeComboBox.Properties.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
			this.folderScopeComboBox.Properties.Appearance.Options.UseFont = true;
			this.folderScopeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb( 185, 185, 185 );
			this.folderScopeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.folderScopeComboBox.Properties.AutoHeight = false;
			this.folderScopeComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
			this.folderScopeComboBox.Properties.DropDownRows = 20;
			this.folderScopeComboBox.Properties.NullValuePrompt = null;
			this.folderScopeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.folderScopeComboBox.Size = new System.Drawing.Size( 329, 30 );
			this.folderScopeComboBox.TabIndex = 1;
			this.folderScopeComboBox.SelectedIndexChanged += new System.EventHandler( this.folderScopeComboBox_SelectedIndexChanged );
			// 
			// labelControl13
			// 
			this.labelControl13.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
			this.labelControl13.Appearance.ForeColor = System.Drawing.Color.FromArgb( 79, 79, 79 );
			this.labelControl13.Appearance.Options.UseFont = true;
			this.labelControl13.Appearance.Options.UseForeColor = true;
			this.labelControl13.IsGrayed = false;
			this.labelControl13.Location = new System.Drawing.Point( 24, 27 );
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size( 247, 19 );
			this.labelControl13.TabIndex = 0;
			this.labelControl13.Text = "Wo soll das Widget gespeichert werden?";
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font( "Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
			this.formTopHorizontalLine.Location = new System.Drawing.Point( 0, 0 );
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size( 377, 1 );
			this.formTopHorizontalLine.TabIndex = 3;
			// 
			// SelectStoreLocationForm
			// 
			this.AcceptButton = this.CmdOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb( 250, 250, 250 );
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb( 54, 59, 67 );
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size( 377, 154 );
			this.Controls.Add( this.panel1 );
			this.Controls.Add( this.formBottomPanel1 );
			this.Controls.Add( this.formTopHorizontalLine );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectStoreLocationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Speicherort";
			this.Load += new System.EventHandler( this.SelectStoreLocationForm_Load );
			this.formBottomPanel1.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.panel1 ) ).EndInit();
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.folderScopeComboBox.Properties ) ).EndInit();
			this.ResumeLayout( false );
		}

		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl13;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit folderScopeComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
	}
}
