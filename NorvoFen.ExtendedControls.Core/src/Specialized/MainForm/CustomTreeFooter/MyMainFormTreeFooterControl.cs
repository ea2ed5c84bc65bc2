/*
 * Skinned footer strip holding one add button, whose clicks are re-raised as AddButtonClick with
 * the footer as sender. SetEnabled and SetVisible forward to that button. Font, text color and
 * background are taken from the skin settings on each read, and assigned values are ignored.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTreeFooter;

public class MyMainFormTreeFooterControl : UserControl
{
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public MyMainFormTreeFooterControl()
    {
        // Creates the button field and hooks its Click first, so SetEnabled, SetVisible and the
        // event relay have a button to work with.
        InitializeComponent();

        if (!DesignModeHelper.IsDesignMode)
        {
            base.Font = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.Common.HeaderBoxFont;

            ForeColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.MainFormHeaderBoxTextColor;
        }
    }

    public override System.Drawing.Font Font
    {
        get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogButtonFont; }
        set { base.Font = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogButtonFont; }
    }

    public override System.Drawing.Color ForeColor
    {
        get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.MainFormHeaderBoxTextColor; }
        set { base.ForeColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.MainFormHeaderBoxTextColor; }
    }

    public override System.Drawing.Color BackColor
    {
        get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.BackgroundColor; }
        set { base.BackColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.BackgroundColor; }
    }

    public event EventHandler? AddButtonClick;

    public void SetEnabled(bool enabled)
    {
        myMainFormTreeFooterButton1.Enabled = enabled;
    }

    public void SetVisible(bool visible)
    {
        myMainFormTreeFooterButton1.Visible = visible;
    }

    private void myMainFormTreeFooterButton1_Click(object? sender, EventArgs e)
    {
        // The sender is the footer rather than the button, and the event args are empty. Nothing
        // is raised when no handler is attached.
        AddButtonClick?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here, and only on an explicit dispose. The
        // button, as a child control, goes through the base disposal.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MyMainFormTreeFooterControl));
            this.myMainFormTreeFooterButton1 = new MyMainFormTreeFooterButton();
            this.SuspendLayout();
            // 
            // myMainFormTreeFooterButton1
            // 
            this.myMainFormTreeFooterButton1.Anchor = AnchorStyles.Top;
            this.myMainFormTreeFooterButton1.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myMainFormTreeFooterButton1.Appearance.Options.UseFont = true;
            this.myMainFormTreeFooterButton1.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.myMainFormTreeFooterButton1.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("myMainFormTreeFooterButton1.ImageOptions.SvgImage");
            this.myMainFormTreeFooterButton1.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.myMainFormTreeFooterButton1.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.myMainFormTreeFooterButton1.Location = new System.Drawing.Point(67, 9);
            this.myMainFormTreeFooterButton1.Name = "myMainFormTreeFooterButton1";
            this.myMainFormTreeFooterButton1.Size = new System.Drawing.Size(169, 42);
            this.myMainFormTreeFooterButton1.TabIndex = 0;
            this.myMainFormTreeFooterButton1.Text = "NEUE SEITE EINFÜGEN";
            this.myMainFormTreeFooterButton1.WantDrawFocusRectangle = false;
            this.myMainFormTreeFooterButton1.Click += new EventHandler(this.myMainFormTreeFooterButton1_Click);
            // 
            // MyMainFormTreeFooterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myMainFormTreeFooterButton1);
            this.Name = "MyMainFormTreeFooterControl";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(302, 58);
            this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Created at 67,9 with size 169x42 inside a 302x58 footer, leaving 67 px on the left and 66 px
    /// on the right. It is anchored only to the top, so it keeps its centred horizontal position
    /// when the footer width changes.
    /// </summary>
    private MyMainFormTreeFooterButton myMainFormTreeFooterButton1;
}
