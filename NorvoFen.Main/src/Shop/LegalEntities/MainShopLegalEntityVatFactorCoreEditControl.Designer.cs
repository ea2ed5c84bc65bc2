using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;

namespace NorvoFen.Main.Shop.LegalEntities;

partial class MainShopLegalEntityVatFactorCoreEditControl
{
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        myLabelControl1 = new MyLabelControl();
        myLabelControl10 = new MyLabelControl();
        vatFactorControl = new MySpinEdit();
        ((ISupportInitialize)vatFactorControl).BeginInit();
        ((ISupportInitialize)vatFactorControl.Properties).BeginInit();
        SuspendLayout();
        // 
        // myLabelControl1
        // 
        myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        myLabelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        myLabelControl1.Appearance.Options.UseFont = true;
        myLabelControl1.Appearance.Options.UseForeColor = true;
        myLabelControl1.IsGrayed = false;
        myLabelControl1.Location = new Point(0, 5);
        myLabelControl1.Name = "myLabelControl1";
        myLabelControl1.Size = new Size(72, 19);
        myLabelControl1.TabIndex = 3;
        myLabelControl1.Text = "MwSt.-Satz:";
        // 
        // myLabelControl10
        // 
        myLabelControl10.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        myLabelControl10.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        myLabelControl10.Appearance.Options.UseFont = true;
        myLabelControl10.Appearance.Options.UseForeColor = true;
        myLabelControl10.IsGrayed = false;
        myLabelControl10.Location = new Point(168, 5);
        myLabelControl10.Name = "myLabelControl10";
        myLabelControl10.Size = new Size(11, 19);
        myLabelControl10.TabIndex = 5;
        myLabelControl10.Text = "%";
        // 
        // vatFactorControl
        // 
        vatFactorControl.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        vatFactorControl.Location = new Point(80, 0);
        vatFactorControl.Name = "vatFactorControl";
        vatFactorControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        vatFactorControl.Properties.Appearance.Options.UseFont = true;
        vatFactorControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
        vatFactorControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
        vatFactorControl.Properties.AutoHeight = false;
        vatFactorControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        vatFactorControl.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        vatFactorControl.Size = new Size(81, 30);
        vatFactorControl.TabIndex = 4;
        vatFactorControl.EditValueChanged += vatFactorControl_EditValueChanged;
        // 
        // MainShopLegalEntityVatFactorCoreEditControl
        // 
        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(myLabelControl1);
        Controls.Add(myLabelControl10);
        Controls.Add(vatFactorControl);
        Name = "MainShopLegalEntityVatFactorCoreEditControl";
        Size = new Size(190, 32);
        ((ISupportInitialize)vatFactorControl.Properties).EndInit();
        ((ISupportInitialize)vatFactorControl).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private MyLabelControl myLabelControl1;
    private MyLabelControl myLabelControl10;
    private MySpinEdit vatFactorControl;
}
