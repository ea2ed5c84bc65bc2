namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm
{
	/// <summary>The kind of a field of a form article.</summary>
	public enum HtmlFormElementType
	{
		TextSingleLine,
		TextMultiLine,
		List,
		RadioButton,
		CheckBox,
		Hidden,
		Description,
		Separator,
		FileUpload
	}

	/// <summary>The settings of a form article: where it sends to and where it leads after sending.</summary>
	public class HtmlFormModel
	{
		public string EmailAddress { get; set; }

		public string EmailSubject { get; set; }

		public string ActionUrl { get; set; }

		public string SuccessPageUrl { get; set; }

		public string SuccessPageUrlTarget { get; set; }

		public string ErrorPageUrl { get; set; }

		public string ErrorPageUrlTarget { get; set; }

		public int GlobalFieldsAreaHeight { get; set; }

		/// <summary>How many fields the form has.</summary>
		public int ElementCount { get; set; }
	}

	/// <summary>A field of a form article.</summary>
	public class HtmlFormElementModel
	{
		/// <summary>Given when the field is first stored; stays with the field.</summary>
		public long ID { get; set; }

		public HtmlFormElementType Type { get; set; }

		public string Name { get; set; }

		/// <summary>The text of a description, the options of a list (one a line).</summary>
		public string Value { get; set; }

		public string DefaultValue { get; set; }

		public bool IsRequired { get; set; }

		public bool IsMultiLine { get; set; }

		/// <summary>The height (lines) or maximum length of the field.</summary>
		public int Height { get; set; }

		/// <summary>Further HTML attributes of the field.</summary>
		public string Attributes { get; set; }

		/// <summary>Data the page editor keeps for the field.</summary>
		public string Data { get; set; }

		public HtmlFormElementModel Clone()
		{
			return (HtmlFormElementModel) MemberwiseClone();
		}
	}
}
