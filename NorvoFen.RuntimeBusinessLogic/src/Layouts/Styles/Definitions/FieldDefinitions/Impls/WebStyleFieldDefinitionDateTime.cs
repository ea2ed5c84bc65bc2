namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using System;
	using System.Globalization;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A date, with its time when asked.</summary>
	public class WebStyleFieldDefinitionDateTime : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionDateTime()
		{
			FieldType = StyleFieldType.DateTime;
		}

		public WebStyleFieldDefinitionDateTime(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.DateTime;
		}

		public bool AlsoShowTime { get; set; }

		/// <summary>A date as its short date, with <see cref="AlsoShowTime"/> its short date and time.</summary>
		public override string FormatString(object value, WebProject project)
		{
			return value is DateTime d ? d.ToString(AlsoShowTime ? @"g" : @"d", CultureInfo.CurrentCulture) : base.FormatString(value, project);
		}
	}
}
