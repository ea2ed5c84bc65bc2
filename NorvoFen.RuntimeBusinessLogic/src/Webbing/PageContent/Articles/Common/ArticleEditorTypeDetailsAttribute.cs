namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common
{
	using System;
	using System.Reflection;

	/// <summary>
	/// What an <see cref="ArticleEditorType"/> needs of its style: the field its dedicated editor
	/// writes a summary of the article into (shown in the lists of the main window) and a note for
	/// the style's author.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ArticleEditorTypeDetailsAttribute : Attribute
	{
		/// <summary>The field a dedicated editor writes the article's summary into when its editor type names none.</summary>
		public const string DefaultFormatStringFieldName = @"excerpt";

		public string FormatStringFieldName { get; set; } = DefaultFormatStringFieldName;

		/// <summary>A note for the style's author on the fields and defaults the editor expects; null for none.</summary>
		public string InternalInformation { get; set; }

		/// <summary>The details of an editor type; the defaults for a type that has none.</summary>
		public static ArticleEditorTypeDetailsAttribute Get(ArticleEditorType editorType)
		{
			var field = typeof(ArticleEditorType).GetField(editorType.ToString(), BindingFlags.Public | BindingFlags.Static);
			return field?.GetCustomAttribute<ArticleEditorTypeDetailsAttribute>() ?? new ArticleEditorTypeDetailsAttribute();
		}
	}
}
