namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using System.Windows.Forms;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A picture shown between the inputs; it keeps no value.</summary>
	public class WebStyleFieldDefinitionPictureBox : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionPictureBox()
		{
			FieldType = StyleFieldType.PictureBox;
		}

		public WebStyleFieldDefinitionPictureBox(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.PictureBox;
		}

		/// <summary>The name of a <see cref="PictureBoxSizeMode"/> (any case), e.g. "Zoom".</summary>
		public string SizeMode { get; set; } = nameof(PictureBoxSizeMode.Zoom);

		/// <summary>The folder of the picture, relative to the style's folder.</summary>
		public string FolderPath { get; set; }

		public string ImageFileName { get; set; }
	}
}
