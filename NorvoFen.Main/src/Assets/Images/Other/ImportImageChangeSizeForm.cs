// The older generation's dialog (UI/Assets/Images/Other/ImportImageChangeSizeForm) in the current one; its
// layout, which the older copy took from its resources, is set here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.Main.Assets.Images.Other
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
            buttonOriginal.Text = NorvoFen.Main.Properties.Resources.ImportImageChangeSizeForm_InitiallyFillLists_Original;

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
            this.panelControl1 = new MyPanelControl();
            this.buttonSize4 = new MySimpleButton();
            this.buttonSize3 = new MySimpleButton();
            this.buttonSize2 = new MySimpleButton();
            this.buttonSize1 = new MySimpleButton();
            this.buttonCancel = new MySimpleButton();
            this.formBottomPanel1 = new FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            var sizeButtons = new[] { this.buttonSize1, this.buttonSize2, this.buttonSize3, this.buttonSize4 };
            var handlers = new EventHandler[] { this.buttonSize1_Click, this.buttonSize2_Click, this.buttonSize3_Click, this.buttonSize4_Click };
            for (var i = 0; i < sizeButtons.Length; i++)
            {
                sizeButtons[i].DialogResult = System.Windows.Forms.DialogResult.OK;
                sizeButtons[i].Location = new System.Drawing.Point(20, 20 + i * 36);
                sizeButtons[i].Name = "buttonSize" + (i + 1);
                sizeButtons[i].Size = new System.Drawing.Size(300, 30);
                sizeButtons[i].TabIndex = i;
                sizeButtons[i].Visible = false;
                sizeButtons[i].Click += handlers[i];
                this.panelControl1.Controls.Add(sizeButtons[i]);
            }
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(247, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(360, 46);
            // 
            // $this
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(360, 210);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportImageChangeSizeForm";
            this.ShowInTaskbar = false;
            this.Text = "Bildgröße";
            this.Load += new System.EventHandler(this.ImportImageChangeSizeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
