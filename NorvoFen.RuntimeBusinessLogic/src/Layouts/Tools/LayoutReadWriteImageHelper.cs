namespace NorvoFen.RuntimeBusinessLogic.Layouts.Tools
{
	using System.Drawing;
	using System.Globalization;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Layout items that hold pictures (a logo) and the sizes other items give them.</summary>
	public static class LayoutReadWriteImageHelper
	{
		/// <summary>The layout's item of that unique ID (see <see cref="Layout.DetectLogoItem"/>).</summary>
		public static LayoutConfigurationItem DetectItem(Layout layout, string uniqueID, bool throwIfNotFound)
		{
			return layout.DetectLogoItem(uniqueID, throwIfNotFound);
		}

		/// <summary>
		/// The size a picture is to have: the values ("120" or "120px") of the two layout items in
		/// the project's variant; <see cref="Size.Empty"/> when the project has no layout or an
		/// item gives no number.
		/// </summary>
		public static Size LookupImageDimensions(WebProject project, object widthUniqueID, object heightUniqueID)
		{
			var layout = project?.GetLayout(false);
			if (layout == null)
			{
				return Size.Empty;
			}

			var controller = new LayoutItemReadWriterHelperController(layout, project.GetVariant(true));
			var width = toPixels(controller.GetItemFromLayout(widthUniqueID?.ToString()));
			var height = toPixels(controller.GetItemFromLayout(heightUniqueID?.ToString()));
			return width > 0 && height > 0 ? new Size(width, height) : Size.Empty;
		}

		private static int toPixels(string value)
		{
			var m = Regex.Match(value ?? string.Empty, @"^\s*(\d+(\.\d+)?)\s*(px)?\s*$", RegexOptions.IgnoreCase);
			return m.Success ? (int) double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
		}
	}
}
