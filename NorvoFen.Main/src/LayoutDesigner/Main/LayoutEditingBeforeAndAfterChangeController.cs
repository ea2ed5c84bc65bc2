/*
 * Carries a logo's size and image file across a layout change. NotifyBefore records the old logo's
 * width, height and a temporary copy of its image, NotifyAfter keeps the new layout, and Apply
 * writes the recorded values into that new layout and deletes the temporary copy. Each notify
 * method may run once per instance, and Apply expects both to have run, since it reads _newLayout
 * and the saved file. An application setting switches the whole feature, and while it is off each
 * public method does nothing.
 */
using System;
using System.Configuration;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Tools;
using EltaTor.Common;
using ZetaLongPaths;

namespace NorvoFen.Main.LayoutDesigner.Main
{
	internal sealed class LayoutEditingBeforeAndAfterChangeController
	{
		#region Settings

		/// <summary>
		/// Evaluated on every access instead of being cached in a field.
		/// </summary>
		private static bool enabled
		{
			get
			{
				// perhaps there are problems with that feature, so we make it configurable.
				return ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["layoutEditingBeforeAndAfterChangeController.Enable"], true);
			}
		}

		#endregion

		#region Logo

		private const string LogoUniqueID = "logo";
		/// <summary>
		/// These fields are filled by doBeforeLogo and read by doApplyLogo. _beforeLogoFilePath
		/// names a temporary copy that this instance creates and deletes in Apply.
		/// </summary>
		private int _beforeLogoWidth;
		private int _beforeLogoHeight;
		private string _beforeLogoFilePath;
		private string _beforeLogoFileName;

		#endregion

		#region Before

		/// <summary>
		/// Set only while the feature is enabled; a second enabled call to NotifyBefore throws.
		/// </summary>
		private bool _everBefore;

		public void NotifyBefore(Layout layout)
		{
			if (enabled)
			{
				if (_everBefore)
				{
					throw new Exception("Only call once.");
				}

				_everBefore = true;

				doBeforeLogo(layout);
				doBeforeHeader(layout);
			}
		}

		private void doBeforeHeader(Layout layout)
		{
		}

		private void doBeforeLogo(Layout layout)
		{
			LayoutConfigurationItem logoItem = LayoutReadWriteImageHelper.DetectLogoItem(layout, LogoUniqueID, false);
			// A layout without a logo item leaves every field at its default, and doApplyLogo then
			// returns early because _beforeLogoFilePath is null.
			if (logoItem == null)
			{
				return;
			}

			string widthUniqueID = logoItem.GetAttributeByName("widthUniqueID");
			string heightUniqueID = logoItem.GetAttributeByName("heightUniqueID");

			if (string.IsNullOrEmpty(widthUniqueID) || string.IsNullOrEmpty(heightUniqueID))
			{
				return;
			}

			// Values are read through the host's current web project rather than one passed in.
			var controller = new LayoutItemReadWriterHelperController(MainHost.Current, MainHost.Current.WebProject, layout);

			// doApplyLogo writes a dimension back only if the value converted here is greater than
			// 0.
			_beforeLogoWidth = ConvertHelper.ToInt32(controller.GetItemFromTemplateOrLayout(widthUniqueID));
			_beforeLogoHeight = ConvertHelper.ToInt32(controller.GetItemFromTemplateOrLayout(heightUniqueID));

			LayoutStockImage img = layout.GetStockImageByRelativeFilePath(ConvertHelper.ToString(controller.GetItemFromTemplateOrLayout(LogoUniqueID)), false);
			string fileCurrent = (img == null) ? null : img.FilePath.FullName;
			if (ZlpSafeFileOperations.SafeFileExists(fileCurrent))
			{
				// The image is copied into the temp folder under a fresh GUID name that keeps the
				// extension, for example a .png logo becomes <guid>.png. The original file name is
				// kept separately so that doApplyLogo can recreate the file under that name.
				_beforeLogoFilePath = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), Guid.NewGuid() + ZlpPathHelper.GetExtension(fileCurrent));
				ZlpSafeFileOperations.SafeCopyFile(fileCurrent, _beforeLogoFilePath, true);

				_beforeLogoFileName = ZlpPathHelper.GetFileNameFromFilePath(fileCurrent);
			}
			else
			{
				// A null path makes doApplyLogo return early; _beforeLogoFileName is left as it
				// was.
				_beforeLogoFilePath = null;
			}
		}

		#endregion

		#region After

		private bool _everAfter;
		private Layout _newLayout;
		
		public void NotifyAfter(Layout layout)
		{
			if (enabled)
			{
				if (_everAfter)
				{
					throw new Exception("Only call once.");
				}

				_everAfter = true;

				_newLayout = layout;
			}
		}

		#endregion

		/// <summary>
		/// Expects NotifyAfter to have stored a layout first, because doApplyLogo passes _newLayout
		/// to DetectLogoItem.
		/// </summary>
		public void Apply()
		{
			if (enabled)
			{
				doApplyLogo();
				doApplyHeader();

				// Runs after doApplyLogo has copied the saved image into the new layout.
				cleanupTempFiles();
			}
		}

		private void cleanupTempFiles()
		{
			ZlpSafeFileOperations.SafeDeleteFile(_beforeLogoFilePath);
		}

		private void doApplyHeader()
		{
		}

		/// <summary>
		/// Restores the logo only when the new layout also has a logo item with both size
		/// attributes and the temporary copy still exists.
		/// </summary>
		private void doApplyLogo()
		{
			LayoutConfigurationItem logoItem = LayoutReadWriteImageHelper.DetectLogoItem(_newLayout, LogoUniqueID, false);
			if (logoItem == null)
			{
				return;
			}

			string widthUniqueID = logoItem.GetAttributeByName("widthUniqueID");
			string heightUniqueID = logoItem.GetAttributeByName("heightUniqueID");

			if (string.IsNullOrEmpty(widthUniqueID) || string.IsNullOrEmpty(heightUniqueID))
			{
				return;
			}

			if (!ZlpSafeFileOperations.SafeFileExists(_beforeLogoFilePath))
			{
				return;
			}

			var writer = new LayoutItemReadWriterHelperController(MainHost.Current, MainHost.Current.WebProject, _newLayout);

			// copy logo as wanted by user
			
			if (_beforeLogoWidth > 0)
			{
				writer.SetItemToLayout(widthUniqueID, _beforeLogoWidth);
			}

			if (_beforeLogoHeight > 0)
			{
				writer.SetItemToLayout(heightUniqueID, _beforeLogoHeight);
			}

			// The saved image goes into the new layout's stock images folder under its old file
			// name, overwriting any file of that name. The logo item is then pointed at the
			// image's path relative to that layout.
			string fileNew = ZlpPathHelper.Combine(_newLayout.StockImagesFolderPath.FullName, _beforeLogoFileName);
			ZlpSafeFileOperations.SafeCopyFile(_beforeLogoFilePath, fileNew, true);

			var image = new LayoutStockImage(new ZlpFileInfo(fileNew));
			
			writer.SetItemToLayout(LogoUniqueID, image.RelativeFilePath);
		}
	}
}
