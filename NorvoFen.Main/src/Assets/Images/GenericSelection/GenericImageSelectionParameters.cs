/*
 * Holds the options handed to a generic image selection: which tabs show and open first, the
 * starting folder or file, single or multiple choice, allowed formats, size limits and import
 * behaviour.
 */
using System.Drawing;

namespace NorvoFen.Main.Assets.Images.GenericSelection
{
	public sealed class GenericImageSelectionParameters
	{
		/// <summary>
		/// Every tab is visible and Computer opens first; all other options keep their type
		/// defaults of null strings, false flags and zero sizes.
		/// </summary>
		public GenericImageSelectionParameters()
		{
			VisibleTabs = GenericImageSelectionTab.All;
			FirstTab = GenericImageSelectionTab.Computer;
		}

		public GenericImageSelectionTab VisibleTabs { get; set; }

		public GenericImageSelectionTab FirstTab { get; set; }

		public string InitialFolderPath { get; set; }

		public string InitialFilePath { get; set; }

		public bool MultiSelect { get; set; }

		public bool AllowNoImage { get; set; }

		public bool AllowSvg { get; set; }

		public bool AllowOnlyPng { get; set; }

		public Size MinSize { get; set; }

		public Size ExactSize { get; set; }

		public bool AllowAssetOidReturnValue { get; set; }

		public bool AutoImportAsNewAssets { get; set; }
	}
}
