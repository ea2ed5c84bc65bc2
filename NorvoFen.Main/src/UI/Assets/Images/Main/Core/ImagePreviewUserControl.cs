using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using Zeta.EnterpriseLibrary.Logging;
using SolsaRel.General.Base;
using Zeta.EnterpriseLibrary.Tools;
using ZetaLongPaths;

namespace NorvoFen.Main.UI.Assets.Images.Main.Core
{
	/// <summary>
	/// User control for displaying image preview.
	/// </summary>
	public class ImagePreviewUserControl : DevExpressXtraUserControlBase
	{
		#region Private Fields

		/// <summary>
		/// Whether to ignore size changes, e.g. while resettings
		/// control state.
		/// </summary>
		bool _ignoreSizeChanged;

		/// <summary>
		/// Current state of the control (whether an image was successfully loaded,
		/// or only an error was shown).
		/// </summary>
		bool _imageLoaded;

		/// <summary>
		/// Whether we have completed initialization (this
		/// is needed because control's event processing
		/// can come at inconvenient times during the 
		/// constructor call).
		/// </summary>
		bool _initialized;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip infoToolTip;
		private System.Windows.Forms.Panel panel2;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl errorLabel;
		private System.Windows.Forms.PictureBox pictureBox;

		private readonly object _thisLock = new object();

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public ImagePreviewUserControl()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Private Utility Methods

		/// <summary>
		/// Call this method to return the state of control
		/// to "no image" state.
		/// </summary>
		public void HideImage()
		{
			this.errorLabel.Visible = false;
			this.pictureBox.Visible = true;
			this.pictureBox.Image = null;
			this.infoToolTip.RemoveAll();
		}

		/// <summary>
		/// If call this method to unset the error that previously was
		/// displayed.
		/// </summary>
		public void ResetError()
		{
			this.HideImage();
		}

		/// <summary>
		/// Display the image from given file path.
		/// </summary>
		/// <param name="filePath"></param>
		public Size DisplayFile(ZlpFileInfo filePath)
		{
			this.CheckDoInitialize();

			if (filePath.Exists == true)
			{
				this.errorLabel.Visible = false;
				this.pictureBox.Visible = true;
				try
				{
					var img = ImageHelper.LoadImage(filePath.FullName);
					this.pictureBox.Image = img;
					this._imageLoaded = true;
					this.UpdateImageSizeMode();

					return img.Size;
				}
				catch (Exception x)
				{
					LogCentral.Current.LogError(string.Format("Error during displaying image '{0}'.", filePath.FullName), x);
					this.ShowError(x);
					return Size.Empty;
				}

			}
			else
			{
				this.ShowError(NorvoFen.Main.Properties.Resources.ImagePreviewUserControl_DisplayFile_Image_file_not_found_);
				return Size.Empty;
			}
		}

		/// <summary>
		/// Display the given image.
		/// </summary>
		/// <param name="image"></param>
		public Size DisplayImage(Image image)
		{
			this.CheckDoInitialize();

			this.errorLabel.Visible = false;
			this.pictureBox.Visible = true;
			if (image == null)
			{
				this.HideImage();
				return Size.Empty;
			}
			else
			{
				//  Set the image.
				try
				{
					this.pictureBox.Image = image;
					this._imageLoaded = true;
					this.UpdateImageSizeMode();

					return image.Size;
				}
				catch (Exception x)
				{
					LogCentral.Current.LogError(string.Format("Error during displaying in-memory image."), x);
					this.ShowError(x);
					return Size.Empty;
				}
			}
		}

		/// <summary>
		/// Cause display of the given image.
		/// </summary>
		public Image Image
		{
			get
			{
				return this.pictureBox.Image;
			}
			set
			{
				if (value == null)
					this.HideImage();
				else
					this.DisplayImage(value);
			}
		}

