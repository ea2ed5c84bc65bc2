/*
 * Shows the settings every style field shares in a PropertyGrid. Each property forwards its get
 * and set straight to the wrapped FieldDefinition, so an edit in the grid lands on the definition
 * at once and no copy needs writing back. Category, DisplayName and Description supply the
 * grouping and German texts the grid shows, and Browsable(false) keeps the supporting members out
 * of it. Subclasses add settings for their field type and may override ShowGroups and
 * InternalInformation.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitionsGridProvider.Base
{
	using System.ComponentModel;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

	/// <summary>
	/// The settings of a style's field as the style editor's property grid shows them, by
	/// category; each one reads and writes the field itself.
	/// </summary>
	public class StyleFieldDefinitionPropertyGridProviderBase
	{
		/// <summary>
		/// Stores the definition as given; a null one only fails once a setting is read or written.
		/// </summary>
		public StyleFieldDefinitionPropertyGridProviderBase(WebStyleFieldDefinitionBase fieldDefinition)
		{
			FieldDefinition = fieldDefinition;
		}

		/// <summary>
		/// Hidden so the grid does not list the wrapped definition as a setting of its own.
		/// </summary>
		[Browsable(false)]
		public WebStyleFieldDefinitionBase FieldDefinition { get; }

		/// <summary>Whether the grid shows the settings under their categories.</summary>
		[Browsable(false)]
		public virtual bool ShowGroups => true;

		/// <summary>A note on the field's type for the style's author; the base has none.</summary>
		[Browsable(false)]
		public virtual string InternalInformation => null;

		[Category(@"Allgemein"), DisplayName(@"Name"), Description(@"Der Name, unter dem ein Artikel den Wert des Feldes speichert.")]
		public string Name
		{
			get => FieldDefinition.Name;
			// Trims what the user typed, so " Title " is stored as "Title"; a null stays null.
			set => FieldDefinition.Name = value?.Trim();
		}

		[Category(@"Allgemein"), DisplayName(@"Beschriftung"), Description(@"Der Text neben dem Eingabefeld.")]
		public string Label
		{
			get => FieldDefinition.Label;
			// Unlike Name, the label and every other text setting here is stored exactly as typed.
			set => FieldDefinition.Label = value;
		}

		[Category(@"Allgemein"), DisplayName(@"Hinweis"), Description(@"Ein Hinweis, der neben dem Eingabefeld steht.")]
		public string UserInfoText
		{
			get => FieldDefinition.UserInfoText;
			set => FieldDefinition.UserInfoText = value;
		}

		[Category(@"Prüfung"), DisplayName(@"Pflichtfeld")]
		public bool IsRequired
		{
			get => FieldDefinition.IsRequired;
			set => FieldDefinition.IsRequired = value;
		}

		/// <summary>
		/// Kept as a separate flag next to IsRequired; this provider does not tie the two together.
		/// </summary>
		[Category(@"Prüfung"), DisplayName(@"Pflicht nur ohne Überschrift")]
		public bool IsRequiredOnlyWhenHeadlineIsEmpty
		{
			get => FieldDefinition.IsRequiredOnlyWhenHeadlineIsEmpty;
			set => FieldDefinition.IsRequiredOnlyWhenHeadlineIsEmpty = value;
		}

		[Category(@"Prüfung"), DisplayName(@"Prüfausdruck"), Description(@"Ein regulärer Ausdruck, dem der Wert entsprechen muss; leer für jeden Wert.")]
		public string ValidationExpression
		{
			get => FieldDefinition.ValidationExpression;
			// Stored as typed; this provider does not check that the expression is a valid
			// pattern.
			set => FieldDefinition.ValidationExpression = value;
		}

		[Category(@"Prüfung"), DisplayName(@"Prüfhinweis")]
		public string ValidationHelpText
		{
			get => FieldDefinition.ValidationHelpText;
			set => FieldDefinition.ValidationHelpText = value;
		}

		[Category(@"Darstellung"), DisplayName(@"Breite"), Description(@"Unter 1 ein Anteil der Breite des Editors (0,5 ist die Hälfte), sonst Pixel.")]
		public double Width
		{
			get => FieldDefinition.Width;
			set => FieldDefinition.Width = value;
		}

		/// <summary>
		/// Height forwards unchanged like Width; no conversion happens in the grid.
		/// </summary>
		[Category(@"Darstellung"), DisplayName(@"Höhe")]
		public double Height
		{
			get => FieldDefinition.Height;
			set => FieldDefinition.Height = value;
		}

		[Category(@"Darstellung"), DisplayName(@"Zurücksetzen erlauben")]
		public bool AllowReset
		{
			get => FieldDefinition.AllowReset;
			set => FieldDefinition.AllowReset = value;
		}
	}
}
