/*
 * Lets the user pick the size an imported image should be scaled to. The caller passes the image
 * size to Initialize before showing the form. On Load, InitiallyFillLists labels one button for
 * each preset the image exceeds. It marks the next button as the original size, hides the rest and
 * shrinks the form. A size button copies its Tag into _resizeToSize and closes the form with OK,
 * and the caller then reads the choice through GetResizeSize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.General.Base;

namespace NorvoFen.Main.UI.Assets.Images.Other
{
    public class ImportImageChangeSizeForm : DevExpressXtraFormBase
    {
        private Size _imageSize;
        private Size _resizeToSize;
        private IContainer components;
        private MyPanelControl panelControl1;
        private MySimpleButton buttonSize4;
        private MySimpleButton buttonSize3;
        private MySimpleButton buttonSize2;
        private MySimpleButton buttonSize1;
        private MySimpleButton buttonCancel;
        private FormBottomPanel formBottomPanel1;

        public ImportImageChangeSizeForm()
        {
            InitializeComponent();
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            Size size = _imageSize;

            Size size1 = AssetManagementImagesUIHelper.ImageScaleSize1;
            Size size2 = AssetManagementImagesUIHelper.ImageScaleSize2;
            Size size3 = AssetManagementImagesUIHelper.ImageScaleSize3;

            string size1Text = AssetManagementImagesUIHelper.ImageSizeText1;
            string size2Text = AssetManagementImagesUIHelper.ImageSizeText2;
            string size3Text = AssetManagementImagesUIHelper.ImageSizeText3;

            // The image must exceed the smallest preset in width or height; otherwise no choice
            // exists and an exception is thrown.
            if (size.Width <= size1.Width && size.Height <= size1.Height)
            {
                throw new Exception();
            }

            buttonSize1.Visible = true;
            buttonSize1.Tag = size1;
            buttonSize1.Text = size1Text;

            // Example: with preset 2 at 800x600, a 700x500 image fits, so buttonSize2 becomes the
            // original-size choice and buttons 3 and 4 are hidden.
            if (size.Width <= size2.Width && size.Height <= size2.Height)
            {
                makeOriginalAndHideOthers(buttonSize2, buttonSize3, buttonSize4);
                return;
            }

            buttonSize2.Visible = true;
            buttonSize2.Tag = size2;
            buttonSize2.Text = size2Text;

            if (size.Width <= size3.Width && size.Height <= size3.Height)
            {
                makeOriginalAndHideOthers(buttonSize3, buttonSize4);
                return;
            }

            buttonSize3.Visible = true;
            buttonSize3.Tag = size3;
            buttonSize3.Text = size3Text;

            makeOriginalAndHideOthers(buttonSize4);
        }

        private void makeOriginalAndHideOthers(Control buttonOriginal,
            params MySimpleButton[] hideButtons)
        {
            buttonOriginal.Visible = true;
            // A size of int.MaxValue in both dimensions marks the original-size choice, so the
            // caller can tell it apart from a real preset.
            buttonOriginal.Tag = new Size(int.MaxValue, int.MaxValue);
            buttonOriginal.Text = Properties.Resources.ImportImageChangeSizeForm_InitiallyFillLists_Original;

            if (hideButtons.Length > 0)
            {
                foreach (MySimpleButton button in hideButtons)
                {
                    button.Visible = false;
                }

                // Removes the height between the original button's bottom and buttonSize4's
                // bottom, dropping the space of the hidden buttons. When buttonSize4 itself is the
                // original button, no buttons are hidden and the height stays the same.
                Height -= buttonSize4.Bottom - buttonOriginal.Bottom;
            }
        }

        private void ImportImageChangeSizeForm_Load(object sender, EventArgs e)
        {
            CenterToParent();
            // InitiallyFillLists reads _imageSize, so Initialize must run before the form is
            // shown.
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI(null);
        }

        private void buttonSize1_Click(object sender, EventArgs e)
        {
            // The Tag holds the Size set in InitiallyFillLists. The button's DialogResult of OK
            // then closes the form.
            _resizeToSize = (Size) ((Control) sender).Tag;
        }

        private void buttonSize2_Click(object sender, EventArgs e)
        {
            _resizeToSize = (Size) ((Control) sender).Tag;
        }

        private void buttonSize3_Click(object sender, EventArgs e)
        {
            _resizeToSize = (Size) ((Control) sender).Tag;
        }

        private void buttonSize4_Click(object sender, EventArgs e)
        {
            _resizeToSize = (Size) ((Control) sender).Tag;
        }

        public void Initialize(Size imageSize)
        {
            _imageSize = imageSize;
        }

        /// <summary>
        /// Returns an empty Size if the form was cancelled or no size button was clicked.
        /// </summary>
        public Size GetResizeSize()
        {
            return _resizeToSize;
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
        /// All four size buttons close the form with OK, while Escape or buttonCancel closes it
        /// with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportImageChangeSizeForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.buttonSize4 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonSize3 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonSize2 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonSize1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonSize4);
            this.panelControl1.Controls.Add(this.buttonSize3);
            this.panelControl1.Controls.Add(this.buttonSize2);
            this.panelControl1.Controls.Add(this.buttonSize1);
            this.panelControl1.Name = "panelControl1";
            // 
            // buttonSize4
            // 
            resources.ApplyResources(this.buttonSize4, "buttonSize4");
            this.buttonSize4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSize4.Appearance.Font")));
            this.buttonSize4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSize4.Appearance.GradientMode")));
            this.buttonSize4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSize4.Appearance.Image")));
            this.buttonSize4.Appearance.Options.UseFont = true;
            this.buttonSize4.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSize4.Name = "buttonSize4";
            this.buttonSize4.WantDrawFocusRectangle = true;
            this.buttonSize4.Click += new System.EventHandler(this.buttonSize4_Click);
            // 
            // buttonSize3
            // 
            resources.ApplyResources(this.buttonSize3, "buttonSize3");
            this.buttonSize3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSize3.Appearance.Font")));
            this.buttonSize3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSize3.Appearance.GradientMode")));
            this.buttonSize3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSize3.Appearance.Image")));
            this.buttonSize3.Appearance.Options.UseFont = true;
            this.buttonSize3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSize3.Name = "buttonSize3";
            this.buttonSize3.WantDrawFocusRectangle = true;
            this.buttonSize3.Click += new System.EventHandler(this.buttonSize3_Click);
            // 
            // buttonSize2
            // 
            resources.ApplyResources(this.buttonSize2, "buttonSize2");
            this.buttonSize2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSize2.Appearance.Font")));
            this.buttonSize2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSize2.Appearance.GradientMode")));
            this.buttonSize2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSize2.Appearance.Image")));
            this.buttonSize2.Appearance.Options.UseFont = true;
            this.buttonSize2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSize2.Name = "buttonSize2";
            this.buttonSize2.WantDrawFocusRectangle = true;
            this.buttonSize2.Click += new System.EventHandler(this.buttonSize2_Click);
            // 
            // buttonSize1
            // 
            resources.ApplyResources(this.buttonSize1, "buttonSize1");
            this.buttonSize1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSize1.Appearance.Font")));
            this.buttonSize1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSize1.Appearance.GradientMode")));
            this.buttonSize1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSize1.Appearance.Image")));
            this.buttonSize1.Appearance.Options.UseFont = true;
            this.buttonSize1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSize1.Name = "buttonSize1";
            this.buttonSize1.WantDrawFocusRectangle = true;
            this.buttonSize1.Click += new System.EventHandler(this.buttonSize1_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImportImageChangeSizeForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ImportImageChangeSizeForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ImportImageChangeSizeForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportImageChangeSizeForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ImportImageChangeSizeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
