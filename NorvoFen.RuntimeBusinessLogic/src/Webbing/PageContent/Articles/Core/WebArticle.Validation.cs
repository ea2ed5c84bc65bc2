namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using System;
	using System.Globalization;
	using NorvoFen.RuntimeBase.App;

	public partial class WebArticle
	{
		/// <summary>The area the article stands in; for an article of a container, paragraph or column without one, theirs.</summary>
		public string AreaNameIntelligent
		{
			get
			{
				if (!string.IsNullOrEmpty(AreaName))
				{
					return AreaName;
				}

				return ParagraphColumn?.AreaName ?? Paragraph?.AreaName ?? Container?.AreaName;
			}
		}

		/// <summary>
		/// Whether the article has what its style requires: a headline when the style asks for one, and
		/// a value in each required field (a field required only without headline only then).
		/// </summary>
		public bool Validate(bool throwIfInvalid)
		{
			var message = getValidationMessage();
			if (message != null && throwIfInvalid)
			{
				throw new ValidationException(message);
			}

			return message == null;
		}

		private string getValidationMessage()
		{
			var style = GetStyle();
			if (style == null)
			{
				return null;
			}

			var hasHeadline = !string.IsNullOrWhiteSpace(Name);
			if (style.HeadlineRequired && !hasHeadline)
			{
				return @"Bitte geben Sie eine Überschrift ein.";
			}

			foreach (var field in style.FieldDefinitions)
			{
				var required = field.IsRequired || field.IsRequiredOnlyWhenHeadlineIsEmpty && !hasHeadline;
				if (required && string.IsNullOrWhiteSpace(getValue(field.Name)))
				{
					return string.Format(CultureInfo.CurrentCulture, @"Bitte geben Sie einen Wert für „{0}“ ein.",
						string.IsNullOrEmpty(field.Label) ? field.Name : field.Label);
				}
			}

			return null;
		}
	}
}
