/*
 * Holds the outcome of an image selection: the tab used, the chosen items and a no-image flag.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.Assets.Images.GenericSelection
{
	public sealed class GenericImageSelectionResult
	{
		public GenericImageSelectionTab SelectedTab { get; set; }

		/// <summary>
		/// First entry of Results, or null when Results is null or empty.
		/// </summary>
		public GenericImageSelectionResultItem Result
		{
			get
			{
				if(Results != null && Results.Length > 0)
				{
					return this.Results[0];
				}
				return null;
			}
		}

		public GenericImageSelectionResultItem[] Results { get; set; }

		public bool NoImage { get; set; }
	}
}
