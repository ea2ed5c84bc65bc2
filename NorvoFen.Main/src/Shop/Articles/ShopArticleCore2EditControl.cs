/*
 * Skinned user control with only designer setup: a fixed 439×424 size, transparent background, 14
 * px Segoe UI text and no auto-scaling. Dispose releases the designer container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Shop.Articles
{
    public class ShopArticleCore2EditControl : DevExpressXtraUserControlBase
    {
        private IContainer components = null;

        public ShopArticleCore2EditControl()
        {
            InitializeComponent();
        }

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
            SuspendLayout();
            // 
            // ShopArticleCore2EditControl
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Name = "ShopArticleCore2EditControl";
            Size = new System.Drawing.Size(439, 424);
            ResumeLayout(false);
        }
    }
}
