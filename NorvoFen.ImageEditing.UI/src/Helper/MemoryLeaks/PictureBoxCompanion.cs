/*
 * Pairs a PictureBox's image with a flag that records whether this companion owns it. Owned images
 * are disposed when they are replaced by a different image, or when the box's handle is destroyed
 * outside a handle recreation. Images it does not own are never disposed here.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ImageEditing.Core.MemoryLeaks;

namespace NorvoFen.ImageEditing.UI.Helper.MemoryLeaks
{
	public class PictureBoxCompanion
	{
		private readonly PictureBox _pictureBox;
		private bool _prevHasOwnership;

		public PictureBoxCompanion(PictureBox pictureBox)
		{
			_pictureBox = pictureBox;

			_pictureBox.HandleDestroyed += _pictureBox_HandleDestroyed;
		}

		private void _pictureBox_HandleDestroyed(object sender, EventArgs e)
		{
			// A handle recreation keeps the box alive, so the image is kept in that case.
			if (_pictureBox.Image != null && _prevHasOwnership && !_pictureBox.RecreatingHandle)
			{
				var image = _pictureBox.Image;

				_prevHasOwnership = false;

				image.Dispose();
			}
		}

		public void SetImage(ImageBundle bundle)
		{
			if (bundle?.Image == null)
				SetImage(null, false);
			else
				SetImage(bundle.Image, bundle.CheckReleaseOwnership());
		}

		public void SetImage(System.Drawing.Image image, bool takeOwnership)
		{
			// Passing the image already shown keeps it and only updates the ownership flag.
			if (_pictureBox.Image != null && _prevHasOwnership && !ReferenceEquals(_pictureBox.Image, image))
			{

				var oldImage = _pictureBox.Image;

				// Detached before disposal, so the box does not hold a disposed image.
				_pictureBox.Image = null;

				_prevHasOwnership = false;

				oldImage.Dispose();
			}

			_pictureBox.Image = image;
			_prevHasOwnership = takeOwnership;
		}

		public ImageBundle GetImage()
		{
			if (_pictureBox.Image == null)
				return null;

			// Returns a clone, so the bundle gets an instance separate from the one the box
			// displays.
			return new ImageBundle((System.Drawing.Image)_pictureBox.Image.Clone(), true);
		}
	}
}