		/// <summary>
		/// Show an error message instead of the image.
		/// </summary>
		/// <param name="errorMessage"></param>
		private void ShowError(string errorMessage)
		{
			this.errorLabel.Visible = true;
			this.pictureBox.Visible = false;
			this.pictureBox.Image = null;
			this._imageLoaded = false;
			this.infoToolTip.RemoveAll();
			this.errorLabel.Text = errorMessage;
		}

		/// <summary>
		/// Show an error message instead of the image.
		/// </summary>
		/// <param name="x"></param>
		private void ShowError(Exception x)
		{
			this.errorLabel.Visible = true;
			this.pictureBox.Visible = false;
			this.pictureBox.Image = null;
			this._imageLoaded = false;
			this.infoToolTip.RemoveAll();
			this.errorLabel.Text = NorvoFen.Main.Properties.Resources.ImagePreviewUserControl_ShowError_The_image_cannot_be_displayed;
			this.infoToolTip.SetToolTip(this.errorLabel, x.Message);
		}

		#endregion

		#region Control Event Handlers

		/// <summary>
		/// Form's load event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImagePreviewUserControl_Load(object sender, EventArgs e)
		{
			if (this.DesignMode == false)
			{
				this.CheckDoInitialize();
			}
		}

		/// <summary>
		/// Event when picture box size is changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBox_SizeChanged(object sender, EventArgs e)
		{
			if (this._ignoreSizeChanged == false)
			{
				this.UpdateImageSizeMode();
			}
		}

		#endregion

		#region Private Utility Methods

		/// <summary>
		/// Picks the picture box size mode to be used depending
		/// on image's current size and picture box's size.
		/// </summary>
		private void UpdateImageSizeMode()
		{
			if (this._imageLoaded && this.pictureBox != null && this.pictureBox.Image != null)
			{
				// If an image is smaller than 
				//	image box, then use center mode.
				//
				if (this.pictureBox.Image.Width < this.pictureBox.Width &&
					this.pictureBox.Image.Height < this.pictureBox.Height)
				{
					this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
				}
				else
				{
					this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
				}
			}
		}
				
		#endregion

		#region Initialization Helpers

		/// <summary>
		/// Check if we have to do deferred initialization, perform it
		/// if yes.
		/// </summary>
		private void CheckDoInitialize()
		{
			if (this._initialized == false)
			{
				this._initialized = true;
				lock (this._thisLock)
				{
					this._ignoreSizeChanged = true;
					try
					{
						//	Fill control with picture box,
						//	disable error label.
						//
						this.pictureBox.Dock = DockStyle.Fill;
						this.pictureBox.Visible = true;
						this.errorLabel.Visible = false;
					}
					finally
					{
						this._ignoreSizeChanged = false;
					}
				}
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePreviewUserControl));
			this.infoToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.errorLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.panel2 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoToolTip
			// 
			this.infoToolTip.IsBalloon = true;
			// 
			// pictureBox
			// 
			this.pictureBox.AccessibleDescription = null;
			this.pictureBox.AccessibleName = null;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BackgroundImage = null;
			this.pictureBox.Font = null;
			this.pictureBox.ImageLocation = null;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			this.infoToolTip.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
			this.pictureBox.SizeChanged += new System.EventHandler(this.pictureBox_SizeChanged);
			// 
			// errorLabel
			// 
			this.errorLabel.AccessibleDescription = null;
			this.errorLabel.AccessibleName = null;
			resources.ApplyResources(this.errorLabel, "errorLabel");
			this.errorLabel.BackColor = System.Drawing.Color.Red;
			this.errorLabel.ForeColor = System.Drawing.Color.Yellow;
			this.errorLabel.Name = "errorLabel";
			this.infoToolTip.SetToolTip(this.errorLabel, resources.GetString("errorLabel.ToolTip"));
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = null;
			this.panel2.Controls.Add(this.errorLabel);
			this.panel2.Controls.Add(this.pictureBox);
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			this.infoToolTip.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
			// 
			// ImagePreviewUserControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.panel2);
			this.Name = "ImagePreviewUserControl";
			this.infoToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.ImagePreviewUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
