/*
 * Three lowercase command-name constants. Being const, their values are compiled into the code
 * that uses them.
 */
namespace RalroVik.Shared
{
	public static class KnownUriSchemeCommands
	{
		public const string EnterLicenseNumber = @"enterlicensenumber";
		public const string AboutForm          = @"aboutform";
		public const string SupportInfo        = @"supportinfo";
	}
}
