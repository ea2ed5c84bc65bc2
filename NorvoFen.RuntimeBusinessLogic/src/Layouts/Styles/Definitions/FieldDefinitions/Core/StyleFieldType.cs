/*
 * Lists the kinds of field an article style can have. Where a kind has the attribute, the
 * attribute gives its title and says whether attribute values may use it, and FieldDefinitionTypes
 * maps each kind to the class its fields are built from. Members are numbered by position from 0.
 * The names at the end are aliases: each shares the number of an existing member and adds no new
 * kind.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core
{
	/// <summary>The kind of a field of an article style: which input the article's editor shows for it.</summary>
	public enum StyleFieldType
	{
		/// <summary>
		/// Being first, it has the value 0, the default of an unset variable of this enum; without
		/// an attribute, Get gives it its own name as title.
		/// </summary>
		Undefined,
		None,
		[StyleFieldTypeInformation(@"Bild", IsUsableInAttributes = true)]
		ImageSelect,
		[StyleFieldTypeInformation(@"Link", IsUsableInAttributes = true)]
		UrlSelect,
		[StyleFieldTypeInformation(@"Webbrowser")]
		WebBrowser,
		[StyleFieldTypeInformation(@"Farbe", IsUsableInAttributes = true)]
		ColorSelect,
		[StyleFieldTypeInformation(@"Datei", IsUsableInAttributes = true)]
		FileSelect,
		[StyleFieldTypeInformation(@"HTML-Anmerkung")]
		HtmlAnnotation,
		[StyleFieldTypeInformation(@"Gruppe")]
		StyleGroup,
		[StyleFieldTypeInformation(@"Bild (erweitert)")]
		ImageSelectExtended,
		[StyleFieldTypeInformation(@"Tabelle")]
		TabularData,
		[StyleFieldTypeInformation(@"Schriftart", IsUsableInAttributes = true)]
		FontFamily,
		[StyleFieldTypeInformation(@"Farbverlauf")]
		CssGradientSelect,
		[StyleFieldTypeInformation(@"Datum und Uhrzeit", IsUsableInAttributes = true)]
		DateTime,
		[StyleFieldTypeInformation(@"Linie")]
		Line,
		[StyleFieldTypeInformation(@"Artikelübersicht")]
		WebArticleOverview,
		[StyleFieldTypeInformation(@"Zahl", IsUsableInAttributes = true)]
		SingleLineUpDown,
		[StyleFieldTypeInformation(@"Bildkategorie")]
		ImageCategorySelect,
		[StyleFieldTypeInformation(@"Link-Beschriftung")]
		LinkLabel,
		[StyleFieldTypeInformation(@"Stichwörter")]
		TokenEdit,
		[StyleFieldTypeInformation(@"Vorlage")]
		ItemTemplateSelect,
		[StyleFieldTypeInformation(@"Überschrift")]
		SingleHeadline,
		[StyleFieldTypeInformation(@"Spaltenbreiten")]
		ColumnWidths,
		[StyleFieldTypeInformation(@"Schriftgröße", IsUsableInAttributes = true)]
		FontSize,
		[StyleFieldTypeInformation(@"Grafik")]
		PictureBox,
		/// <summary>
		/// A member without the attribute, like this one, gets its enum name as title from Get and
		/// is not usable in attributes; this one is still built as a list field.
		/// </summary>
		DropDownList,
		[StyleFieldTypeInformation(@"Mehrfachauswahl")]
		CheckedList,
		[StyleFieldTypeInformation(@"Kontrollkästchen", IsUsableInAttributes = true)]
		CheckBox,
		[StyleFieldTypeInformation(@"Beschriftung")]
		Label,
		[StyleFieldTypeInformation(@"Info-Symbol")]
		InfoIcon,
		HtmlSourceCodeEditor,
		[StyleFieldTypeInformation(@"Artikel")]
		ArticleSelect,
		[StyleFieldTypeInformation(@"SOAP-Aufruf")]
		SoapCall,
		FlexboxAlign,
		[StyleFieldTypeInformation(@"Seiten")]
		MultiplePageSelection,
		[StyleFieldTypeInformation(@"Hintergrundbild")]
		CssBackgroundImageSelect,
		CssBackgroundImageSelectSimple,
		Padding4,
		[StyleFieldTypeInformation(@"HTML-Editor", IsUsableInAttributes = true)]
		HtmlWysiwygEditor,
		CssBGImageSelect,
		CssBGImageSelectSimple,
		SingleLine,
		MultiLine,
		HtmlEditor,
		[StyleFieldTypeInformation(@"Text (einzeilig)", IsUsableInAttributes = true)]
		SingleLineString,
		[StyleFieldTypeInformation(@"Text (mehrzeilig)", IsUsableInAttributes = true)]
		TextString,
		[StyleFieldTypeInformation(@"Liste", IsUsableInAttributes = true)]
		List,
		[StyleFieldTypeInformation(@"HTML-Quelltext", IsUsableInAttributes = true)]
		HtmlSourceCode,
		MultiChoice,
		Password,
		Slider,
		CssValueFlags,
		CssUnitValue,
		IconSelect,
		LegacyImageSelect,
		LegacyUrlSelect,
		Padding2Lr,
		Padding2Tb,
		WebStyleFieldType_Container_BackgroundColorWithOpacity,
		TextBoxSingleLine,
		TextBoxMultiLine,
		TextBoxHtml,
		[StyleFieldTypeInformation(@"HTML-Editor (erweitert)")]
		HtmlWysiwygEditor2,
		Annotation,
		FormAssetSelect,
		UserSelect,
		UserGroupSelect,
		PageItemSelect,
		InheritanceSelect,
		/// <summary>
		/// Inserting a member before this one renumbers every later member, and also each alias
		/// that points to one of them.
		/// </summary>
		WysiwygEditorSimple,
		// Other names the callers give to the kinds above.
		Checkbox = CheckBox,
		/// <summary>
		/// An alias is the same value as its target, so Get finds the target's attribute through it
		/// and FieldDefinitionTypes gives it the target's class; StyleGroupExpandSimple is
		/// therefore built as a StyleGroup field.
		/// </summary>
		StyleGroupExpandSimple = StyleGroup,
		DateTimeSelect = DateTime,
		Html = HtmlSourceCode,
		SingleChoice = List,
		TabularFontSize = FontSize,
		Numeric = SingleLineUpDown,
		SingleLineEdit = SingleLineString,
		MultiLineEdit = TextString,
		HtmlString = HtmlWysiwygEditor,
		CheckList = CheckedList,
		ArticleOverviews = WebArticleOverview,
		ContainedItemTemplateSelect = ItemTemplateSelect,
		SingleLineStringHeadline = SingleHeadline,
		/// <summary>
		/// Padding2Tb and Padding2Lr have no attribute, so their title comes from ToString, and
		/// .NET does not specify which of two names sharing a value it returns.
		/// </summary>
		Padding2_yb = Padding2Tb,
		Padding2_lr = Padding2Lr,
		WebSoapServiceCall = SoapCall
	}
}
