namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading
{
	using NorvoFen.RuntimeBase.Images;

	/// <summary>The name of an item template as the user chooses it, with its picture when it has one.</summary>
	public class ItemTemplateName
	{
		public ItemTemplateName(string internalName, string uiName)
		{
			InternalName = internalName;
			UIName = string.IsNullOrEmpty(uiName) ? internalName : uiName;
		}

		/// <summary>The name the article keeps.</summary>
		public string InternalName { get; }

		public string UIName { get; }

		/// <summary>The template's picture (a PNG beside it); null for none.</summary>
		public MemoryStreamBitmapImageHolder ThumbBitmapImage { get; set; }

		/// <summary>The template's picture (an SVG beside it); null for none.</summary>
		public MemoryStreamSvgImageHolder ThumbSvgImage { get; set; }

		public override string ToString()
		{
			return UIName;
		}
	}
}
