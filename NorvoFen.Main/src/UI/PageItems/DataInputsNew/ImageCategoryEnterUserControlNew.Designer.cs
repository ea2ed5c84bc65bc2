#region Using directives

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace NorvoFen.Main.UI.PageItems.DataInputsNew
{
    public partial class ImageCategoryEnterUserControlNew
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.extendedComboBox1 = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(80, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 20);
            this.button1.TabIndex = 1;
            this.button1.Text = "...";
            this.button1.ToolTip = "Select URL";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // extendedComboBox1
            // 
            this.extendedComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedComboBox1.Location = new System.Drawing.Point(0, 0);
            this.extendedComboBox1.Name = "extendedComboBox1";
            this.extendedComboBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.extendedComboBox1.Properties.DropDownRows = 20;
            this.extendedComboBox1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.extendedComboBox1.Size = new System.Drawing.Size(74, 20);
            this.extendedComboBox1.TabIndex = 2;
            this.extendedComboBox1.EditValueChanged += new System.EventHandler(this.extendedComboBox1_TextUpdate);
            this.extendedComboBox1.SelectedIndexChanged += new System.EventHandler(this.extendedComboBox1_SelectedIndexChanged);
            // 
            // ImageCategoryEnterUserControlNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedComboBox1);
            this.Controls.Add(this.button1);
            this.MaximumSize = new System.Drawing.Size(2048, 20);
            this.MinimumSize = new System.Drawing.Size(100, 20);
            this.Name = "ImageCategoryEnterUserControlNew";
            this.Size = new System.Drawing.Size(100, 20);
            this.Load += new System.EventHandler(this.ImageCategoryEnterUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraEditors.SimpleButton button1;
        private DevExpress.XtraEditors.ComboBoxEdit extendedComboBox1;
    }
}
