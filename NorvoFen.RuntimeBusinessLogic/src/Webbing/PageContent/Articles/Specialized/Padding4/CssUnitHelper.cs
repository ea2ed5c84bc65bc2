namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4
{
	/// <summary>The CSS length units the padding and size fields offer.</summary>
	public static class CssUnitHelper
	{
		public const string DefaultUnit = @"px";

		public static readonly string[] AllowedCssUnits = { @"px", @"%", @"em", @"rem", @"vw", @"vh", @"pt" };
	}
}
