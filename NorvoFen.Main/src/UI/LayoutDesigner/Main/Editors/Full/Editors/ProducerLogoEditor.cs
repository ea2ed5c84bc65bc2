/*
 * Lets a property grid pick a producer logo image for a layout and draws a thumbnail of the
 * current value. EditValue shows a file dialog, works out which width and height configuration
 * items go with the edited item, and hands the file to LogoSelectionForm. The form either copies
 * the image at once or is shown to the user. Both the file dialog and the editor share one
 * persisted last-used folder. PaintValue resolves the stored URL through GetImageFilePath.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using NorvoFen.UIEditorAdaptersCommon;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
using Zeta.EnterpriseLibrary.Common;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.Main.Properties;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using ZetaLongPaths;
using System.Drawing;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
	/// <summary>
	/// Modal type editor that also paints a preview, since GetPaintValueSupported returns true.
	/// </summary>
	public class ProducerLogoEditor : UITypeEditorBase
	{
		#region Methods (8)

		// Public Methods (6) 

		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
		{
			using (var ofd = new OpenFileDialog())
			{
				InitOpenFileDialog(ofd, false);
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					using (var form = new LogoSelectionForm())
					{
						// context.Instance must be this grid provider type, or the cast throws.
						var pp = (LayoutConfigurationCategoryDesignerGridProvider)context.Instance;
						var attr = LayoutConfigurationItemUniqueIDAttribute.GetAttribute(context.PropertyDescriptor.Attributes);
						// The category is searched first; the whole layout configuration is the
						// fallback for items that live outside it.
						var item = pp.Category.GetItemByUniqueID(attr.UniqueID) ?? pp.Layout.Configuration.GetItemByUniqueID(attr.UniqueID);
						string wAtt = item.GetAttributeByName("widthUniqueID");
						string hAtt = item.GetAttributeByName("heightUniqueID");
						// Without explicit attributes the IDs are derived, e.g. item "logo" gives
						// "logo-width" and "logo-height".
						if (String.IsNullOrEmpty(wAtt))
						{
							wAtt = item.UniqueID + "-width";
						}
						if (String.IsNullOrEmpty(hAtt))
						{
							hAtt = item.UniqueID + "-height";
						}
						if (String.IsNullOrEmpty(wAtt) || String.IsNullOrEmpty(hAtt))
						{
							throw new Exception(Resources.ProducerLogoEditor_EditValue_SpecifyAttributes);
						}
						var layout = GetLayout(context);
						// When Initialize returns true, the image is copied directly and the form
						// is never shown.
						bool success = form.Initialize(layout, ConvertHelper.ToString(ofd.FileName), wAtt, hAtt);
						if (success)
						{
							// Both successful paths clear the layout's stock image cache so that
							// the new file is seen, and they remember the chosen folder.
							layout.ResetStockImages();
							LastImportSourceFolderPath = new ZlpDirectoryInfo(System.IO.Path.GetDirectoryName(ofd.FileName));
							return LogoSelectionForm.DoCopyImage(layout, ConvertHelper.ToString(ofd.FileName));
						}
						else if (form.ShowDialog() == DialogResult.OK)
						{
							layout.ResetStockImages();
							LastImportSourceFolderPath = new ZlpDirectoryInfo(System.IO.Path.GetDirectoryName(ofd.FileName));
							return form.ImageUrl;
						}
					}
				}
				// Cancelling either dialog leaves the property value unchanged.
				return value;
			}
		}

		internal static void InitOpenFileDialog(OpenFileDialog ofd, bool allFiles)
		{
			// allFiles switches between an "any file" filter and a filter for jpg, jpeg, png and
			// gif only.
			ofd.Filter = allFiles ? Resources.ProducerLogoEditor_InitOpenFileDialog_All_files + "|*.*" : Resources.ProducerLogoEditor_EditValue_Image_files + "|*.jpg;*.jpeg;*.png;*.gif";
			ofd.FilterIndex = 0;
			ofd.InitialDirectory = LastImportSourceFolderPath.ToString();
			ofd.CheckFileExists = true;
			ofd.Multiselect = false;
		}

		/// <summary>
		/// Persisted under one key, so the folder survives restarts; when nothing has been saved it
		/// falls back to the user's My Pictures folder.
		/// </summary>
		internal static ZlpDirectoryInfo LastImportSourceFolderPath
		{
			get
			{
				var folderPath = ConvertHelper.ToString(PersistanceHelper.RestoreValue("LastImportSourceFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)));
				return new ZlpDirectoryInfo(folderPath);
			}
			set
			{
				// A null value is stored as an empty string.
				PersistanceHelper.SaveValue("LastImportSourceFolderPath", value == null ? String.Empty : value.FullName);
			}
		}

		public override Boolean GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}


		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			// When the value cannot be resolved to an existing file, the preview box is filled
			// with the window background instead.
			var fi = GetImageFilePath(e.Value as String, e.Context);
			if ((fi != null) && fi.Exists)
			{
				using (var image = ImageHelper.LoadImage(fi.FullName))
				{
					e.Graphics.DrawImage(image, e.Bounds);
				}
			}
			else
			{
				e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
			}
		}

		private static ZlpFileInfo GetImageFilePath(string imageUrl, ITypeDescriptorContext context)
		{
			if (String.IsNullOrEmpty(imageUrl))
			{
				return null;
			}
			string imageID;
			// Stock photo URLs carry an asset object ID that is looked up in the web project; any
			// other URL is treated as a path relative to the layout's stock images.
			var objectType = WebHelper.DetectObjectType(imageUrl, out imageID);
			if (objectType == ObjectType.StockPhoto)
			{
				WebImageAsset asset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(imageID);
				if (!EmptyHelper.IsNullOrEmpty(asset))
				{
					return asset.SourceFilePath;
				}
			}
			else
			{
				var layout = GetLayout(context);
				LayoutStockImage stock = layout.GetStockImageByRelativeFilePath(imageUrl);
				if (stock != null)
				{
					return stock.FilePath;
				}
			}
			return null;
		}
		#endregion Methods 
	}
}
