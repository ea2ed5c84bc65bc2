using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.UI.PageItems.DataInputsNew
{
    [Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public partial class ItemTemplateSelectUserControlNew : DevExpressXtraUserControlBase
    {
        #region Designer stuff

        private IContainer components;
        private ComboBoxEdit extendedComboBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ReSharper disable FunctionComplexityOverflow
        // ReSharper disable MethodTooLong
        // ReSharper disable InconsistentNaming
        private void InitializeComponent()
        {
            this.extendedComboBox1 = new ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // extendedComboBox1
            // 
            this.extendedComboBox1.Anchor =
                ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))));
            this.extendedComboBox1.Location = new Point(0, 0);
            this.extendedComboBox1.Name = "extendedComboBox1";
            this.extendedComboBox1.Properties.Buttons.AddRange(new[] {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.extendedComboBox1.Properties.DropDownRows = 20;
            this.extendedComboBox1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.extendedComboBox1.Size = new Size(100, 20);
            this.extendedComboBox1.TabIndex = 0;
            this.extendedComboBox1.SelectedIndexChanged += new EventHandler(this.extendedComboBox1_SelectedIndexChanged);
            this.extendedComboBox1.TextChanged += new EventHandler(this.extendedComboBox1_TextUpdate);
            // 
            // ItemTemplateSelectUserControlNew
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.extendedComboBox1);
            this.MaximumSize = new Size(2048, 20);
            this.MinimumSize = new Size(100, 20);
            this.Name = "ItemTemplateSelectUserControlNew";
            this.Size = new Size(100, 20);
            this.Load += new EventHandler(this.ItemTemplateSelectUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
