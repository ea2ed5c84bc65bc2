namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base
{
	using System;
	using System.Linq;
	using System.Text.RegularExpressions;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBase.App;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitionsGridProvider.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;

	public partial class WebStyleFieldDefinitionBase : ZetaAsync.IOrderPosition
	{
		/// <summary>The field's place among its siblings in the style editor's tree; the style orders its lists by it.</summary>
		[JsonIgnore]
		public int OrderPosition { get; set; }

		/// <summary>The place is kept in the order of the style's lists, which the style stores as a whole.</summary>
		public void StoreOrderPosition(ZetaAsync.OrderPositionStoreInformation information)
		{
		}

		/// <summary>What the style editor's property grid shows of the field; editing it changes the field.</summary>
		[JsonIgnore]
		public virtual StyleFieldDefinitionPropertyGridProviderBase PropertyGridProvider => new StyleFieldDefinitionPropertyGridProviderBase(this);

		/// <summary>
		/// Whether the style's author may delete the field: not the field the style's dedicated
		/// editor writes its summary into (<see cref="ArticleEditorTypeDetailsAttribute.FormatStringFieldName"/>).
		/// </summary>
		[JsonIgnore]
		public bool IsDeletableByUser
		{
			get
			{
				var style = Style as WebArticleStyle;
				if (style == null || string.IsNullOrEmpty(Name))
				{
					return true;
				}

				var details = typeof(ArticleEditorType).GetField(style.EditorType.ToString())?
					.GetCustomAttributes(typeof(ArticleEditorTypeDetailsAttribute), false).Length > 0;
				return details != true ||
				       !string.Equals(Name, ArticleEditorTypeDetailsAttribute.Get(style.EditorType).FormatStringFieldName, StringComparison.OrdinalIgnoreCase);
			}
		}

		/// <summary>
		/// Checks the field as its author entered it: a name of letters, digits, '_' and '-' that
		/// no other field of the style has, and a validation expression that is a regular
		/// expression. Throws a <see cref="ValidationException"/> that tells what is wrong.
		/// </summary>
		public virtual void Validate()
		{
			if (string.IsNullOrWhiteSpace(Name))
			{
				throw new ValidationException(@"Bitte geben Sie einen Namen für das Feld ein.");
			}

			if (!Regex.IsMatch(Name, @"^[A-Za-z0-9_\-]+$"))
			{
				throw new ValidationException(string.Format(
					@"Der Name „{0}“ darf nur Buchstaben (ohne Umlaute), Ziffern, „_“ und „-“ enthalten.", Name));
			}

			if (Style?.FieldDefinitions != null &&
			    Style.FieldDefinitions.GetAllFlat().Any(f => !ReferenceEquals(f, this) && (ID == Guid.Empty || f.ID != ID) &&
			                                                 string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase)))
			{
				throw new ValidationException(string.Format(@"Ein anderes Feld heißt bereits „{0}“.", Name));
			}

			if (!string.IsNullOrEmpty(ValidationExpression))
			{
				try
				{
					new Regex(ValidationExpression);
				}
				catch (ArgumentException x)
				{
					throw new ValidationException(string.Format(@"Der Prüfausdruck ist kein gültiger regulärer Ausdruck: {0}", x.Message), x);
				}
			}
		}
	}
}
