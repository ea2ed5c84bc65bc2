namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core
{
	/// <summary>The kind of a field of an article style: which input the article's editor shows for it.</summary>
	public enum StyleFieldType
	{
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
		Padding2_lr,
		[StyleFieldTypeInformation(@"Text (einzeilig)", IsUsableInAttributes = true)]
		SingleLineString,
		[StyleFieldTypeInformation(@"Text (mehrzeilig)", IsUsableInAttributes = true)]
		TextString,
		HtmlString,
		[StyleFieldTypeInformation(@"Liste", IsUsableInAttributes = true)]
		List,
		CheckList,
		[StyleFieldTypeInformation(@"HTML-Quelltext", IsUsableInAttributes = true)]
		HtmlSourceCode,
		WebSoapServiceCall,
		StyleGroupExpandSimple,
		SingleLineStringHeadline,
		Padding2_yb,
		Html,
		SingleLineEdit,
		MultiLineEdit,
		Numeric,
		Checkbox,
		SingleChoice,
		MultiChoice,
		Password,
		Slider,
		CssValueFlags,
		CssUnitValue,
		IconSelect,
		DateTimeSelect,
		LegacyImageSelect,
		LegacyUrlSelect,
		ArticleOverviews,
		ContainedItemTemplateSelect,
		TabularFontSize,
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
		WysiwygEditorSimple
	}
}
