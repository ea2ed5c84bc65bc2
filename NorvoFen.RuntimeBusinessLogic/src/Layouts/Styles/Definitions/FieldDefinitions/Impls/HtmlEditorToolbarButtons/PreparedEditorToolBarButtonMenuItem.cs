namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons
{
	using ZetaLongPaths;

	/// <summary>An entry of a drop-down toolbar button with the path of its picture found in the style's folder.</summary>
	public class PreparedEditorToolBarButtonMenuItem
	{
		public PreparedEditorToolBarButtonMenuItem(EditorToolBarButtonMenuItem menuItem, string styleFolderPath)
		{
			MenuItem = menuItem;
			IconFilePath = GetIconFile(menuItem.IconFileName, styleFolderPath);
		}

		public EditorToolBarButtonMenuItem MenuItem { get; }

		/// <summary>Null when the entry has no picture.</summary>
		public ZlpFileInfo IconFilePath { get; }

		internal static ZlpFileInfo GetIconFile(string iconFileName, string styleFolderPath)
		{
			if (string.IsNullOrEmpty(iconFileName))
			{
				return null;
			}

			return string.IsNullOrEmpty(styleFolderPath) || ZlpPathHelper.IsAbsolutePath(iconFileName)
				? new ZlpFileInfo(iconFileName)
				: new ZlpFileInfo(ZlpPathHelper.Combine(styleFolderPath, iconFileName));
		}
	}
}
