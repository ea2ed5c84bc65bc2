namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	using System.ComponentModel;

	/// <summary>The smallest licence a layout may be used with ("MinLic" in its layout.json).</summary>
	public enum MinimumLayoutLicense
	{
		[Description(@"Kostenlos")]
		Free,
		Automatic,
		FreeLayout,
		AllLicenses,
		Basic,
		Express,
		StandardAndSuperior,
		Professional,
		ProfessionalAndSuperior,
		Business,
		Enterprise,
		Full,
		Advanced,
		Feature_Writer,
		Feature_Designer,

		/// <summary>The name the new-website wizard uses for a project template that needs no licence.</summary>
		None = Basic,

		/// <summary>The name the layout lists' licence banner uses for a layout that needs no licence.</summary>
		Default = Automatic
	}

	public static class MinimumLayoutLicenseExtensions
	{
		/// <summary>The text of the value's <see cref="DescriptionAttribute"/>, else its name.</summary>
		public static string GetEnumDescription(this MinimumLayoutLicense value)
		{
			var field = typeof(MinimumLayoutLicense).GetField(value.ToString());
			var attributes = (DescriptionAttribute[]) field?.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attributes != null && attributes.Length > 0 ? attributes[0].Description : value.ToString();
		}
	}
}
