namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading
{
	using Newtonsoft.Json;
	using ZetaLongPaths;

	/// <summary>
	/// An item template of an article style: an HTML file in the style's folder
	/// (<see cref="FileNameNoExt"/> + <see cref="RequiredPageFileType"/>) that says how an article of
	/// the style is written into a page.
	/// </summary>
	public class ItemTemplate
	{
		public ItemTemplate()
		{
		}

		/// <summary>The item template kept in a file.</summary>
		public ItemTemplate(ZlpFileInfo filePath)
		{
			FileNameNoExt = ZlpPathHelper.GetFileNameWithoutExtension(filePath.FullName);
			RequiredPageFileType = filePath.Extension;
			ReadFromFilePath = filePath.FullName;
			TextCode = filePath.ReadAllText();
		}

		public string ArticleStyleName { get; set; }

		/// <summary>The name the articles keep (their ItemTemplateName): the file name without extension.</summary>
		public string Name
		{
			get => FileNameNoExt;
			set => FileNameNoExt = value;
		}

		public string UIName { get; set; }

		public string FileNameNoExt { get; set; }

		/// <summary>The file type of the pages the template is for (".html", ".php").</summary>
		public string RequiredPageFileType { get; set; }

		/// <summary>The file the template was read from and is written to.</summary>
		public string ReadFromFilePath { get; set; }

		/// <summary>The template's text.</summary>
		public string TextCode { get; set; }

		/// <summary>The text written for an article that has no values.</summary>
		public string EmptyItemCode { get; set; }

		public string Type { get; set; }

		[JsonIgnore]
		public string UINameIntelligent => string.IsNullOrEmpty(UIName) ? FileNameNoExt : UIName;

		/// <summary>Writes the template's text to its file.</summary>
		public void Store()
		{
			var file = new ZlpFileInfo(ReadFromFilePath);
			if (!file.Directory.Exists)
			{
				file.Directory.Create();
			}

			file.WriteAllText(TextCode ?? string.Empty);
		}

		internal ItemTemplate Clone()
		{
			return (ItemTemplate) MemberwiseClone();
		}

		public override string ToString()
		{
			return UINameIntelligent;
		}
	}
}
