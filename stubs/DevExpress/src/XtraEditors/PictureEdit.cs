// Stand-in for DevExpress (XtraEditors PictureEdit): an editor that shows its image (the edit value), fitted by Properties.SizeMode, or Properties.NullText when it has none.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class PictureEdit : BaseEdit
	{
		public PictureEdit() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemPictureEdit(); }
		public override string EditorTypeName { get { return "PictureEdit"; } }
		public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
		public Image Image { get { return EditValue as Image; } set { EditValue = value; } }

		protected override void OnPaint(PaintEventArgs e)
		{
			var client = ClientRectangle;
			e.Graphics.Clear(BackColor);
			var image = Image;
			if (image == null)
			{
				TextRenderer.DrawText(e.Graphics, Properties.NullText, Font, client, Properties.NullTextColor.IsEmpty ? SystemColors.GrayText : Properties.NullTextColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
				return;
			}
			e.Graphics.DrawImage(image, GetImageBounds(image.Size, client, Properties.SizeMode));
		}

		internal static Rectangle GetImageBounds(Size image, Rectangle client, PictureSizeMode mode)
		{
			switch (mode)
			{
				case PictureSizeMode.Stretch:
					return client;
				case PictureSizeMode.StretchHorizontal:
					return new Rectangle(client.X, client.Y + (client.Height - image.Height) / 2, client.Width, image.Height);
				case PictureSizeMode.StretchVertical:
					return new Rectangle(client.X + (client.Width - image.Width) / 2, client.Y, image.Width, client.Height);
				case PictureSizeMode.Zoom:
				case PictureSizeMode.Squeeze:
					double scale = Math.Min((double)client.Width / Math.Max(1, image.Width), (double)client.Height / Math.Max(1, image.Height));
					// Squeeze only shrinks an image that does not fit; Zoom also enlarges.
					if (mode == PictureSizeMode.Squeeze && scale > 1) scale = 1;
					int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
					return new Rectangle(client.X + (client.Width - w) / 2, client.Y + (client.Height - h) / 2, w, h);
				default:
					// Clip and any other mode draw the image at full size from the top-left
					// corner; this stub has no picture alignment setting, whereas in DevExpress
					// PictureAlignment places the image and centers it by default.
					return new Rectangle(client.Location, image);
			}
		}
	}
}
