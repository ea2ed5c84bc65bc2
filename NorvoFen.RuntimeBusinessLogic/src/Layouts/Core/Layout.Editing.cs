namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using ZetaLongPaths;

	public partial class Layout
	{
		public const string LayoutEditingFolderName = @"LayoutEditing";
		public const string InlineEditingFolderName = @"InlineEditing";

		/// <summary>The scripts of the layout designer's preview: the layout's own "LayoutEditing" folder, else the program's.</summary>
		public ZlpDirectoryInfo GetLayoutEditingFolder(ZlpDirectoryInfo programFolder)
		{
			var own = BaseFolderPath.CombineDirectory(LayoutEditingFolderName);
			return own.Exists ? own : programFolder;
		}

		/// <summary>The scripts of the inline editing in the preview: the layout's own "InlineEditing" folder, else the program's.</summary>
		public ZlpDirectoryInfo GetInlineEditingFolder(ZlpDirectoryInfo programFolder)
		{
			var own = BaseFolderPath.CombineDirectory(InlineEditingFolderName);
			return own.Exists ? own : programFolder;
		}

		/// <summary>The layout's item that holds the logo; null (or, with <paramref name="throwIfNotFound"/>, an exception) when the layout has none.</summary>
		public LayoutConfigurationItem DetectLogoItem(string logoUniqueID, bool throwIfNotFound)
		{
			var item = Configuration.GetItemByUniqueID(logoUniqueID);
			if (item == null && throwIfNotFound)
			{
				throw new InvalidOperationException($"The layout '{Name}' has no logo item '{logoUniqueID}'.");
			}

			return item;
		}
	}
}
