using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using System.Windows.Forms;
using System.Drawing;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors
{
    partial class FontSizeSelectionControl
    {
        private System.ComponentModel.IContainer components = null;
        private MySpinEdit valueControl;
        private MyComboBoxEdit unitComboBox;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.valueControl = new MySpinEdit();
            this.unitComboBox = new MyComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.valueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // valueControl
            // 
            this.valueControl.Anchor = ( ( AnchorStyles.Top | AnchorStyles.Left )
            | AnchorStyles.Right );
            this.valueControl.EditValue = new decimal( new int[] {
            10,
            0,
            0,
            0} );
            this.valueControl.Location = new Point( 1, 1 );
            this.valueControl.Name = "valueControl";
            this.valueControl.Properties.Appearance.Font = new Font( "Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel );
            this.valueControl.Properties.Appearance.Options.UseFont = true;
            this.valueControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb( 189, 191, 193 );
            this.valueControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valueControl.Properties.AutoHeight = false;
            this.valueControl.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.valueControl.Properties.Mask.EditMask = "f2";
            this.valueControl.Properties.MaxValue = new decimal( new int[] {
            1000,
            0,
            0,
            0} );
            this.valueControl.Properties.MinValue = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.valueControl.Size = new Size( 71, 30 );
            this.valueControl.TabIndex = 1;
            // 
            // unitComboBox
            // 
            this.unitComboBox.Anchor = ( AnchorStyles.Top | AnchorStyles.Right );
            this.unitComboBox.CueText = null;
            this.unitComboBox.DisplayMember = null;
            this.unitComboBox.Location = new Point( 75, 1 );
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Properties.AllowFocused = false;
            this.unitComboBox.Properties.Appearance.Font = new Font( "Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel );
            this.unitComboBox.Properties.Appearance.Options.UseFont = true;
            this.unitComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb( 189, 191, 193 );
            this.unitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.unitComboBox.Properties.AutoHeight = false;
            this.unitComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.unitComboBox.Properties.DropDownRows = 20;
            this.unitComboBox.Properties.Items.AddRange( new object[] {
            "px",
            "pt",
            "em",
            "ex",
            "%",
            "vw",
            "vh",
            "vmin",
            "vmax"} );
            this.unitComboBox.Properties.NullValuePrompt = null;
            this.unitComboBox.Size = new Size( 59, 30 );
            this.unitComboBox.TabIndex = 2;
            // 
            // FontSizeSelectionControl
            // 
            this.Appearance.BackColor = Color.FromArgb( 247, 247, 247 );
            this.Appearance.Font = new Font( "Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel );
            this.Appearance.ForeColor = Color.FromArgb( 54, 59, 67 );
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add( this.unitComboBox );
            this.Controls.Add( this.valueControl );
            this.Name = "FontSizeSelectionControl";
            this.Size = new Size( 135, 33 );
            ((System.ComponentModel.ISupportInitialize)(this.valueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitComboBox.Properties)).EndInit();
            this.ResumeLayout( false );

        }
    }
}
