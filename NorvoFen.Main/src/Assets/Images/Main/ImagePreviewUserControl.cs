/*
 * Shows one picture or one error message in the same area, switching between the picture box and
 * the error label. DisplayFile loads a picture from disk and DisplayImage takes one from memory;
 * on success each sets the picture, marks it loaded and calls updateImageSizeMode. That method
 * centres a picture smaller than the box and zooms any other picture, and it runs again whenever
 * the box is resized. Failures go to one of the ShowError overloads, which hide the box and fill
 * in the label. checkDoInitialize docks the box once, either on Load outside design mode or on the
 * first DisplayImage call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZetaLongPaths;
using EltaTor.Logging;
using EltaTor.Tools.Imaging;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.Assets.Images.Main
{
	public partial class ImagePreviewUserControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Blocks the size-mode update while checkDoInitialize docks the picture box.
		/// </summary>
		bool _ignoreSizeChanged = false;
		/// <summary>
		/// Set true by each successful display and cleared only by ShowError(string);
		/// updateImageSizeMode does nothing while it is false.
		/// </summary>
		bool _imageLoaded = false;
		readonly object _thisLock = new object();
		bool _initialized;
		/// <summary>
		/// The picture loaded by DisplayFile, which this control disposes once it is no longer shown.
		/// </summary>
		Image _ownedImage;

		void releaseOwnedImage()
		{
			if (_ownedImage != null && !ReferenceEquals(_ownedImage, pictureBox.Image))
			{
				_ownedImage.Dispose();
				_ownedImage = null;
			}
		}

		public ImagePreviewUserControl()
		{
			InitializeComponent();
		}
		
		
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image Image
		{
			get 
			{ 
				return pictureBox.Image;
			}
			set
			{
				// A null value clears the picture and tooltips without calling checkDoInitialize.
				if (value == null)
				{
					this.HideImage();
				}
				else
				{
					DisplayImage(value);
				}
			}
		}

		/// <summary>The shown bitmap picture (as <see cref="Image"/>), set by the designer too.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image BitmapImage
		{
			get => Image;
			set => Image = value;
		}

		/// <summary>The SVG picture the designer may give the control; the preview shows bitmaps.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }

		/// <summary>
		/// Gibt das Bild-Steuerelement zurück.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control PictureBox => pictureBox;

		public void HideImage()
		{
			errorLabel.Visible = false;
			pictureBox.Visible = true;

			pictureBox.Image = null;
			releaseOwnedImage();
			infoToolTip.RemoveAll();
		}

		public void ResetError()
		{
			this.HideImage();
		}

		/// <summary>
		/// Zeigt das Bild von der Festplatte an.
		/// Gibt die Bildgröße zurück.
		/// </summary>
		/// <param name="filePath">Pfad zum Bild</param>
		/// <returns>Bildgröße oder, falls ein Error passiert, Size.Empty</returns>
		public Size DisplayFile(ZlpFileInfo filePath)
		{
			return DisplayFile(filePath, AppHost.MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile);
		}

		/// <summary>
		/// As <see cref="DisplayFile(ZlpFileInfo)"/>, loading the image with its colour profile or
		/// without, as the caller says.
		/// </summary>
		public Size DisplayFile(ZlpFileInfo filePath, bool loadImagesWithColorProfile)
		{
			// A missing file shows the not-found text with no tooltip and returns Size.Empty.
			if (filePath.Exists)
			{
				errorLabel.Visible = false;
				pictureBox.Visible = true;

				try
				{
					// Any exception from the loader goes to the catch below, so the caller gets
					// Size.Empty instead of an exception.
					Image img = new ZetaImagingLoaderSaver().LoadImage(filePath, loadImagesWithColorProfile, null);
					pictureBox.Image = img;
					releaseOwnedImage();
					_ownedImage = img;
					_imageLoaded = true;
					// Must come after the assignment, because the size mode is chosen from
					// pictureBox.Image.
					updateImageSizeMode();
					return img.Size;
				}
				catch (Exception x)
				{
					LogCentral.Current.Error(x, "Error during displaying image „" + filePath.FullName + "“.");
					ShowError(x);
					return Size.Empty;
				}
			}
			else
			{
				ShowError(Resources.ImagePreviewUserControl_DisplayFile_Image_file_not_found_);
				return Size.Empty;
			}		

		}

		public Size DisplayImage(Image image)
		{
			// Docks the box even if this is called before Load has run.
			this.checkDoInitialize();
			
			errorLabel.Visible = false;
			pictureBox.Visible = true;

			if(image == null)
			{
				HideImage();
				return Size.Empty;
			}

			try
			{					
				pictureBox.Image = image;
				releaseOwnedImage();
				_imageLoaded = true;
				updateImageSizeMode();
				return image.Size;
			}
			catch(Exception x)
			{
				LogCentral.Current.Error(x, "Error during displaying in-memory image.");
				ShowError(x);
				return Size.Empty;
			}
		}


		
		/// <summary>
		/// Docks the label over the whole control, clears the picture and the loaded flag, and sets
		/// no tooltip.
		/// </summary>
		void ShowError(string errorMessage)
		{
			errorLabel.Dock = DockStyle.Fill;
			errorLabel.Visible = true;
			pictureBox.Visible = false;

			pictureBox.Image = null;
			releaseOwnedImage();
			_imageLoaded = false;
			infoToolTip.RemoveAll();

			errorLabel.Text = errorMessage;
		}

		/// <summary>
		/// Shows a generic message and puts the exception text in the label's tooltip.
		/// </summary>
		void ShowError(Exception x)
		{
			errorLabel.Visible = true;
			pictureBox.Visible = false;
			infoToolTip.RemoveAll();			
			errorLabel.Text = Resources.ImagePreviewUserControl_ShowError_The_image_cannot_be_displayed;			
			this.infoToolTip.SetToolTip(errorLabel, x.Message);
		}

		private void ImagePreviewUserControl_Load(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{				
				checkDoInitialize();
			}
		}

		private void pictureBox_SizeChanged(object sender, EventArgs e)
		{
			if (!_ignoreSizeChanged)
			{
				updateImageSizeMode();
			}
		}

		private void updateImageSizeMode()
		{
			if (_imageLoaded && pictureBox?.Image != null)
			{
				// Both sides must be strictly smaller: a 100×40 picture in a 107×44 box is
				// centred, while a 107×40 one is zoomed.
				if (pictureBox.Image.Width < pictureBox.Width
					&& pictureBox.Image.Height < pictureBox.Height)
				{
					// small picture
					pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
				}
				else
				{
					// large image
					pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
				}
			}
		}

		void checkDoInitialize()
		{
			if (!_initialized)
			{
				// The flag is set before the lock, so a later call returns at once.
				_initialized = true;
				lock (_thisLock)
				{
					// Docking resizes the box and raises SizeChanged; finally turns the update
					// back on even if a step throws.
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

		private void pictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			// Passes the box's mouse events on as the control's own, so subscribers still get them
			// over the picture.
			this.OnMouseMove(e);
		}

		private void pictureBox_MouseLeave(object sender, EventArgs e)
		{
			this.OnMouseLeave(e);
		}

		private void pictureBox_MouseHover(object sender, EventArgs e)
		{
			this.OnMouseHover(e);
		}

		private void pictureBox_MouseEnter(object sender, EventArgs e)
		{
			this.OnMouseEnter(e);
		}

		
	}
}
