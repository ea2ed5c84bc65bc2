/*
 * Turns a stored file reference string into display text for a property grid. Album references
 * become the asset's name plus its category, formatted with a resource string. Other values become
 * the layout's stock file name, or else the bare file name of the path. An empty or unresolved
 * result is shown as the "none" resource text. Converting from text is refused and no standard
 * value list is offered, so the grid shows the value only as read-only text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using ZetaLongPaths;
using Zeta.EnterpriseLibrary.Common.IO;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
	public class ProducerFileConverter : TypeConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// A value that is not a string becomes null here, so it is shown as the "none" text.
			string fileUrl = value as string;
			string result = GetFileUserReadableName(fileUrl, context);
			if (string.IsNullOrEmpty(result))
			{
				result = Resources.Str_ConvertToNone;
			}
			return result;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return false;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return false;
		}

		/// <summary>
		/// Erstellt einen userfreundlichen Wert für den Dateipfad für die Textdarstellung.
		/// </summary>
		/// <param name="fileUrl">The file URL.</param>
		private static string GetFileUserReadableName(string fileUrl, ITypeDescriptorContext context)
		{
			if (string.IsNullOrEmpty(fileUrl))
			{
				return null;
			}
			string objectID;
			// DetectObjectType fills objectID; only the Album branch uses it, to look up the asset
			// in the current web project.
			if (WebHelper.DetectObjectType(fileUrl, out objectID) == ObjectType.Album)
			{
				WebFileAsset fileAsset = MainHost.Current.WebProject.AssetManager.GetFileAssetByObjectID(objectID);
				if (EmptyHelper.IsNullOrEmpty(fileAsset))
				{
					// An album whose asset cannot be found counts as empty, so ConvertTo shows the
					// "none" text.
					return null;
				}
				WebAssetCategory category = fileAsset.Category;
				return
					string.Format(Resources.Str_UIPageItems_AlbumName, fileAsset.Name,
								  category.UINameIntelligent);
			}
			else
			{
				// Non-album paths are looked up among the layout's stock files; if none matches,
				// the slashes are converted before the file name is taken from the path itself.
				Layout layout = GetLayout(context);
				LayoutStockFile stockFile = layout.GetStockFileByRelativeFilePath(fileUrl);
				return
					stockFile == null
						? ZlpPathHelper.GetFileNameFromFilePath(PathHelper.ConvertForwardSlashsToBackSlashs(fileUrl))
						: stockFile.FileName;
			}
		}

		protected static Layout GetLayout(ITypeDescriptorContext context)
		{
			// The direct cast throws InvalidCastException when the grid's selected instance is any
			// other type, so this converter only works on that provider's properties.
			LayoutConfigurationCategoryDesignerGridProvider gridProvider =
				(LayoutConfigurationCategoryDesignerGridProvider)(context.Instance);
			return gridProvider.Layout;
		}
	}
}
