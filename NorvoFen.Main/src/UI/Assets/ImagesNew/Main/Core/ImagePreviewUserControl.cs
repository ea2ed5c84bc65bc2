/*
 * Shows one picture in a picture box, or swaps in a red error label when a file is missing or
 * cannot be loaded. DisplayFile loads an image from disk and keeps it in _fileImage, which this
 * control owns and disposes. DisplayImage and the Image setter show a caller's image without
 * taking ownership. Loading, replacing or clearing the picture calls DisposeFileImage, and
 * UpdateImageSizeMode chooses centring or zooming whenever an image is shown or the box is
 * resized.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Tools;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeGui.BaseControls;

namespace NorvoFen.Main.UI.Assets.ImagesNew.Main.Core
{
    public class ImagePreviewUserControl : DevExpressXtraUserControlBase
    {
        private System.ComponentModel.IContainer components;
        private ToolTip infoToolTip;
        private Panel panel2;
        private DevExpress.XtraEditors.LabelControl errorLabel;
        private PictureBox pictureBox;

        /// <summary>
        /// The owned file image is disposed after base disposal even while it is still displayed;
        /// DisposeFileImage would keep it in that case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing && _fileImage != null)
            {
                _fileImage.Dispose();
                _fileImage = null;
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePreviewUserControl));
            infoToolTip = new ToolTip(components);
            pictureBox = new PictureBox();
            errorLabel = new DevExpress.XtraEditors.LabelControl();
            panel2 = new Panel();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // infoToolTip
            // 
            infoToolTip.IsBalloon = true;
            // 
            // pictureBox
            // 
            pictureBox.AccessibleDescription = null;
            pictureBox.AccessibleName = null;
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.BackgroundImage = null;
            pictureBox.Font = null;
            pictureBox.ImageLocation = null;
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            infoToolTip.SetToolTip(pictureBox, resources.GetString("pictureBox.ToolTip"));
            pictureBox.SizeChanged += new EventHandler(pictureBox_SizeChanged);
            // 
            // errorLabel
            // 
            errorLabel.AccessibleDescription = null;
            errorLabel.AccessibleName = null;
            resources.ApplyResources(errorLabel, "errorLabel");
            errorLabel.BackColor = Color.Red;
            errorLabel.ForeColor = Color.Yellow;
            errorLabel.Name = "errorLabel";
            infoToolTip.SetToolTip(errorLabel, resources.GetString("errorLabel.ToolTip"));
            // 
            // panel2
            // 
            panel2.AccessibleDescription = null;
            panel2.AccessibleName = null;
            resources.ApplyResources(panel2, "panel2");
            panel2.BackgroundImage = null;
            panel2.Controls.Add(errorLabel);
            panel2.Controls.Add(pictureBox);
            panel2.Font = null;
            panel2.Name = "panel2";
            infoToolTip.SetToolTip(panel2, resources.GetString("panel2.ToolTip"));
            // 
            // ImagePreviewUserControl
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            BackgroundImage = null;
            Controls.Add(panel2);
            Name = "ImagePreviewUserControl";
            infoToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            Load += new EventHandler(ImagePreviewUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        public ImagePreviewUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the picture and every tooltip, then releases the owned image, which is no longer
        /// displayed. _imageLoaded is left as is, but UpdateImageSizeMode does nothing while the
        /// box holds no image.
        /// </summary>
        public void HideImage()
        {
            errorLabel.Visible = false;
            pictureBox.Visible = true;
            pictureBox.Image = null;
            DisposeFileImage();
            infoToolTip.RemoveAll();
        }

        public void ResetError()
        {
            HideImage();
        }

        /// <param name="filePath"></param>
        public Size DisplayFile(FileInfo filePath)
        {
            // Returns the loaded image's pixel size, or Size.Empty when the file does not exist or
            // loading throws; in both failure cases the error label replaces the picture.
            if (filePath.Exists)
            {
                errorLabel.Visible = false;

                pictureBox.Visible = true;

                try
                {
                    Image image = ImageHelper.LoadImage(filePath.FullName);
                    // The new image goes into the box before DisposeFileImage runs, so the
                    // previously owned image is no longer the displayed one and gets disposed; the
                    // new image then becomes the owned one.
                    pictureBox.Image = image;
                    DisposeFileImage();
                    _fileImage = image;
                    _imageLoaded = true;
                    UpdateImageSizeMode();

                    return image.Size;
                }
                catch (Exception x)
                {
                    LogCentral.Current.LogError(String.Format("Error during displaying image '{0}'.", filePath.FullName), x);
                    ShowError(x);
                    return Size.Empty;
                }
            }
            else
            {
                ShowError(Properties.Resources.ImagePreviewUserControl_DisplayFile_Image_file_not_found_);
                return Size.Empty;
            }
        }

        /// <param name="image"></param>
        /// <returns></returns>
        public Size DisplayImage(Image image)
        {
            // The caller keeps ownership of the image, since it is never stored in _fileImage; a
            // previously owned file image is disposed once it leaves the box, and null simply
            // hides the picture.
            CheckDoInitialize();

            errorLabel.Visible = false;
            pictureBox.Visible = true;

            if (image == null)
            {
                HideImage();
                return Size.Empty;
            }

            try
            {
                pictureBox.Image = image;
                DisposeFileImage();
                _imageLoaded = true;
                UpdateImageSizeMode();
                return image.Size;
            }
            catch (Exception x)
            {
                LogCentral.Current.LogError(String.Format("Error during displaying in-memory image."), x);
                ShowError(x);
                return Size.Empty;
            }
        }


        public Image Image
        {
            get
            {
                return pictureBox.Image;
            }
            set
            {
                if (value == null)
                {
                    HideImage();
                }
                else
                {
                    DisplayImage(value);
                }
            }
        }

        /// <param name="errorMessage"></param>
        void ShowError(string errorMessage)
        {
            // Clears the picture, releases the owned image and marks nothing as loaded, so later
            // resizes leave the size mode alone.
            errorLabel.Visible = true;
            pictureBox.Visible = false;
            pictureBox.Image = null;
            DisposeFileImage();
            _imageLoaded = false;

            infoToolTip.RemoveAll();
            errorLabel.Text = errorMessage;
        }

        /// <param name="x"></param>
        void ShowError(Exception x)
        {
            // Only hides the box: the current picture and _imageLoaded stay as they are, the label
            // gets the fixed resource text and its tooltip the exception message.
            errorLabel.Visible = true;
            pictureBox.Visible = false;

            infoToolTip.RemoveAll();
            errorLabel.Text = Properties.Resources.ImagePreviewUserControl_ShowError_The_image_cannot_be_displayed;
            infoToolTip.SetToolTip(errorLabel, x.Message);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImagePreviewUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                CheckDoInitialize();
            }
        }


        /// <summary>
        /// True while CheckDoInitialize docks the box, so the SizeChanged this causes does not
        /// re-run the size-mode choice.
        /// </summary>
        bool _ignoreSizeChanged;
        bool _imageLoaded;
        /// <summary>
        /// Image loaded by DisplayFile and owned by this control; DisplayImage never sets it.
        /// </summary>
        Image _fileImage;

        private void DisposeFileImage()
        {
            // The check for the displayed image means this method never disposes the picture
            // currently shown.
            if (_fileImage != null && _fileImage != pictureBox.Image)
            {
                _fileImage.Dispose();
                _fileImage = null;
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_SizeChanged(object sender, EventArgs e)
        {
            if (!_ignoreSizeChanged)
            {
                UpdateImageSizeMode();
            }
        }

        void UpdateImageSizeMode()
        {
            if (_imageLoaded && pictureBox != null && pictureBox.Image != null)
            {
                // Both dimensions must be strictly smaller than the box for unscaled centring: a
                // 100×80 image in a 200×150 box is centred, while 300×80 or exactly 200×80 is
                // zoomed to fit.
                if (pictureBox.Image.Width < pictureBox.Width && pictureBox.Image.Height < pictureBox.Height)
                {
                    pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                }
                else
                {
                    pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
        }


        bool _initialized;
        readonly object _thisLock = new object();

        void CheckDoInitialize()
        {
            // Runs once per control; the flag is set before the lock is taken, so later calls
            // return without locking.
            if (!_initialized)
            {
                _initialized = true;
                lock (_thisLock)
                {
                    _ignoreSizeChanged = true;
                    try
                    {
                        pictureBox.Dock = DockStyle.Fill;

                        pictureBox.Visible = true;
                        errorLabel.Visible = false;
                    }
                    finally
                    {
                        _ignoreSizeChanged = false;
                    }
                }
            }
        }
    }
}
